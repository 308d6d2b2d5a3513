/*
 * Rounds doubles to a number of decimals (nearest, up or down), to a multiple of a step, or to a
 * fixed table of two-digit values, and also interpolates linearly and compares with a tolerance.
 * The shared marge of 1e-9 absorbs binary error, so a value that is an exact decimal is not pushed
 * a step away. A negative komma, or a step of 0.0001 or less, returns the input unchanged.
 */
using System;
using Fouten;

namespace EPGberekeningModel
{
	public static class Afronding
	{
		/// <summary>
		/// Tolerance used by the down, multiple and equality methods; AfrondenNaarBoven declares a
		/// local of the same name.
		/// </summary>
		private static double marge = 0.000000001;
		public static double Afronden(double waarde, int komma)
		{
			double getal = waarde;

			// Halves go away from zero: 2.5 with komma 0 gives 3, and -2.5 gives -3.
			if (komma >= 0)
				getal = Math.Round(waarde, komma, MidpointRounding.AwayFromZero);

			return getal;
		}

		public static double AfrondenNaarBoven(double waarde, int komma)
		{
			double getal = waarde;
			
			if (komma >= 0)
			{
				double factor = 1;
				for (int i = 1; i <= komma; i++)
					factor = factor * 10;

				double getal1 = waarde * factor;
				// The added 1e-9 lets a product that lands just under a whole number, such as
				// 229.9999999, floor to 230 rather than 229.
				double getal2 = Math.Floor(waarde * factor + 0.000000001);
				// Fraction left after rounding down; anything above 1e-9 rounds up, so 2.3001 with
				// komma 2 gives 230.01 -> 231 -> 2.31, while an exact 2.30 stays 2.30.
				double marge = Math.Abs(getal1 - getal2);

				if (marge > 0.000000001)
					getal2++;

				getal2 = (getal2 / factor);

				// Dividing by factor can leave binary noise, which rounding to komma decimals
				// again removes.
				getal = Math.Round(getal2, komma, MidpointRounding.AwayFromZero);
			}

			return getal;
		}

		public static double AfrondenNaarBeneden(double waarde, int komma)
		{
			double getal = waarde;
			
			if (komma >= 0)
			{
				double factor = 1;
				for (int i = 1; i <= komma; i++)
					factor = factor * 10;

				// Floor moves down, also for negative values: -2.37 with komma 1 gives -2.4. The
				// margin keeps an exact decimal such as 4.35 from dropping a step.
				double getal2 = Math.Floor(waarde * factor + marge);
				getal2 = (getal2 / factor);

				getal = Math.Round(getal2, komma, MidpointRounding.ToEven);
			}

			return getal;
		}

		public static double AfrondenVeelvoud(double waarde, double veelvoud, int komma)
		{
			double getal = waarde;

			// Takes the nearest multiple, with halves away from zero: with step 5, 7 gives 1.4,
			// then 1, then 5, while 7.5 gives 1.5, then 2, then 10.
			if (veelvoud > 0.0001 && komma >= 0)
			{
				double getal1 = waarde / veelvoud;
				double getal2 = Math.Round(getal1, 0, MidpointRounding.AwayFromZero);

				getal = Math.Round(getal2 * veelvoud, komma, MidpointRounding.AwayFromZero);
			}

			return getal;
		}

		public static double AfrondenVeelvoudNaarBoven(double waarde, double veelvoud, int komma)
		{
			double getal = waarde;

			if (veelvoud > 0.0001 && komma >= 0)
			{
				double getal1 = waarde / veelvoud;
				// Truncate moves toward zero, and the check below steps up while the multiple is
				// still under the value. With step 5, 7 gives 1, then 5 < 7, then 10; 10 stays 10;
				// -7 gives -5.
				double getal2 = Math.Truncate(getal1 + marge);
				
				double test = getal2 * veelvoud + marge;
				if(test < waarde)
					getal2++;

				getal = Math.Round(getal2 * veelvoud, komma, MidpointRounding.AwayFromZero);
			}

			return getal;
		}

		public static double AfrondenVeelvoudNaarBeneden(double waarde, double veelvoud, int komma)
		{
			double getal = waarde;

			if (veelvoud > 0.0001 && komma >= 0)
			{
				double getal1 = waarde / veelvoud;
				double getal2 = Math.Floor(getal1 + marge);

				// After flooring with the margin the multiple should never exceed the value; if
				// it does, a fatal error is recorded and one step is taken down.
				double test = getal2 * veelvoud - marge;
				if (test > waarde)
				{
					getal2--;

					FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Gebouw.GebouwFoutNummer.berekening, "Interne fout: afronden gaat niet goed!"));
				}

				getal = Math.Round(getal2 * veelvoud, komma, MidpointRounding.AwayFromZero);
			}

			return getal;
		}

		public static double SignificanteCijfersNaarBoven(double waarde)
		{
			bool naarBoven = true;
			return SignificanteCijfers(waarde,naarBoven);
		} //end SignificanteCijfersNaarBoven

		public static double SignificanteCijfersNaarBeneden(double waarde)
		{
			bool naarBoven = false;
			return SignificanteCijfers(waarde, naarBoven);
		}// end SignificanteCijfersNaarBeneden

		private static double SignificanteCijfers(double waarde, bool naarBoven)
		{ 
			double[] rij = new double[33] {10,11,12,13,14,15,16,17,18,19,20,22,24,26,28,30,32,34,36,38,40,44,48,52,56,60,65,70,75,80,85,90,95};
			double afrondenN = waarde;
			double f = 1; double g = 1;
			// Scales waarde into [10, 100) by powers of ten: 0.237 ends with f = 100 and 23.7.
			while (afrondenN < 10 || afrondenN >= 100)
			{
				if (afrondenN < 10)
				{
					f *= 10; afrondenN = waarde * f;
				}
				else
				{
					g *= 10; afrondenN = waarde / g;
				}
			}//end while
			// afrondenN is minimaal 10 en kleiner dan 100
			bool gevonden = false;
			if (naarBoven)
			{
				// Takes the first entry strictly above the scaled value, so 23.7 gives 24, an
				// exact 24 moves on to 26, and 95 or more gives 100.
				for (int i = 0; i < 33 && !gevonden; i++)
				{
					if (afrondenN < rij[i])
					{
						afrondenN = rij[i];
						gevonden = true;
					}

				} //end for
				if (!gevonden) afrondenN = 100;
			}
			else //naar beneden
			{
				// Takes the last entry at or below the scaled value, so 23.7 gives 22 and an exact
				// 24 stays 24.
				for (int i = 32; i >= 0 && !gevonden; i--)
				{
					if (afrondenN >= rij[i])
					{
						afrondenN = rij[i];
						gevonden = true;
					}
				}//end for
				if (!gevonden) afrondenN = 10;
			}//end else
			// Undoes the scaling: 24 with f = 100 returns 0.24, and 150 (scaled to 15, up to 16)
			// returns 160.
			if (waarde < 10)
				afrondenN = afrondenN / f;
			if (waarde >= 100)
				afrondenN = afrondenN * g;
			return afrondenN;
		}
		public static double Interpolatie(double waarde, double waardemin, double waardemax, double tabelmin, double tabelmax)
		{
			double antw = 0;
			// Outside [waardemin, waardemax] the end of the table is returned. Inside, waarde 15
			// on 10..20 with table 1..3 gives 0.5 and then 2. A range of 0.01 or less yields
			// tabelmin.
			if (waarde < waardemin)
				antw = tabelmin;
			else if (waarde > waardemax)
				antw = tabelmax;
			else
			{
				double opboven = waarde - waardemin;
				double nawaarde = waardemax - waardemin;
				double percnw = 0;
				if (nawaarde > (0.01))
					percnw = opboven / nawaarde;
				double tverschil = tabelmax - tabelmin;
				antw = tabelmin + percnw * tverschil;
			}

			return antw;
		} //end functie Interpolatie

		public static bool WaardeGelijk(double waarde, double waarde2)
		{
			// The band is inclusive at both ends.
			double getal2_min = waarde2 - marge;
			double getal2_plus = waarde2 + marge;

			if (waarde >= getal2_min && waarde <= getal2_plus)
				return true;	// gelijk
			else
				return false;	// niet gelijk
		}
	}
}
