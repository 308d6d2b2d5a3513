/*
 * Holds one usage function of a calculation zone: its type and its usable floor area. LeesXml
 * reads both from the active XML element through the shared XmlParser.Parser. Controle then checks
 * the type against the building kind, clamps the area and decides whether an EPC requirement
 * applies. NEN8088Tabel1 fills qgspec and ft from the type. Callers set the requirement,
 * correction and EPC values through properties, and several XML and text writers output them.
 * Errors go into the shared FoutAfhandeling.Instantie list, and every XML method returns false
 * when that list holds any fatal error, including one recorded earlier by other code.
 */
namespace EPGberekeningModel
{
	using System;
	using System.IO;
	using System.Globalization;
	using Fouten;
	using IxvoNex;
	using static Rekenzone;

	/// <summary>
	/// class voor gebruiksfunctie
	/// </summary>
	class GebruiksFunctie
	{
		/// <summary>
		/// eigenschapnamen
		/// </summary>
		public class EigenschapNamen
		{
			/// <summary>
			/// type kantoorfunctie
			/// </summary>
			public const string Type = "Type";

			/// <summary>
			/// attribuutnaam type kantoorfunctie
			/// </summary>
			public const string AttType = "type";

			/// <summary>
			/// oppervlak
			/// </summary>
			public const string Oppervlak = "Area";

			/// <summary>
			/// Gebruiksfunctie
			/// </summary>
			public const string Gebruiksfunctie = "BuildingFunction";

			/// <summary>
			/// Gebruiksfunctie
			/// </summary>
			public const string GebruiksfunctieNl = "Gebruiksfunctie";
		}

		/// <summary>
		/// List with all possible functies
		/// </summary>
		public enum GebruiksfunctieType
		{
			/// <summary>
			/// woonfunctie
			/// </summary>
			woon = 1,

			/// <summary>
			/// kantoorfunctie
			/// </summary>
			kantoor = 2,

			/// <summary>
			/// bijeenkomstfunctie
			/// </summary>
			bijeenkomst = 3,

			/// <summary>
			/// bijeenkomstfunctie met kinderopvang
			/// </summary>
			bijeenkomstkinderopvang = 4,

			/// <summary>
			/// Gezondheidszorgfunctie
			/// </summary>
			gezondheidzorg = 5,

			/// <summary>
			/// Gezondheidszorgfunctie
			/// </summary>
			gezondheidzorgmetbed = 6,

			/// <summary>
			/// Onderwijs
			/// </summary>
			onderwijs = 7,

			/// <summary>
			/// Winkel
			/// </summary>
			winkel = 8,

			/// <summary>
			/// Logiesfunctie in logiesgebouw
			/// </summary>
			logies = 9,

			/// <summary>
			/// Logiesfunctie niet in logiesgebouw
			/// </summary>
			nlogies = 10,

			/// <summary>
			/// Sportfunctie
			/// </summary>
			sport = 11,

			/// <summary>
			/// Sportfunctie matig verwarmd
			/// </summary>
			sportmatig = 12,

			/// <summary>
			/// celfunctie
			/// </summary>
			cel = 13,

			/// <summary>
			/// industriefunctie
			/// </summary>
			industrie = 14,

			/// <summary>
			/// overige functies (geen EPC-eis)
			/// </summary>
			overig = 15,
		}

		/// <summary>
		/// enums met constantant nummers foutmeldingen
		/// </summary>
		public enum GebruiksFunctieFoutNummer
		{
			/// <summary>
			/// foutnummer type kantoorfunctie
			/// </summary>
			type = 500
		}

		#region declaraties

		/// <summary>
		/// type
		/// </summary>
		private GebruiksfunctieType type;

		/// <summary>
		/// gebruiksoppervlak
		/// </summary>
		private double ag;

		/// <summary>
		/// Qgspec
		/// </summary>
		private double qgspec;

		/// <summary>
		/// ft factor
		/// </summary>
		private double ft;

		/// <summary>
		/// epc is sis
		/// </summary>
		private bool epceis;

		/// <summary>
		/// epc eis
		/// </summary>
		private double epcreq;

		/// <summary>
		/// Correction factor on the requirement. In this class it is assigned only by the
		/// constructor and the Cepcusi setter, and it is written next to epcreq in the results.
		/// </summary>
		private double cepcusi;
		/// <summary>
		/// epc eis
		/// </summary>
		private double epcusi;
		#endregion

		#region constructor

		/// <summary>
		/// constructor
		/// </summary>
		public GebruiksFunctie()
		{
			// kantoor is the type kept when the XML has no Type element. epceis stays false until
			// Controle runs, so result writers called before it leave out the requirement fields.
			this.type = GebruiksfunctieType.kantoor;
			this.ag = 0.0;
			this.qgspec = 0.0;
			this.ft = 0.0;
			this.epceis = false;
			this.epcreq = 0.0;
			this.cepcusi = 0.0;
			this.epcusi = 0.0;
		}
		
		#endregion

		#region publieke functies

		/// <summary>
		/// lees xml invoer
		/// </summary>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool LeesXml()
		{
			//haal de elementen uit de pakket besturingsfile
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
			{
				// The cast accepts any integer, for example 0 or 99, without complaint. Only the
				// range check in Controle reports such values.
				this.type = (GebruiksfunctieType) XmlParser.Parser.LeesIntWaardeActieveElement();
			}
			if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Oppervlak))
			{
				// A negative area is accepted here and clamped to zero later in Controle.
				this.ag = XmlParser.Parser.LeesRealWaardeActieveElement();
			}

			// IsFataleFout looks at the whole shared error list, not only at errors from this
			// read.
			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// controle data
		/// </summary>
		/// <param name="gebouwtype">woning of utiliteitsgebouw</param>
		/// <returns>
		/// geslaagd
		/// </returns>
		public bool Controle(Gebouw.GebouwType gebouwtype)
		{
			// The range test works because the enum values run without gaps from 1 (woon) to 15
			// (overig). The error number comes from Rekenzone's RekenzoneFoutNummer through the
			// using static import. Checking continues after this error, so a type of 99 in a
			// woning is reported twice: here and again by the woning check.
			if (this.type < GebruiksfunctieType.woon || this.type > GebruiksfunctieType.overig)
			{
				FoutMelding fout = new FoutMelding(FoutMelding.FoutType.fataal, (int) RekenzoneFoutNummer.gebruiksfunctie, "Gebruiksfunctie rekenzone: type niet goed opgegeven");
				FoutAfhandeling.Instantie.Fouten.Add(fout);
			}
			// A negative area is silently set to 0 and is not reported as an error. For example,
			// -5 becomes 0.
			if (this.ag < 0.0)
			{
				this.ag = 0.0;
			}
			// A woning allows only woon, nlogies and overig. For example, winkel in a woning gives
			// a fatal error.
			if (gebouwtype == Gebouw.GebouwType.woning)
			{
				if (!(this.type == GebruiksfunctieType.overig || this.type == GebruiksfunctieType.woon || this.type == GebruiksfunctieType.nlogies))
				{
					FoutMelding fout = new FoutMelding(FoutMelding.FoutType.fataal, (int) RekenzoneFoutNummer.functiewoning, "Gebruiksfunctie rekenzone: gebruiksfunctie niet toegestaan voor woning");
					FoutAfhandeling.Instantie.Fouten.Add(fout);
				}
			}
			// A utiliteit building rejects only woon and nlogies, so overig is allowed for both
			// building kinds.
			if (gebouwtype == Gebouw.GebouwType.utiliteit)
			{
				if (this.type == GebruiksfunctieType.woon || this.type == GebruiksfunctieType.nlogies)
				{
					FoutMelding fout = new FoutMelding(FoutMelding.FoutType.fataal, (int) RekenzoneFoutNummer.functiewoning, "Gebruiksfunctie rekenzone: gebruiksfunctie niet toegestaan voor utiliteit");
					FoutAfhandeling.Instantie.Fouten.Add(fout);
				}
			}
			// The EPC requirement applies to every type except industrie and overig, and this
			// includes out-of-range values that failed the check above.
			this.epceis = true;
			if (this.type == GebruiksfunctieType.industrie || this.type == GebruiksfunctieType.overig)
			{
				this.epceis = false;
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf xml invoer
		/// </summary>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfXml()
		{
			// Child values are written without activation, so MaakOuderActief after them moves the
			// parser from this element back to its parent for the caller's next sibling.
			if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Gebruiksfunctie))
			{
				// The attribute carries the enum member name, for example "kantoor", and the Type
				// child carries its number, 2.
				XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, this.type.ToString());
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int) this.type);
				// The area is written unrounded here, unlike the result writers, which first pass
				// it through Afronding.Afronden.
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Oppervlak, this.ag);
				XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf xml resultaten
		/// </summary>
		/// <param name="voldoet">gebouw voldoet aan epc eis</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfResultaten(bool voldoet)
		{
			// Results use the Dutch element name, while SchrijfXml uses "BuildingFunction".
			if (XmlParser.Parser.SchrijfElement(EigenschapNamen.GebruiksfunctieNl))
			{
				XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, this.type.ToString());
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, ((int) type));
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ag", Afronding.Afronden(this.ag, 2));
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Epceis", this.epceis);
				// Without an EPC requirement (industrie, overig) only Type, Ag and Epceis are
				// written. voldoet is supplied by the caller and is not computed in this class.
				if (this.epceis)
				{
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieprestatieEis", this.epcreq);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CorrectiefactorEis", this.cepcusi);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieprestatieCoefficient", this.epcusi);
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Voldoet", voldoet);
				}
				XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf resultaten voor rekenzone
		/// </summary>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfResultatenRekenzone()
		{
			//gebruiksfunctie
			if (XmlParser.Parser.SchrijfElement(EigenschapNamen.GebruiksfunctieNl))
			{
				// This writes no type attribute, only the numeric type and the area.
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", (int) this.type);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ag", Afronding.Afronden(this.ag, 2));
				XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf xml invoer
		/// </summary>
		/// <param name="gebouw">gebouw</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfInvoerGeneriekeXML(Gebouw gebouw)
		{
			// Generic input XML carries a descriptive name in the type attribute instead of the
			// enum member name.
			if (XmlParser.Parser.SchrijfElement(EigenschapNamen.GebruiksfunctieNl))
			{
				string functie = "";
				// industrie has no case here, so for that type the attribute is written with
				// functie's initial value.
				switch (this.type)
				{
					case GebruiksfunctieType.woon:
						// woon is refined by the building's TypeWoning: woongebouw gives
						// "Woongebouw", woonwagen gives "Woonwagen", and any other value gives
						// "Woning". nlogies gets its own name whatever the building is.
						if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woongebouw)
						{
							functie = "Woongebouw";
						}
						else if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woonwagen)
						{
							functie = "Woonwagen";
						}
						else
						{
							functie = "Woning";
						}
						break;
					case GebruiksfunctieType.bijeenkomstkinderopvang:
						functie = "Kinderopvang";
						break;
					case GebruiksfunctieType.bijeenkomst:
						functie = "Bijeenkomst";
						break;
					case GebruiksfunctieType.kantoor:
						functie = "Kantoor";
						break;
					case GebruiksfunctieType.cel:
						functie = "Cel";
						break;
					case GebruiksfunctieType.gezondheidzorgmetbed:
						functie = "ZorgMetBed";
						break;
					case GebruiksfunctieType.gezondheidzorg:
						functie = "ZorgZonderBed";
						break;
					case GebruiksfunctieType.logies:
						functie = "LogiesInGebouw";
						break;
					case GebruiksfunctieType.sportmatig:
						functie = "SportMatig";
						break;
					case GebruiksfunctieType.sport:
						functie = "SportNietMatig";
						break;
					case GebruiksfunctieType.onderwijs:
						functie = "Onderwijs";
						break;
					case GebruiksfunctieType.winkel:
						functie = "Winkel";
						break;
					case GebruiksfunctieType.overig:
						functie = "Overig";
						break;
					case GebruiksfunctieType.nlogies:
						functie = "LogiesNietInGebouw";
						break;
				}

				XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, functie);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Ag", this.ag);
				XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf xml resultaten
		/// </summary>
		/// <param name="gebouw">gebouw</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfResultatenGeneriekeXML(Gebouw gebouw)
		{
			// "GebruiksFunctie" has a capital F and differs from
			// EigenschapNamen.GebruiksfunctieNl. XML names are case-sensitive, so these are
			// distinct elements.
			if (XmlParser.Parser.SchrijfElement("GebruiksFunctie"))
			{
				string functie = "";
				// This mapping duplicates the one in SchrijfInvoerGeneriekeXML. Changing only one
				// of them makes the input and result names differ.
				switch (this.type)
				{
					case GebruiksfunctieType.woon:
						if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woongebouw)
						{
							functie = "Woongebouw";
						}
						else if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woonwagen)
						{
							functie = "Woonwagen";
						}
						else
						{
							functie = "Woning";
						}
						break;
					case GebruiksfunctieType.bijeenkomstkinderopvang:
						functie = "Kinderopvang";
						break;
					case GebruiksfunctieType.bijeenkomst:
						functie = "Bijeenkomst";
						break;
					case GebruiksfunctieType.kantoor:
						functie = "Kantoor";
						break;
					case GebruiksfunctieType.cel:
						functie = "Cel";
						break;
					case GebruiksfunctieType.gezondheidzorgmetbed:
						functie = "ZorgMetBed";
						break;
					case GebruiksfunctieType.gezondheidzorg:
						functie = "ZorgZonderBed";
						break;
					case GebruiksfunctieType.logies:
						functie = "LogiesInGebouw";
						break;
					case GebruiksfunctieType.sportmatig:
						functie = "SportMatig";
						break;
					case GebruiksfunctieType.sport:
						functie = "SportNietMatig";
						break;
					case GebruiksfunctieType.onderwijs:
						functie = "Onderwijs";
						break;
					case GebruiksfunctieType.winkel:
						functie = "Winkel";
						break;
					case GebruiksfunctieType.overig:
						functie = "Overig";
						break;
					case GebruiksfunctieType.nlogies:
						functie = "LogiesNietInGebouw";
						break;
				}

				XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttType, functie);
				// Unlike SchrijfResultaten, these values are written whatever epceis is, so
				// functions without a requirement still output the stored values (0.0 unless set).
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EPC", this.epcusi);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("NieuwbouwEisEPC", this.epcreq);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("GebruiksOppervlakte", this.ag);
				XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("CorrectiefactorEisEPC", this.cepcusi);
				XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// schrijf tekst invoer
		/// </summary>
		/// <param name="writer">streamwriter</param>
		/// <param name="culture">culture infor</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
		{
			// The name is cut to the 32-character column. For example, "logiesfunctie niet gelegen
			// in logiesgebouw" (42 characters) becomes "logiesfunctie niet gelegen in lo".
			string text = ToString().Length > 32 ? ToString().Substring(0, 32) : ToString();
			writer.Write("  {0,-32}", text);
			writer.Write(" ");
			if (this.epceis)
			{
				// ag is formatted to a string with the culture first. The outer ",9" only
				// right-aligns that string in a width of 9, and N2 is ignored because a string is
				// not IFormattable.
				writer.Write("{0,9:N2}", this.ag.ToString("#0.#0", culture));
				writer.Write("  ");
				// String.Format with the culture applies N2, so the decimal separator and grouping
				// follow the culture.
				writer.Write("{0}", String.Format(culture, "{0,7:N2}", this.epcreq));
				writer.Write("   ");
				writer.Write("{0}", String.Format(culture, "{0,15:N2}", this.cepcusi));
				writer.Write("      ");
				writer.WriteLine("{0}", String.Format(culture, "{0,16:N2}", this.epcusi));
			}
			else
			{
				// Without a requirement, only the area is written and the line ends, leaving the
				// requirement columns empty.
				writer.WriteLine("{0,9:N2}", this.ag.ToString("#0.#0", culture));
			}

			// This writer always returns true and does not check the error list, unlike the XML
			// writers. Exceptions from the writer propagate to the caller.
			return true;
		}

		/// <summary>
		/// schrijf tekst resultaten rekenzone
		/// </summary>
		/// <param name="writer">streamwriter</param>
		/// <param name="culture">culture infor</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfRekenzoneTekstUitvoer(StreamWriter writer, CultureInfo culture)
		{
			// Here the full name is written after six spaces, without the 32-character cut.
			writer.Write("      " + ToString());
			writer.WriteLine(", gebruiksoppervlakte  {0} m2", this.ag.ToString("#0.#0", culture));

			return true;
		}

		/// <summary>
		/// schrijf tekst systeem
		/// </summary>
		/// <param name="writer">streamwriter</param>
		/// <param name="culture">culture infor</param>
		/// <returns>
		/// boolean met geslaagd of niet
		/// </returns>
		public bool SchrijfSysteemTekstUitvoer(StreamWriter writer, CultureInfo culture)
		{
			// No line ending is written, so the caller continues the same line.
			writer.Write(this.ToString());

			return true;
		}

		/// <summary>
		/// tabel 1 NEN8088 waarden
		/// </summary>
		/// <param name="gebouw">gebouw class</param>
		public void NEN8088Tabel1(Gebouw gebouw)
		{
			// Both values are reset first, so industrie, overig and out-of-range types end with
			// 0.0 instead of keeping the values from an earlier call.
			qgspec = 0.0;
			ft = 0.0; //factor intern ventilatorvermogen
			switch (this.type)
			{
				case GebruiksfunctieType.woon:
				case GebruiksfunctieType.nlogies:
					// woon and nlogies share qgspec by building kind but differ in ft. For
					// example, nlogies in a woongebouw gives qgspec 0.58 and ft 0.4, and woon in
					// any other building gives 0.43 and 0.8.
					if (gebouw.TypeWoning == Gebouw.GebouwTypeWoning.woongebouw)
					{
						qgspec = 0.58;
					}
					else
					{
						qgspec = 0.43;
					}
					if (this.type == GebruiksfunctieType.woon)
					{
						ft = 0.8;
					}
					else
					{
						ft = 0.4;
					}
					break;
				case GebruiksfunctieType.bijeenkomstkinderopvang:
					qgspec = 2.78;
					ft = 0.3;
					break;
				case GebruiksfunctieType.bijeenkomst:
					qgspec = 1.71;
					ft = 0.15;
					break;
				case GebruiksfunctieType.cel:
					qgspec = 0.84;
					ft = 0.8;
					break;
				case GebruiksfunctieType.gezondheidzorgmetbed:
					qgspec = 2.04;
					ft = 0.8;
					break;
				case GebruiksfunctieType.gezondheidzorg:
					qgspec = 1.11;
					ft = 0.3;
					break;
				case GebruiksfunctieType.kantoor:
					qgspec = 1.11;
					ft = 0.3;
					break;
				case GebruiksfunctieType.logies:
					qgspec = 0.84;
					ft = 0.4;
					break;
				case GebruiksfunctieType.onderwijs:
					qgspec = 3.64;
					ft = 0.3;
					break;
				case GebruiksfunctieType.sport:
				// sport and sportmatig get the same table values.
				case GebruiksfunctieType.sportmatig:
					qgspec = 0.46;
					ft = 0.3;
					break;
				case GebruiksfunctieType.winkel:
					qgspec = 0.28;
					ft = 0.4;
					break;
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// gettype
		/// </summary>
		public GebruiksfunctieType Type
		{
			get
			{
				return this.type;
			}
			set
			{
				// The setter does no validation and does not update epceis, qgspec or ft. Those
				// keep their old values until Controle and NEN8088Tabel1 run again.
				this.type = value;
			}
		}

		/// <summary>
		/// override van ToString
		/// </summary>
		/// <returns>
		/// geeft de keuzenaam van het object terug
		/// </returns>
		public override string ToString()
		{
			// This text is the label used by all three text writers. An out-of-range type falls
			// through every test.
			if (this.type == GebruiksfunctieType.woon)
			{
				return "woonfunctie";
			}
			if (this.type == GebruiksfunctieType.kantoor)
			{
				return "kantoorfunctie";
			}
			if (this.type == GebruiksfunctieType.bijeenkomst)
			{
				return "bijeenkomstfunctie";
			}
			if (this.type == GebruiksfunctieType.bijeenkomstkinderopvang)
			{
				return "bijeenkomstfunctie kinderopvang";
			}
			if (this.type == GebruiksfunctieType.gezondheidzorg)
			{
				return "gezondheidszorg";
			}
			if (this.type == GebruiksfunctieType.gezondheidzorgmetbed)
			{
				return "gezondheidszorg bedgebied";
			}
			if (this.type == GebruiksfunctieType.onderwijs)
			{
				return "onderwijsfunctie";
			}
			if (this.type == GebruiksfunctieType.winkel)
			{
				return "winkelfunctie";
			}
			if (this.type == GebruiksfunctieType.logies)
			{
				return "logiesfunctie gelegen in logiesgebouw";
			}
			if (this.type == GebruiksfunctieType.nlogies)
			{
				return "logiesfunctie niet gelegen in logiesgebouw";
			}
			if (this.type == GebruiksfunctieType.sport)
			{
				return "sportfunctie";
			}
			if (this.type == GebruiksfunctieType.sportmatig)
			{
				return "sportfunctie matig verwarmd";
			}
			if (this.type == GebruiksfunctieType.cel)
			{
				return "celfunctie";
			}
			if (this.type == GebruiksfunctieType.industrie)
			{
				return "industriefunctie (geen EPC-eis)";
			}
			if (this.type == GebruiksfunctieType.overig)
			{
				return "overige functie (geen EPC-eis)";
			}

			return "";
		}

		/// <summary>
		/// Gebruiksoppervlak
		/// </summary>
		public double Ag
		{
			// Setting the area here bypasses the clamp to zero that Controle applies.
			get
			{
				return this.ag;
			}
			set
			{
				this.ag = value;
			}
		}

		/// <summary>
		/// Qgspecifiek opvlakte
		/// </summary>
		public double Qgspec
		{
			// qgspec is read-only and is filled only by NEN8088Tabel1, so it reads 0.0 before that
			// call.
			get
			{
				return this.qgspec;
			}
		}

		/// <summary>
		/// ft factor
		/// </summary>
		public double Ft
		{
			get
			{
				return this.ft;
			}
			// An external ft value set here is overwritten by the next call to NEN8088Tabel1.
			set
			{
				this.ft = value;
			}
		}

		/// <summary>
		/// epcis
		/// </summary>
		public bool Epceis
		{
			get
			{
				return this.epceis;
			}
			// An override set here is replaced the next time Controle runs.
			set
			{
				this.epceis = value;
			}
		}

		/// <summary>
		/// epcreq
		/// </summary>
		public double EPCreq
		{
			get
			{
				return this.epcreq;
			}
			// epcreq, cepcusi and epcusi are not computed in this class. They hold whatever
			// callers set and are only written out by the result writers.
			set
			{
				this.epcreq = value;
			}
		}

		/// <summary>
		/// cepcusi
		/// </summary>
		public double Cepcusi
		{
			get
			{
				return this.cepcusi;
			}
			set
			{
				this.cepcusi = value;
			}
		}

		/// <summary>
		/// epcusi
		/// </summary>
		public double EPCusi
		{
			get
			{
				return this.epcusi;
			}
			set
			{
				this.epcusi = value;
			}
		}
		#endregion
	}
}
