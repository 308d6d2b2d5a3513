/*
 * Holds one building part (a rekenzone, AOR or AOS according to Type) as lists of Bouwdeel and
 * ThermischeBrug. It links each Bouwdeel to a Constructie of the Gebouw and to neighbouring zones,
 * then deducts the areas of parts that sit inside others. It also flags floors with keerzijde
 * grond or kruipruimte, computes coefficients with NEN1068 formulas, merges equal parts and writes
 * XML. Errors go to the shared FoutAfhandeling list, and the bool methods return false if any
 * fatal error is in it, including one added before the call. The coefficient methods read AT,
 * which BepaalAftrekOppervlakken sets; the XML writer reads BouwdelenGesommeerd, which
 * SommeerBouwdelen fills.
 */
using System;
using System.Collections.Generic;
using Formules;
using Fouten;

namespace EPGberekeningModel
{
	internal class Gebouwdeel
	{
		protected int nummer;

		public enum GebouwdeelFoutNummer { constructieaor = 300, constructieaos = 320, zitin = 321, zitinopp = 322, rekenzonenr = 323 }


		public enum GebouwdeelType { geen = 0, rekenzone, AOR, AOS };
		private GebouwdeelType type;
		protected List<Bouwdeel> lijstBouwdelen;
		protected List<ThermischeBrug> lijstBruggen;

        public Gebouwdeel()
		{
			type = GebouwdeelType.geen;
			lijstBouwdelen = new List<Bouwdeel>();
			lijstBruggen = new List<ThermischeBrug>();

			vloerenGrond = false;
			// Default psi values are exposed read-only, so only derived classes can change them;
			// they appear in the forfaitair LS entry of the XML.
			psiGrond = 0.1;
			psiBuiten = 1.2;
			BouwdelenGesommeerd = new List<Bouwdeel>();

			PerimeterBerekening = 0;
		}

		public int Nummer { get { return nummer; } set { nummer = value; } }
		public GebouwdeelType Type { get { return type; } set { type = value; } }
		public List<Bouwdeel> Bouwdelen { get { return lijstBouwdelen; } }
		public List<ThermischeBrug> Koudebruggen { get { return lijstBruggen; } }

		//------------------------------------------------------------------------------
		protected bool vloerenGrond;
		public bool VloerenGrond { get { return vloerenGrond; } set { vloerenGrond = value; } }
		protected double psiGrond;
		public double PsiGrond { get { return psiGrond; } }
		protected double psiBuiten;
		public double PsiBuiten { get { return psiBuiten; } }
		public List<Bouwdeel> BouwdelenGesommeerd { get; protected set; }

		public double PerimeterBerekening { get; set; }

        public bool ControleerBouwdelen(Gebouw gebouw, Rekenzone rekenzone)
        {
            int teller = 0;

            foreach (Bouwdeel bouwdeel in this.lijstBouwdelen)
            {
                bool gevonden = false;

                // Bouwdelen with keerzijde avr or rekenzone get no output number; the others are
                // numbered 1, 2, ... in list order.
                if (bouwdeel.Keerzijde != Bouwdeel.BouwdeelKeerzijde.avr && bouwdeel.Keerzijde != Bouwdeel.BouwdeelKeerzijde.rekenzone)
                {
                    teller++;
                    bouwdeel.NummerUitvoer = teller;
                }
                foreach (Constructie constructie in gebouw.Constructies)
                {
                    // A match needs both number and type. If several match, the last one is kept,
                    // and each match is marked InProject.
                    if (constructie.Nummer == bouwdeel.ConstructieNr && constructie.Type == bouwdeel.Type)
                    {
                        bouwdeel.constructieEl = constructie;
                        bouwdeel.constructieEl.InProject = true;
                        gevonden = true;
                    }
                }

                if (!gevonden)
                {
                    // A part of type geen records no error when its constructie is missing.
                    if (this.type == GebouwdeelType.rekenzone)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.constructie, "constructie in rekenzone niet in de lijst"));
                    }
                    if (this.type == GebouwdeelType.AOR)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)GebouwdeelFoutNummer.constructieaor, "constructie in AOR niet in de lijst"));
                    }
                    if (this.type == GebouwdeelType.AOS)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)GebouwdeelFoutNummer.constructieaos, "constructie in AOS niet in de lijst"));
                    }
                }
                // These are separate ifs rather than else-if: RekenzoneInGebouw can turn the
                // keerzijde into aor or aos, and the next check then registers that AOR or AOS in
                // the same pass.
                if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.rekenzone)
                {
                    this.RekenzoneInGebouw(gebouw, bouwdeel);
                }
                if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aor)
                {
                    this.AORinGebouw(gebouw, rekenzone, bouwdeel.OnverwarmdeRuimtenr);
                }
                if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.aos)
                {
                    this.AOSinGebouw(gebouw, rekenzone, bouwdeel.OnverwarmdeSerrenr);
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;

            return true;
        }

		public bool SchrijfGebouwdeelInvoerGeneriekeXML(Gebouw gebouw, double atot)
		{
			string gebouwdeeltype = "";
			switch (this.type)
			{
				case GebouwdeelType.rekenzone:
					gebouwdeeltype = "Transmissie";
					break;
				case GebouwdeelType.AOR:
					gebouwdeeltype = "AORuimte";
					break;
				case GebouwdeelType.AOS:
					gebouwdeeltype = "AOSerre";
					break;
			}

			// Type geen writes nothing. Each SchrijfElement that succeeds is paired with a
			// MaakOuderActief further down, which keeps the nesting balanced.
			if (this.type != GebouwdeelType.geen && IxvoNex.XmlParser.Parser.SchrijfElement(gebouwdeeltype))
			{
				// A rekenzone writes atot as its total area, while an AOR or AOS is identified by
				// an id attribute holding its number.
				if (this.type == GebouwdeelType.rekenzone)
				{
					IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Totaaloppervlakte", atot);
				}
				else
				{
					IxvoNex.XmlParser.Parser.VoegAttribuutToe("id", this.nummer.ToString());
				}

				// bouwdelen
				if (IxvoNex.XmlParser.Parser.SchrijfElement("Constructiedelen"))
				{
					// Writes the merged list, so SommeerBouwdelen must run before this.
					foreach (Bouwdeel bw in this.BouwdelenGesommeerd)
						bw.SchrijfInvoerGeneriekeXML();

					IxvoNex.XmlParser.Parser.MaakOuderActief();
				}

				// thermische bruggen
				if (IxvoNex.XmlParser.Parser.SchrijfElement("Koudebruggen"))
				{
					// With forfaitair psi values no single bridges are written. A rekenzone with
					// floors on grond or kruipruimte gets one LS entry from PerimeterBerekening
					// and the two default psi values; any other part gets an empty Koudebruggen
					// element.
					if (gebouw.PsiwaardenForfaitair)
					{
						if (type == GebouwdeelType.rekenzone && vloerenGrond)
						{
							if (IxvoNex.XmlParser.Parser.SchrijfElement("LS"))
							{
								IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Perimeter rekenzone");
								IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LengteThermischeBrug", PerimeterBerekening);
								IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LineaireWarmtedoorgangscoefficientGrond", psiGrond);
								IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LineaireWarmtedoorgangscoefficientBuiten", psiBuiten);

								IxvoNex.XmlParser.Parser.MaakOuderActief();
							}
						}
					}
					else
					{
						foreach (ThermischeBrug tb in this.lijstBruggen)
							tb.SchrijfRekenzoneInvoerGeneriekeXML();
					}
					IxvoNex.XmlParser.Parser.MaakOuderActief();
				}

				IxvoNex.XmlParser.Parser.MaakOuderActief();
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
				return (false);

			return true;
		}

		//------------------------------------------------------------------------------
		private bool RekenzoneInGebouw(Gebouw gebouw, Bouwdeel bouwdeel)
		{
			bool gevonden = false;

			// A number of 0 or less is skipped, and false is returned without an error.
			if (bouwdeel.Rekenzonenr > 0)
			{
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones)
				{
					if (rekenzone.Nummer == bouwdeel.Rekenzonenr)
						gevonden = true;
				}

				if (!gevonden)
				{
					// For an AOR or AOS, the number may instead name an AOR or AOS of the
					// building, with AORs tried first. The bouwdeel is then rewritten to keerzijde
					// aor or aos with that number, and Rekenzonenr is cleared.
					if (this.type == GebouwdeelType.AOR || this.type == GebouwdeelType.AOS)
					{
						foreach (AORenAOS aor in gebouw.AORs)
						{
							if (aor.Nummer == bouwdeel.Rekenzonenr)
							{
								bouwdeel.Keerzijde = Bouwdeel.BouwdeelKeerzijde.aor;
								bouwdeel.OnverwarmdeRuimtenr = bouwdeel.Rekenzonenr;
								bouwdeel.Rekenzonenr = 0;

								gevonden = true;
							}
						}

						if (!gevonden)
						{
							foreach (AORenAOS aos in gebouw.AOSs)
							{
								if (aos.Nummer == bouwdeel.Rekenzonenr)
								{
									bouwdeel.Keerzijde = Bouwdeel.BouwdeelKeerzijde.aos;
									bouwdeel.OnverwarmdeSerrenr = bouwdeel.Rekenzonenr;
									bouwdeel.Rekenzonenr = 0;

									gevonden = true;
								}
							}
						}
					}
				}

				// AOR and AOS both report under GebouwdeelFoutNummer.rekenzonenr; a part of type
				// geen records nothing.
				if (!gevonden)
				{
					if (this.type == GebouwdeelType.rekenzone)
						FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.rekenzonenr, "aangrenzende rekenzone komt niet voor in het gebouw"));
					if (this.type == GebouwdeelType.AOR)
						FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)GebouwdeelFoutNummer.rekenzonenr, "aangrenzende rekenzone AOR komt niet voor in het gebouw"));
					if (this.type == GebouwdeelType.AOS)
						FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)GebouwdeelFoutNummer.rekenzonenr, "aangrenzende rekenzone AOS komt niet voor in het gebouw"));
				}
			}

			return gevonden;
		}

		private bool AORinGebouw(Gebouw gebouw, Rekenzone rekenzone, int aornr)
		{
			bool gevonden = false;

			foreach (AORenAOS aor in gebouw.AORs)
			{
				if (aor.Nummer == aornr)
				{
					// Only a rekenzone collects its bordering AORs, and only once per number,
					// since several bouwdelen may border the same AOR.
					if (this.type == GebouwdeelType.rekenzone)
					{
						bool checkgevonden = false;
						foreach (AORenAOS aorcompare in rekenzone.AORs)
						{
							if (aorcompare.Nummer == aor.Nummer)
								checkgevonden = true;
						}
						if(!checkgevonden)
							rekenzone.AORs.Add(aor);
					}

					gevonden = true;
					aor.InProject = true;
				}
			}

			// This error uses the rekenzone error number whatever this part's type is.
			if (!gevonden)
				FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.aor, "Aangrenzende AOR komt niet voor in gebouw"));

			return gevonden;
		}

		private bool AOSinGebouw(Gebouw gebouw, Rekenzone rekenzone, int aosnr)
		{
			bool gevonden = false;

			foreach (AORenAOS aos in gebouw.AOSs)
			{
				if (aos.Nummer == aosnr)
				{
					if (this.type == GebouwdeelType.rekenzone)
					{
						bool checkgevonden = false;
						foreach (AORenAOS aoscompare in rekenzone.AOSs)
						{
							if (aoscompare.Nummer == aos.Nummer)
								checkgevonden = true;
						}
						if (!checkgevonden)
							rekenzone.AOSs.Add(aos);
					}

					gevonden = true;
					aos.InProject = true;
				}
			}

			if (!gevonden)
				FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.aos, "Aangrenzende serre komt niet voor in gebouw"));

			return gevonden;
		}

		//------------------------------------------------------------------------------
		public bool BepaalAftrekOppervlakken()
		{
			// Stops before any area work when an earlier step has already left a fatal error.
			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;

			double aftrekOpp, waarde;

			foreach (Bouwdeel bouwdeeltje in lijstBouwdelen)
			{
				aftrekOpp = 0;
				waarde = 1;

				// AT starts as the full Oppervlakte, times a factor that is 1 here.
				aftrekOpp = bouwdeeltje.Oppervlakte;
				aftrekOpp *= waarde;

				bouwdeeltje.AT = aftrekOpp;
			}
		
			foreach (Bouwdeel bouwdeel in lijstBouwdelen)
			{
				// A bouwdeel whose Zitin names another bouwdeel is cut out of it, so a wall of 20
				// holding a window of 3 keeps AT 17. If the inner part is larger, such as 25 in
				// 20, the inner AT is capped at 20 and the outer drops to 0. Several inner parts
				// each subtract from what is left, in list order, and a Zitin pointing at itself
				// is ignored.
				if (bouwdeel.Zitin > 0 && bouwdeel.Zitin != bouwdeel.Nummer)
				{
					Bouwdeel bouwdeelremove = null;
					foreach (Bouwdeel bouwdeelzit in lijstBouwdelen)
					{
						// With duplicate numbers, the last match becomes the container.
						if (bouwdeelzit.Nummer == bouwdeel.Zitin)
						{
							bouwdeelremove = bouwdeelzit;
						}
					}
					if (bouwdeelremove != null)
					{
						double ATAVR = bouwdeelremove.AT - bouwdeel.AT;
						if (ATAVR < 0)
						{
							bouwdeel.AT = bouwdeelremove.AT;
							bouwdeelremove.AT = 0;
						}
						else
							bouwdeelremove.AT = ATAVR;
					}
					else
					{
						// An unknown Zitin is fatal, with the error number chosen by type.
						if (type == GebouwdeelType.rekenzone)
							FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)Rekenzone.RekenzoneFoutNummer.zitin, "bouwdeel zitin niet gevonden"));
						if (type == GebouwdeelType.AOR)
							FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)GebouwdeelFoutNummer.zitin, "bouwdeel zitin niet gevonden"));
						if (type == GebouwdeelType.AOS)
							FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, (int)GebouwdeelFoutNummer.zitin, "bouwdeel zitin niet gevonden"));
					}
				}
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;

			return true;
		}

		//------------------------------------------------------------------------------
		public bool BepaalVloerenopGrond()
		{
			// Resetting first makes a repeated call reflect the current list; the flag decides the
			// LS entry in the XML.
			vloerenGrond = false;
			foreach (Bouwdeel bouwdeel in lijstBouwdelen)
			{
				if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.grond || bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
					vloerenGrond = true;
			}

			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;

			return true;
		}

		//------------------------------------------------------------------------------
		public double DirecteKoppelingsCoefficient()
		{
			double hct = 0;
			foreach (Bouwdeel bouwdeel in this.lijstBouwdelen)
			{
				// Only keerzijde buiten or water counts, through AT and U, so AT must already be
				// set. Bridges add only when of type buiten, each through its length and
				// PsiBuiten.
				if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten
						|| bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.water)
				{
					hct += NEN1068.Formule11a(bouwdeel.AT,bouwdeel.U);
				}
			}
			foreach (ThermischeBrug thermischebrug in this.lijstBruggen)
			{
				if (thermischebrug.Type == ThermischeBrug.ThermischeBrugType.buiten)
				{
					hct += NEN1068.Formule11b(thermischebrug.Lengte, thermischebrug.PsiBuiten);
				}
			}
			return hct;
		}

		public double DirecteKoppelingsCoefficientForfaitair()
		{
			double hct = 0;
			// Counts the same bouwdelen as the detailed method, but through Formule37, and leaves
			// bridges out.
			foreach (Bouwdeel bouwdeel in this.lijstBouwdelen)
			{
				// tabel 5
				if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten
						|| bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.water)
				{
					hct += NEN1068.Formule37(bouwdeel.AT, bouwdeel.U);
				}
			}
			return hct;
		}

		public double StationaireWarmteverliesCoefficient(double ag)
		{
			// hoofdstuk 13
			double x = 0;
			double xa = 0, xa1 = 0, x2 = 0, x4 = 0;
			bool vloergrond = false;
			bool vloerkruipruimte = false;
			foreach (Bouwdeel bouwdeel in lijstBouwdelen)
			{
				// Ground floors are split by Randzone into two area sums; a kruipruimte floor also
				// sets vloerkruipruimte.
				if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.grond || bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
				{
					if (bouwdeel.Randzone)
						xa += NEN1068.Formule13a(bouwdeel.AT, bouwdeel.U);
					else
						xa1 += NEN1068.Formule13b(bouwdeel.AT, bouwdeel.U);
					vloergrond = true;
					if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
					{
						vloerkruipruimte = true;
					}
				}
			}
			double ventilatieopeningen;
			foreach (ThermischeBrug thermischebrug in lijstBruggen)
			{
				// Bridges count only when this part has a floor on grond or kruipruimte, and only
				// of type vloergrond or vloerkruip.
				if (vloergrond)
				{
					if (thermischebrug.Type == ThermischeBrug.ThermischeBrugType.vloergrond
						|| thermischebrug.Type == ThermischeBrug.ThermischeBrugType.vloerkruip)
					{
						x2 += NEN1068.Formule13c(thermischebrug.Lengte, thermischebrug.PsiGrond);
						// ventilatieopeningen tbv kruipruimten
						ventilatieopeningen = thermischebrug.VentilatieOpeningen;
						// Ventilatieopeningen are passed only for a vloerkruip bridge in a part
						// that has a kruipruimte floor; otherwise 0 is used.
						if (!(thermischebrug.Type == ThermischeBrug.ThermischeBrugType.vloerkruip && vloerkruipruimte))
						{
							ventilatieopeningen = 0.0;
						}
						x4 += NEN1068.Formule13d(thermischebrug.Lengte, thermischebrug.PsiBuiten, ventilatieopeningen);
					}
				}
			}

			// Formule13 is called even with no ground floor, and then all sums are 0.
			x = Formules.NEN1068.Formule13(ag, xa, xa1, x2, x4);

			return x;
		}

		public double StationaireWarmteverliesCoefficientForfaitair(double ag, double perimeter, double psiGrond, double psiBuiten)
		{
			// hoofdstuk 13
			double x = 0;
			double xa = 0, xa1 = 0;
			bool vloergrond = false;
			foreach (Bouwdeel bouwdeel in lijstBouwdelen)
			{
				if (bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.grond || bouwdeel.Keerzijde == Bouwdeel.BouwdeelKeerzijde.kruipruimte)
				{
					if (bouwdeel.Randzone)
						xa += NEN1068.Formule38a(bouwdeel.AT, bouwdeel.U);
					else
						xa1 += NEN1068.Formule38b(bouwdeel.AT, bouwdeel.U);
					vloergrond = true;
				}
			}
			double x2;
			// Without a floor on grond or kruipruimte, 0 is returned and Formule38 is not called.
			// The perimeter goes in as x2 together with the psi parameters, not the fields of the
			// same name.
			if (vloergrond)
			{
				x2 = perimeter;
				x = NEN1068.Formule38(ag, xa, xa1, x2, psiGrond, psiBuiten);
			}

			return x;
		}

		public double WarmteverliesCoefficientAORAOS(bool psiwaardenForfaitair, double ag, double perimeter, double psiGrond, double psiBuiten)
		{
			// warmteverliescoefficient afhankelijk van psiwaarden forfaitair of niet
			double hct = 0, hc = 0, hc2 = 0;

			// Picks the forfaitair or the detailed pair of coefficients and joins them with
			// Formule23; ag and perimeter affect only the ground term.
			if (psiwaardenForfaitair)
			{
				hc = DirecteKoppelingsCoefficientForfaitair();
				hc2 = StationaireWarmteverliesCoefficientForfaitair(ag, perimeter, psiGrond, psiBuiten);
			}
			else
			{
				hc = DirecteKoppelingsCoefficient();
				hc2 = StationaireWarmteverliesCoefficient(ag);
			}

			hct = NEN1068.Formule23(hc, hc2);

			return hct;
		}
		//------------------------------------------------------------------------------
		public void SommeerBouwdelen()
		{
			Bouwdeel bsom;
			Bouwdeel bclone;

			foreach (Bouwdeel bouwdeel in lijstBouwdelen)
			{
				// The first bouwdeel of an Equals group is cloned into BouwdelenGesommeerd, and
				// later ones are added into that clone with Sommeer. The list is not cleared here,
				// so a second call adds onto the first.
				bsom = BouwdelenGesommeerd.Find(x => x.Equals(bouwdeel));

				if (bsom != null)
				{
					bsom.Sommeer(bouwdeel);
				}
				else
				{
					bclone = (Bouwdeel)bouwdeel.Clone();
					BouwdelenGesommeerd.Add(bclone);
				}
			}

			// Output numbers on the merged list restart at 1, with the same avr and rekenzone
			// exclusion as in ControleerBouwdelen, and replace any number set earlier.
			int teller = 1;
			foreach (Bouwdeel bouwdeel in BouwdelenGesommeerd)
			{
				if (bouwdeel.Keerzijde != Bouwdeel.BouwdeelKeerzijde.avr && bouwdeel.Keerzijde != Bouwdeel.BouwdeelKeerzijde.rekenzone)
					bouwdeel.NummerUitvoer = teller++;
			}
		}
	}
}
