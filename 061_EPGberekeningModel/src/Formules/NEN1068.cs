using System.Windows.Forms;

namespace Formules
{
	internal static class NEN1068
	{
		#region ThermischeIsolatieGebouwschil

		/// <summary>
		/// Bepaling thermische isolatiewaarde Rc voor sectie gebouwschil
		/// </summary>
		/// <returns>formule nummer 1</returns>
		public static double Formule1(double Ld, double Ls, double Hu)
		{
			// Rc is the plain sum of the three parts, with no guard, so a negative part lowers it.
			double Rc = Ld + Ls + Hu;
      return Rc;
		}

		/// <summary>
		/// Bepaling warmteweerstand (R) uit warmtdoorgangscoefficient (U)
		/// </summary>
		/// <param name="U">warmtedoorgangscoefficient [W/(m2.K)]</param>
		/// <param name="Rsi">warmteoverdrachtsconductantie aan de binnenzijde [(m2.K)/Ws]</param>
		/// <param name="Rse">warmteoverdrachtsconductantie aan de buitenzijde [(m2.K)/Ws]</param>
		/// <returns>warmteweerstand (R) [(m2.K)/Ws]</returns>
		public static double Formule2(double U, double Rsi, double Rse)
		{
			/// Toetsen deling door nul voordat deze wordt uitgevoerd
			double Rw = 0.0;
			// Below this threshold 1/U would blow up, so 0.0 is returned instead of a huge
			// resistance. Example: U = 0.25, Rsi = 0.13, Rse = 0.04 gives 4.0 - 0.17 = 3.83.
			if (U > 0.0001)
			{
				Rw = (1.0/U)-Rsi-Rse;
			}
			return Rw;
		}

		/// <summary>
		/// Bepaling warmtedoorgangscoefficient (U) uit warmteweerstand (R)
		/// </summary>
		/// <param name="Rc">warmteweerstand [(m2.K)/Ws]</param>
		/// <param name="Rsi">warmteoverdrachtsconductantie aan de binnenzijde [(m2.K)/Ws]</param>
		/// <param name="Rse">warmteoverdrachtsconductantie aan de buitenzijde [(m2.K)/Ws]</param>
		/// <returns>warmtedoorgangscoefficient (U) [W/(m2.K)] </returns>
		public static double Formule2a(double Rc, double Rsi, double Rse)
		{
			/// Toetsen deling door nul voordat deze wordt uitgevoerd
			double U = 0.0;
			// Total resistance includes both surface resistances. Example: Rc = 3.5, Rsi = 0.13,
			// Rse = 0.04 gives Rt = 3.67 and U of about 0.272.
			double Rt = Rse + Rc + Rsi;
			if (Rt > 0.0001)
			{
				U = 1.0/Rt;
			}
			return U;
		}
		#endregion

		#region TransmissieverliesThermischeScheiding
		
		/// <summary>
		/// formule nummer 4a
		/// </summary>
		/// <returns>formule nummer 4a</returns>
		public static double Formule4a(double Agl, double Ugl, double Afr, double Ufr, double lgl, double Psigl)
		{
			double Ut = 0.0;
			// The divisor is Agl + Afr, so at least one area must be positive. When both are at or
			// below 0.001, 0.0 is returned and the edge term lgl * Psigl is dropped.
			if(Agl > 0.001 || Afr > 0.001)
			{
				// Area-weighted U of glass and frame plus the glazing-edge loss spread over the
				// total area.
				Ut = (Agl * Ugl + Afr * Ufr + lgl * Psigl)/(Agl+Afr);
			}
		    return Ut;
	    }

		public static double Formule4b(double Ugl, double Ufr, double Psigl)
      {
        double Ut = 0.0;
        // Two fixed glass/frame splits, 70/30 and 80/20, each with 2.5 times Psigl for the edge.
        // The larger result is kept.
        double Ut1 = 0.7 * Ugl + 0.3 * Ufr + 2.5 * Psigl;
        double Ut2 = 0.8 * Ugl + 0.2 * Ufr + 2.5 * Psigl;
		  // The 80/20 split wins exactly when Ugl > Ufr. Example: Ugl = 1.2, Ufr = 2.0, Psigl =
		  // 0.06 gives 1.59 and 1.51, so 1.59 is returned.
		  Ut = Ut1;
        if (Ut2 > Ut1)
        {
          Ut = Ut2;
        }
        return Ut;
      }

	

        /// <summary>
		/// Methode waarmee met een correctiefactor een thermische daalbrug hoger toegevoegd wordt aan de brug
		/// </summary>
		/// <param name="a">Correctiefactor daalbrug situatie</param>
		/// <param name="Uc">Thermische weerstand exclusief de daalbrug</param>
		/// <param name="dU">De correctie</param>
		public static double Formule9(double a, double Uc, double dU)
		{
			/// Originele formule
			double U = (1.0+a)*Uc + dU;
			// A negative correction dU can push the result below zero; it is clamped so no
			// negative coefficient comes out.
			if (U < 0)
			{
				U = 0;
			}
			return U;
		}

		#endregion

		#region Warmteopslagcapaciteit
		 /// <summary>
		/// Berekening benodigde warmtecapaciteit van de gebouwschil + interne zijde
		/// </summary>
		/// <returns>formule nummer 11a en 11b</returns>
		public static double Formule11a(double At, double Ui)
		{
			double ATUi = At * Ui;
		  return ATUi;
	    }

		/// <summary>
		/// Berekening benodigde warmtecapaciteit van de gebouwschil, interne zijde (excl. ramen+deuren)
		/// </summary>
		/// <returns>formule nummer 11a en 11b</returns>
		public static double Formule11b(double lk, double Psik)
		{
			double Qic = lk * Psik;
		  return Qic;
	    }
		#endregion

		/// <summary>
		/// Formule 13x methode gebruikt te bepalen ATUvl, zijnde de waardeberekening voor de ventilatie en infiltratieverliezen over de gehele omgeving momenteel nog niet in de ontwerpversie toegepast, enkel de eisen worden berekend.
		/// </summary>
		/// <returns>formule nummer 13a</returns>
		public static double Formule13a(double ATrand, double Uvlrand)
		{
			double ATUvlrand = 0;
			ATUvlrand = ATrand*Uvlrand;

		return (ATUvlrand);
		}

		/// <summary>
		/// Formule 13x methode gebruikt te bepalen ATUvl, zijnde de waardeberekening voor de ventilatie en infiltratieverliezen over de gehele omgeving momenteel nog niet in de ontwerpversie toegepast, enkel de eisen worden berekend.
		/// </summary>
		/// <returns>formule nummer 13b</returns>
		public static double Formule13b(double ATmidden, double Uvlmidden)
		{
			double ATUvlmidden = 0;
			ATUvlmidden = ATmidden*Uvlmidden;

			return (ATUvlmidden);
		}

		
		public static double Formule13c(double Pi, double Psigr)
		{
			double PsiGrond = 0;

			PsiGrond = Pi * Psigr;

			return (PsiGrond);
		}

		
		public static double Formule13d(double Pi, double PsiE, double E)
		{
			double PsiEps = 0;

			/// berekend de psi-waarde
			PsiEps = Pi * (PsiE + (180 * E) );

			return (PsiEps);
		}


		/// <summary>
		/// Formule 13x methode gebruikt te bepalen ATUvl, zijnde de waardeberekening voor de ventilatie en infiltratieverliezen over de gehele omgeving momenteel nog niet in de ontwerpversie toegepast, enkel de eisen worden berekend.
		/// </summary>
		/// <returns>formule nummer 13</returns>
		public static double Formule13(double a, double ATUvlrand, double ATUvlmidden, double PiPsigr, double PiPsieEps)
		{
			/// Formule 13 geeft aan hoe de berekening wordt uitgevoerd
			double ATUvl = 0;

			/// Totale berekening van de verliezen binnen een object
			ATUvl = a * (ATUvlrand + ATUvlmidden + PiPsigr) +  PiPsieEps;

			/// resultaat in formule
			return (ATUvl);
		}
		#region ThermischeIsolatieGebouwschil

		/// <summary>
		/// Formule 18    
		/// </summary>
		/// <returns>formule nummer 18</returns>
		public static double Formule18(double Liu, double b)
		{
			/// Bepaling interne warmteweerstand
			double Ri = 0;
			Ri = Liu * b;
		  return Ri;
	    }

      /// <summary>
      /// Formule 19
      /// </summary>
      /// <param name="Hue">Warmtestroom verticaal naar buiten t.g.v. de temperatuurnormen</param>
      /// <param name="Hiu">Warmtestroom verticaal naar beneden t.g.v. de temperatuurnormen</param>
      /// <returns>formule nummer 19</returns>
      public static double Formule19(double Hue, double Hiu)
      {
        double fHue = 0.0;
        // Toetsen deling door nul voordat deze wordt uitgevoerd
        if (Hue > 0.001 || Hiu > 0.001)
        {
          // The guard checks each value on its own, not their sum, so Hue + Hiu can still be zero
          // or negative when one value is negative. The result is Hue's share of the total.
          // Example: Hue = 3, Hiu = 1 gives 0.75.
          fHue = Hue/(Hiu + Hue);
        }
        return fHue;
      }

      /// <summary>
      /// Formule 20
      /// </summary>
      /// <param name="LDiu">Ruimte temperatuur verval t.g.v. in- en uitstraling</param>
      /// <param name="LSiu">Ruimte temperatuur verval t.g.v. zonnestraling</param>
      /// <returns>formule nummer 20</returns>
      public static double Formule20(double LDiu, double LSiu)
      {
        double rLiu = 0.0;
        rLiu = LDiu + LSiu;
        return rLiu;
      }

	  #endregion

	  #region Transmissieverlies onverwarmde ruimte

		/// <summary>
		/// Formule 23    
		/// </summary>
		/// <returns>formule nummer 23</returns>
		public static double Formule23(double LDue, double LSue)
		{
    /// Formule uitvoeren naar de standaard
			double Lue = 0;
			// Fixed factor of 1.5 on the summed parts. Example: 0.4 + 0.2 gives 0.9.
			Lue = 1.5 * (LDue + LSue);

		return (Lue);
	    }

      /// <summary>
      /// Formule 37
      /// </summary>
      /// <returns>formule nummer 37</returns>
      public static double Formule37(double ATi, double Ui)
      {
        /// Formule uitvoeren naar de standaard
        double Qig = 0;
        // The 0.1 is added to Ui before multiplying. Example: ATi = 50, Ui = 0.3 gives 20.
        Qig = ATi * (Ui + 0.1);
        return (Qig);
      }

		/// <summary>
		/// Formule 38
		/// </summary>
		/// <returns>formule nummer 38a</returns>
		public static double Formule38a(double ATrand, double Uvlrand)
		{
			double ATUvlrand = 0;
			ATUvlrand = ATrand * Uvlrand;

		return (ATUvlrand);
		}

      /// <summary>
		/// Formule 38
		/// </summary>
		/// <returns>formule nummer 38b</returns>
		public static double Formule38b(double ATmidden, double Uvlmidden)
		{
			double ATUvlmidden = 0;
			ATUvlmidden = ATmidden * Uvlmidden;

		return (ATUvlmidden);
		}

      /// <summary>
      /// Formule 38
      /// </summary>
      /// <returns>formule nummer 38</returns>
      public static double Formule38(double a, double ATUvlrand, double ATUvlmidden, double P, double psiGrond, double psiBuiten)
      {
        /// Formule 38 geeft aan hoe de berekening wordt uitgevoerd
        double ATUvl = 0;

        /// Totale berekening van de verliezen binnen een object
        ATUvl = a * (ATUvlrand + ATUvlmidden - psiGrond * P) + psiBuiten * P;

		/// resultaat in formule
		return (ATUvl);
		}

	
		#endregion
	}
}
