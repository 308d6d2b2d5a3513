/*
 * Looks up two fixed per-use-type values for an EPC requirement: a limit value and a correction
 * factor. Each method switches on the use-function type on its own, with no shared state and no
 * required call order. The building is only read for the woon case.
 */
using System.Xml.Serialization;

namespace EPGberekeningModel
{
	internal class EPCeis
	{
		/// <summary>
		/// The limit comes straight from the switch. For example, kantoor returns 1.1. Any type
		/// without a case keeps the initial 0.0. A null gebouw throws only when the type is woon,
		/// since TypeWoning is read only there.
		/// </summary>
		public static double Bouwbesluit01Januari2012(EPGberekeningModel.Gebouw gebouw, GebruiksFunctie.GebruiksfunctieType typeGebruiksfunctie)
		{
			double eisEPC = 0.0;
			switch (typeGebruiksfunctie)
			{
				case GebruiksFunctie.GebruiksfunctieType.woon:
					// Woonwagen dwellings get the higher limit of 1.3. Every other woning type
					// gets 0.6.
					if (gebouw.TypeWoning == EPGberekeningModel.Gebouw.GebouwTypeWoning.woonwagen)
					{
						eisEPC = 1.3;
					}
					else
					{
						eisEPC = 0.6;
					}
					break;
				// Stacked case labels share one value, so bijeenkomst and bijeenkomstkinderopvang
				// both return 2.0.
				case GebruiksFunctie.GebruiksfunctieType.bijeenkomst:
				case GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang:
					eisEPC = 2.0;
					break;
				case GebruiksFunctie.GebruiksfunctieType.cel:
					eisEPC = 1.8;
					break;
				case GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed:
					eisEPC = 2.6;
					break;
				case GebruiksFunctie.GebruiksfunctieType.gezondheidzorg:
					eisEPC = 1.0;
					break;
				case GebruiksFunctie.GebruiksfunctieType.kantoor:
					eisEPC = 1.1;
					break;
				case GebruiksFunctie.GebruiksfunctieType.logies:
					eisEPC = 1.8;
					break;
				case GebruiksFunctie.GebruiksfunctieType.nlogies:
					eisEPC = 1.4;
					break;
				case GebruiksFunctie.GebruiksfunctieType.onderwijs:
					eisEPC = 1.3;
					break;
				case GebruiksFunctie.GebruiksfunctieType.sport:
				case GebruiksFunctie.GebruiksfunctieType.sportmatig:
					eisEPC = 1.8;
					break;
				case GebruiksFunctie.GebruiksfunctieType.winkel:
					eisEPC = 2.6;
					break;
			}
			return eisEPC;
		}

		/// <summary>
		/// This has the same case layout as Bouwbesluit01Januari2012, but unlisted types fall back
		/// to 1.0 rather than 0.0.
		/// </summary>
		public static double CorrectiefactorEisEPC(EPGberekeningModel.Gebouw gebouw, GebruiksFunctie.GebruiksfunctieType typeGebruiksfunctie)
		{
			double EPCf = 1.0;
			switch (typeGebruiksfunctie)
			{
				case GebruiksFunctie.GebruiksfunctieType.woon:
					// Woonwagen gives 0.93. Other woning types keep 1.0, the same as the default.
					if (gebouw.TypeWoning == EPGberekeningModel.Gebouw.GebouwTypeWoning.woonwagen)
					{
						EPCf = 0.93;
					}
					else
					{
						EPCf = 1.0;
					}
					break;
				case GebruiksFunctie.GebruiksfunctieType.bijeenkomst:
				case GebruiksFunctie.GebruiksfunctieType.bijeenkomstkinderopvang:
					EPCf = 0.77;
					break;
				case GebruiksFunctie.GebruiksfunctieType.cel:
					EPCf = 0.96;
					break;
				case GebruiksFunctie.GebruiksfunctieType.gezondheidzorgmetbed:
					EPCf = 1.11;
					break;
				case GebruiksFunctie.GebruiksfunctieType.gezondheidzorg:
					EPCf = 0.92;
					break;
				case GebruiksFunctie.GebruiksfunctieType.kantoor:
					EPCf = 1.01;
					break;
				case GebruiksFunctie.GebruiksfunctieType.logies:
					EPCf = 0.89;
					break;
				case GebruiksFunctie.GebruiksfunctieType.nlogies:
					EPCf = 0.72;
					break;
				case GebruiksFunctie.GebruiksfunctieType.onderwijs:
					EPCf = 1.34;
					break;
				case GebruiksFunctie.GebruiksfunctieType.sport:
				case GebruiksFunctie.GebruiksfunctieType.sportmatig:
					EPCf = 0.81;
					break;
				case GebruiksFunctie.GebruiksfunctieType.winkel:
					EPCf = 0.92;
					break;
			}
			return EPCf;
		}
	}
}
