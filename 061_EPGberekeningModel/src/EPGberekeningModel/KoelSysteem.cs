/*
 * Computes a cooling system's yearly and monthly energy use per NEN 7120 for the calculation zones
 * linked to it by number, and reads, checks and writes its input and results as XML and text. Each
 * calculation step fills a twelve-slot monthly array (index 0 is January) and usually a yearly
 * total. The next step reads those months back through a getter: emission from zone cooling
 * demand, then distribution with air-handling loads, the renewable-adjusted demand, generation per
 * generator, and finally auxiliary energy. Reading a month before its step ran records a fatal
 * internal error in the shared FoutAfhandeling instance, but the stored value is still returned.
 * Generator efficiencies and shares (NCgen, NCgenZ, FCgen, PCgen) are written by
 * OpwekkingsRendementEnergiefractie and read by the generation and auxiliary steps, so it has to
 * run before them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using IxvoNex;
using Fouten;
using Formules;
using Tabellen;

namespace EPGberekeningModel {
    /// <summary>
    /// Holds one cooling system: its number, the emission, distribution and generation parts it
    /// owns, the building-use type it is evaluated as, and every intermediate result of the
    /// calculation.
    /// </summary>
    class KoelSysteem  {
		// Rekenprocedure via NEN7120

        public class EigenschapNamen {
            /// <summary>
            /// Element and attribute names for this system's XML; the Rekenzone names are used only
            /// for the zone list written by SchrijfXml.
            /// </summary>
            public const string Nummer = "Number";
            public const string AttNummer = "nummer";
            public const string KoelSysteem = "CoolingSystem";
            public const string Rekenzones = "Rekenzones";
            public const string Rekenzone = "Rekenzone";
		    public const string NummerNl = "Nummer";
		    public const string NummerRekenzone = "SNummer";
		    public const string NaamRekenzone = "Naam";
		    public const string OmschrijvingRekenzone = "Omschrijving";
        };
		/// <summary>
		/// Error codes, cast to int for FoutMelding; in this class nummer, regelspreferent,
		/// rendement, geringvermogen and nominaalvermogen are raised.
		/// </summary>
		public enum KoelSysteemFoutNummer {
            nummer = 250,
			nummerafgiftesysteem = 251,
			typeafgiftesysteem = 252,
			typeopwekker = 253,
			energiedrager = 254,
			meerpreferent = 255,
			regelspreferent = 256,
			rendement = 257,
			asvermogen = 258,
			elektrischvermogen = 259,
			thermischvermogen = 260,
			waterdebiet = 261,
			typecompressie = 262,
			specificatiecompressie = 263,
			typeabsorptie = 264,
			dauwpuntventilator = 265,
			geringvermogen = 266,
			nominaalvermogen = 267
        };
		/// <summary>
		/// Temperature level of the system; it stays nvt until HTkoelingTabel17p2 sets LT or HT,
		/// and the writers read it after that.
		/// </summary>
		public enum KoelingType { 
			nvt,
			LT,
			HT
		}

		// invoergegevens ____________
		int nummer;
		AfgifteKoeling afgifte;
		DistributieKoeling distributie;
		OpwekkingKoeling opwekking;
		/// <summary>
		/// Building-use type the system is evaluated as. It starts as utiliteit, is replaced by
		/// BepaalGebruik, and selects the values for distribution efficiency, generator efficiency,
		/// auxiliary energy and peak-day load.
		/// </summary>
		Gebouw.GebouwType gebruik;
		KoelingType HTkoeling;

		/// <summary>
		/// Each flag is set when its step has filled its monthly array, and the monthly getters use
		/// it to report reads that come too early. Nothing in this class sets a flag back to false
		/// after construction.
		/// </summary>
		bool afgifteBerekend;
		bool distributieBerekend;
		bool distributieDuurzaamBerekend;
		bool opwekkingBerekend;

		/// <summary>
		/// Sum of the generators' thermal power. It is rebuilt from 0 by
		/// OpwekkingsRendementEnergiefractie and is then an input for the auxiliary-energy load in
		/// formula 17.27.
		/// </summary>
		double PCgensitot;

		// interne berekeningen & werkvariabelen
		bool hulpEnergieGebruik;
		/// <summary>
		/// True when every generator is split or dauwpunt (see KoudeAfgifteBinnenluchtLBK);
		/// distribution auxiliary energy is then skipped.
		/// </summary>
		bool afgifteAanLucht;
		double QCndsian;   // jaarlijkse behoefte koudevermogen
		double[] QCemsi;    // tijdstapresultaat tabellen 10 en 11
		double QCemsian;    // jaarresultaat tabellen 10 en 11
		double[] QCdissi;   // tijdstapresultaat formule 17.1 (afgiftedistributie)
		double QCAHUsian;   // jaarlijkse energiebehoefte centrale luchtbehandeling koude eenheden
		double QCdissian;   // jaarresultaat formule 17.1 (afgiftedistributie)
		double[] QCdisnrensi;   // tijdstapresultaat formule 17.16
		double QCrensian;	// jaarresultaat tabel 17.1  ( = Q nat omgevingswarmte- + alle duurzame energie) 
		double QCdisnrensian;  // jaarresultaat formule 17.16
		double[] ECsi;			// tijdstapresultaat formule 17.17
		double ECsian;			// jaarresultaat formule 17.17
		double[] WCauxngen;		// tijdstapresultaat formule 17.18
		double[] WCauxgen;		// tijdstapresultaat formule 17.19
		double[] WCaux;      // som van WCauxngen en WCauxgen
		double WCauxan;			// jaarresultaat primaire energie formule 17.18 + 17
		double WCPauxan;   // jaarresultaat hulpenergie
		double ECPan;      // jaarresultaat energiepresentatie primaire energie

		// Lees, controle en schrijf xml-bestanden _________
		public KoelSysteem() {
			// A number of 0 is rejected by Controle, so a system read without a Number element
			// fails the check.
			nummer = 0;

			afgifte = new AfgifteKoeling();
			distributie = new DistributieKoeling();
			opwekking = new OpwekkingKoeling();

			gebruik = Gebouw.GebouwType.utiliteit;
			HTkoeling = KoelingType.nvt;

			afgifteBerekend = false;
			distributieBerekend = false;
			distributieDuurzaamBerekend = false;
			opwekkingBerekend = false;

			 hulpEnergieGebruik = true;
			 afgifteAanLucht = false;

			PCgensitot = 0;

			QCndsian = 0;
            // All monthly arrays hold twelve months, January to December; every setter and getter
            // ignores indexes outside 0 to 11.
            QCemsi = new double[12];
			QCemsian = 0;
            QCdissi = new double[12];
			QCAHUsian = 0;
			QCdissian = 0;
            QCdisnrensi = new double[12];
			QCrensian = 0;
			QCdisnrensian = 0;
            ECsi = new double[12];
			ECsian = 0;
            WCauxngen = new double[12];
            WCauxgen = new double[12];
            WCaux = new double[12];
			WCauxan = 0;
			WCPauxan = 0;
			ECPan = 0;
		}
		/// <summary>
		/// Zeroes the six monthly arrays for all twelve months. Yearly totals, the step flags and
		/// the generators' own values are left untouched.
		/// </summary>
		public void InitResultaten() {
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++)
				InitRekenMaand(rmaand);
		}
		void InitRekenMaand(Rekenzone.RekenzoneMaand rmaand) { // invoer is maandnummer 0:januari 11:december
			int i = (int)rmaand;
            if (i >= 0 && i < 12) {
			    QCemsi[i] = 0;
			    QCdissi[i] = 0;
			    QCdisnrensi[i] = 0;
                WCauxngen[i] = 0;
                WCauxgen[i] = 0;
                WCaux[i] = 0;
            }
		}

		/// <summary>
		/// Reads the number only when a Number child element exists; otherwise it stays 0. The
		/// three parts then read their own elements. The result reflects the shared error handler,
		/// so a fatal error recorded anywhere before this call also gives false.
		/// </summary>
		public bool LeesXml(Gebouw.GebouwType typeGebouw) {
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
                nummer = XmlParser.Parser.LeesIntWaardeActieveElement();
			afgifte.LeesXml();
            distributie.LeesXml(typeGebouw);
			opwekking.LeesXml();
			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;
			return true;  // kan nog fout gezet zijn door lees informatie
		}
		/// <summary>
		/// Adds a fatal error for a number of 0 or less, then lets each part validate itself; only
		/// the generation part needs the building. Returns false when the shared handler holds any
		/// fatal error.
		/// </summary>
		public bool Controle(Gebouw gebouw) {
			if (nummer <= 0)
                FoutAfhandeling.Instantie.Fouten.Add( new FoutMelding (FoutMelding.FoutType.fataal, ((int)KoelSysteemFoutNummer.nummer),
					"Koelsysteem: nummer niet goed opgegeven"));
			afgifte.Controle();
			distributie.Controle();
			opwekking.Controle(gebouw);
			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;
			return true;  // kan nog fout gezet zijn door lees informatie
		}
		public bool SchrijfXml(Gebouw gebouw) {
            // Each SchrijfElement that succeeds is closed by a MaakOuderActief, which returns to
            // the parent element; the nesting of everything below depends on these pairs matching.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.KoelSysteem)) {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);

                afgifte.SchrijfXml();
                distributie.SchrijfXml(gebouw.Type);
                opwekking.SchrijfXml(gebouw.BestaandeBouw, HTkoeling);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Gebruik", (int)gebruik);

                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzones)) {
                    foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
                        // SchrijfElement is the last operand, so it is only called for a zone with
                        // Epceis and Koeling set whose Koelsysteem number equals this one. That
                        // keeps it paired with the MaakOuderActief inside the block.
                        if (rekenzone.Epceis == true && rekenzone.Koeling == true && rekenzone.Koelsysteem.Nummer == nummer && XmlParser.Parser.SchrijfElement(EigenschapNamen.Rekenzone)) {
		                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerNl, rekenzone.Nummer);
		                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerRekenzone, rekenzone.Snummer);
		                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaamRekenzone, rekenzone.Naam);
		                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.OmschrijvingRekenzone, rekenzone.Omschrijving);
                            XmlParser.Parser.MaakOuderActief();
                        }
                     }
                     XmlParser.Parser.MaakOuderActief();
                  }

                XmlParser.Parser.MaakOuderActief();
            }
			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;
			return true;  // kan nog fout gezet zijn door schrijf informatie
		}
		public bool SchrijfResultaten() {
            // Writes yearly results rounded to whole numbers, grouped as supply, distribution and
            // generation, with each emission system and each generator writing its own results
            // inside its group. The distribution efficiency is written unrounded from
            // distributie.NCdis, as DistributieRendement stored it.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.KoelSysteem)) {
                XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
				
				if (XmlParser.Parser.SchrijfElement("CoolingSupply")) {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieBehoefte", Afronding.Afronden(GetJaarlijkseBehoefte(),0));
					if (XmlParser.Parser.SchrijfElement("CoolingSupplySystems")) {
						foreach (AfgifteSysteemKoeling systeem in afgifte.AfgifteSystemen) 
							systeem.SchrijfResultaten();
						XmlParser.Parser.MaakOuderActief();
					}
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieAfgifte", Afronding.Afronden(GetJaarlijkseKoudeAfgifte(),0));
					XmlParser.Parser.MaakOuderActief();
				}
				if (XmlParser.Parser.SchrijfElement("CoolingDistibution")) {
					XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DistributieRendement", distributie.NCdis);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieLBK", Afronding.Afronden(GetJaarlijkseKoudeLBK(),0));
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieDistributie", Afronding.Afronden(GetJaarlijkseKoudeDistributie(),0));
					XmlParser.Parser.MaakOuderActief();
				}
                if (XmlParser.Parser.SchrijfElement("CoolingGeneration")) {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DuurzameEnergie", Afronding.Afronden(GetJaarlijkseDuurzameEnergie(),0));
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieDuurzameOpwekking", Afronding.Afronden(GetJaarlijkseDuurzameKoudeOpwekking(),0));
					if (XmlParser.Parser.SchrijfElement("CoolingGenerators")) {
						foreach (OpwekkerKoeling opwekker in opwekking.Opwekkers)
							opwekker.SchrijfResultaten();
						XmlParser.Parser.MaakOuderActief();
					}
					XmlParser.Parser.MaakOuderActief();
				}
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("EnergieOpwekking", Afronding.Afronden(GetJaarlijkseKoudeOpwekking(),0));
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("HulpEnergie", Afronding.Afronden(GetJaarlijkseHulpEnergie(),0));
					
			XmlParser.Parser.MaakOuderActief();
			}
			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;
			return true;  // kan nog fout gezet zijn door schrijf informatie
		}
		public bool SchrijfInvoerGeneriekeXML() {
			// Writes the input in the generic format; both the id attribute and the description
			// reuse the system number.
			if (XmlParser.Parser.SchrijfElement("Koelsysteem")) {
                XmlParser.Parser.VoegAttribuutToe("id", nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving","Koelsysteem " + nummer.ToString());
				// Only HT is written as Hoog; both LT and nvt are written as Laag.
				if (HTkoeling==KoelingType.HT)
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Temperatuurniveau","Hoog");
				else
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Temperatuurniveau","Laag");
				// Maps the distribution transport to its text, and nvt writes an empty value.
				// BepaalKoelTransport may have changed KoelTransport before this runs.
				switch(distributie.KoelTransport) {
					case Rekenzone.Transport.nvt: 
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Koudetransport", ""); 
                        break;
					case Rekenzone.Transport.water: 
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Koudetransport", "Water"); 
                        break;
					case Rekenzone.Transport.waterenlucht: 
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Koudetransport", "WaterEnLucht"); 
                        break;
					case Rekenzone.Transport.lucht: 
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Koudetransport", "Lucht"); 
                        break;
					}
                XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("Koelmiddel", distributie.Koelmiddel);
                if (XmlParser.Parser.SchrijfElement("Koudeopwekkers")) {
					foreach(OpwekkerKoeling opwekker in opwekking.Opwekkers)
						opwekker.SchrijfInvoerGeneriekeXML();
                    XmlParser.Parser.MaakOuderActief();
                }
                if (XmlParser.Parser.SchrijfElement("Hulpenergie")) {
					// While hulpEnergieGebruik is false, the Hulpenergie element is written but
					// left empty.
					if (hulpEnergieGebruik) {
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("NopwInclVentilator", afgifteAanLucht);
						bool geslotenCircuit = false;
						// GeslotenCircuit becomes true as soon as one generator has both
						// KoeltorenCondensor and GeslotenCircuit set.
						foreach(OpwekkerKoeling opwekker in opwekking.Opwekkers)
							if (opwekker.KoeltorenCondensor && opwekker.GeslotenCircuit)
								geslotenCircuit = true;
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("GeslotenCircuit", geslotenCircuit);
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("ToerenRegOpwekkers", opwekking.ToerenRegeling);
                        XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("ToerenRegCircPompen", distributie.ToerenRegeling);
					}
                    XmlParser.Parser.MaakOuderActief();
                }
            XmlParser.Parser.MaakOuderActief();
			}
			if (FoutAfhandeling.Instantie.IsFataleFout())
				return false;
			return true;  // kan nog fout gezet zijn door schrijf informatie
		}
		/// <summary>
		/// Writes a readable summary of the input and returns true without consulting the error
		/// handler.
		/// </summary>
		public bool SchrijfTekstUitvoer(EnergieGebouwClass energieGebouw, StreamWriter writer, CultureInfo culture) {
			writer.WriteLine("Koelsyteem {0}",nummer);
			writer.WriteLine("  Afgiftesystemen");
			foreach (AfgifteSysteemKoeling systeem in afgifte.AfgifteSystemen) 
				systeem.SchrijfTekstUitvoer(writer, culture);

			writer.WriteLine("  Distributie");
			distributie.SchrijfTekstUitvoer(gebruik, writer, culture);

			writer.WriteLine("  Opwekking");
			// The level line appears only after HTkoelingTabel17p2 has set LT or HT.
			if (HTkoeling != KoelingType.nvt) {
				if (HTkoeling == KoelingType.HT)
					writer.WriteLine("    HT-koeling");
				else
					writer.WriteLine("    LT-koeling");
			}			
			writer.WriteLine("    Opwekkers");
			// Two passes list the preferent generators first and then the others, each pass
			// keeping list order.
			foreach (OpwekkerKoeling opwekker in opwekking.Opwekkers) {
				if (opwekker.Preferent)
					opwekker.SchrijfTekstUitvoer(writer, culture, opwekking);
				}
			foreach (OpwekkerKoeling opwekker in opwekking.Opwekkers) {
				if (!opwekker.Preferent)
					opwekker.SchrijfTekstUitvoer(writer, culture, opwekking);
				}

			writer.WriteLine("  Rekenzones");
			// Zones are picked here by NummerKoelSysteem alone, without the Epceis and Koeling
			// checks the calculation applies.
			foreach (Rekenzone rekenzone in energieGebouw.Rekenzones) {
				if (rekenzone.NummerKoelSysteem == nummer) {
					rekenzone.SchrijfSysteemTekstUitvoer(writer, culture);
				}
			}
			writer.WriteLine();
			return true;
		}
		public bool SchrijfResultatenTekstUitvoer(StreamWriter writer, CultureInfo culture) {
			
			// NEN 7120 totaal elektriciteit- en gasgebruik		
			string s = "";
			// Builds one fixed-width row: the number, blank padding, yearly demand, emission,
			// distribution, the renewable-adjusted demand and generation energy, each rounded to a
			// whole number.
			s += string.Format("  {0,3}",nummer.ToString("#0",culture));
			s += "               ";
			s += string.Format("  {0,9}",QCndsian.ToString("#0",culture));
			s += string.Format("  {0,9}",QCemsian.ToString("#0",culture));
			s += "  ";
			s += string.Format("  {0,9}",QCdissian.ToString("#0",culture));
			s += "         ";
			s += string.Format("  {0,9}",QCdisnrensian.ToString("#0",culture));
			s += string.Format("  {0,9}",ECsian.ToString("#0",culture));

			double rendemendAfgifte = 0;
			double rendemendDistributie = 0;
			double rendemendOpwekking = 0;
			// Each efficiency is computed only when its divisor exceeds 0.1 and the efficiency
			// before it was computed; otherwise it stays 0. Example: QCndsian 900 and QCemsian
			// 1000 give an emission efficiency of 0.900.
			if (QCemsian > 0.1) {
				rendemendAfgifte = QCndsian / QCemsian;
				rendemendAfgifte = Afronding.AfrondenVeelvoud(rendemendAfgifte, 0.001, 3);
				if (QCdissian > 0.1) {
					rendemendDistributie = QCemsian / QCdissian;
					rendemendDistributie = Afronding.AfrondenVeelvoud(rendemendDistributie, 0.001, 3);
					if (ECsian > 0.1) {
						rendemendOpwekking = QCdisnrensian / ECsian;
						rendemendOpwekking = Afronding.AfrondenVeelvoud(rendemendOpwekking, 0.001, 3);
					}
				}
			}
			s += string.Format("    {0,6}",rendemendAfgifte.ToString("#0.#00",culture));
			s += string.Format("    {0,6}",rendemendDistributie.ToString("#0.#00",culture));
			s += string.Format("   {0,6}",rendemendOpwekking.ToString("#0.#00",culture));
			writer.WriteLine(s);
			return true;
		}

		// werk subroutines __________
		public void BepaalGebruik(Gebouw gebouw) {
			// Takes the building type, and only for combinatie narrows it to what the zones served
			// by this system contain.
			gebruik = gebouw.Type;
			if (gebouw.Type == Gebouw.GebouwType.combinatie) { // bv. veel winkelgebouwen, maar ook appartementencomplexen, kantoren met bedrijfs-restaurant 
				bool woning = false;
				bool utiliteit = false;
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) { // gebouw stucksgewijs van NEN7120 door specifieke systemen en rekenzones heen gelopen
					if (rekenzone.Epceis == true &&
						rekenzone.NummerKoelSysteem > 0 && 
						rekenzone.NummerKoelSysteem == nummer) { // gebouw wordt behandeld
						foreach (GebruiksFunctie gebruiksfunctie in rekenzone.GebruiksFuncties) {
							// woon or nlogies marks housing; any other type except overig and
							// industrie marks utility; overig and industrie mark neither.
							if (gebruiksfunctie.Type==GebruiksFunctie.GebruiksfunctieType.woon||
								gebruiksfunctie.Type==GebruiksFunctie.GebruiksfunctieType.nlogies) // bij een blok appartementen zijn er niet 2 verschillende gebruiksfuncties
								woning = true;
							else if (gebruiksfunctie.Type!=GebruiksFunctie.GebruiksfunctieType.overig &&
								gebruiksfunctie.Type!=GebruiksFunctie.GebruiksfunctieType.industrie) // of een gebouw bestaat gedeeltelijk uit een bedrijfsrestaurant of een garage
								utiliteit = true;
						}
					}
				}
				// If neither was found, gebruik stays combinatie. Example: served zones with only
				// woon functions give woning, and woon plus a utility function keeps combinatie.
				if (woning && utiliteit)
					gebruik = Gebouw.GebouwType.combinatie;
				else if (woning)
					gebruik = Gebouw.GebouwType.woning;
				else if (utiliteit)
					gebruik = Gebouw.GebouwType.utiliteit;
			}
		}
		/// <summary>
		/// Returns the type of the emission system with this number, or singlesplit when none
		/// matches; if several share the number, the last one in the list wins.
		/// </summary>
		public AfgifteSysteemKoeling.AfgifteKoelSysteem GeefAfgifteSysteem(int afgifteSysteemNummer) {
			AfgifteSysteemKoeling.AfgifteKoelSysteem systeem = AfgifteSysteemKoeling.AfgifteKoelSysteem.singlesplit;
			foreach (AfgifteSysteemKoeling afgifteSysteem in afgifte.AfgifteSystemen) {
				if (afgifteSysteem.Nummer == afgifteSysteemNummer)
					systeem = afgifteSysteem.AfgifteSysteem;
			}
			return systeem;
		}
		/// <summary>
		/// Returns water when the matching system's type is in either case group, and nvt
		/// otherwise, including when no number matches. As a side effect it raises the distribution
		/// transport: nvt becomes water and lucht becomes waterenlucht, while water and
		/// waterenlucht stay as they are.
		/// </summary>
		public Rekenzone.Transport BepaalKoelTransport(int afgifteSysteemNummer) {
			Rekenzone.Transport transport = Rekenzone.Transport.nvt;
			foreach (AfgifteSysteemKoeling afgifteSysteem in afgifte.AfgifteSystemen) {
				if (afgifteSysteem.Nummer == afgifteSysteemNummer) {
					switch(afgifteSysteem.AfgifteSysteem) {
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.vloer:
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.betonkern:
							transport = Rekenzone.Transport.water;
							if (distributie.KoelTransport == Rekenzone.Transport.nvt)
								distributie.KoelTransport = Rekenzone.Transport.water;
							else if (distributie.KoelTransport == Rekenzone.Transport.lucht)	
								distributie.KoelTransport = Rekenzone.Transport.waterenlucht;
							break;
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.ventilatoreenheid:
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.multisplit:
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.inductie4p:
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.inductie2p:
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.inductie2pW:
						case AfgifteSysteemKoeling.AfgifteKoelSysteem.koelplafond:
							transport = Rekenzone.Transport.water;
							if (distributie.KoelTransport == Rekenzone.Transport.nvt)
								distributie.KoelTransport = Rekenzone.Transport.water;
							else if (distributie.KoelTransport == Rekenzone.Transport.lucht)	
								distributie.KoelTransport = Rekenzone.Transport.waterenlucht;
							break;
						}

				}
			}
			return transport;
		}
		/// <summary>
		/// Gives HT when every generator is dauwpunt or koudeopslag, or when every emission system
		/// is betonkern, vloer or koelplafond; otherwise LT. An empty list counts as all matching,
		/// so a system without generators comes out HT. The result is also stored in HTkoeling.
		/// </summary>
		public bool HTkoelingTabel17p2() { //return is waarde true of false, analoog met verwarming, ook vastgelegd in variabele HTkoeling
			// HT bestaat uit dauwpunt en koudeopslag. Overige grondkoelsystemen gelden ook als HT voor 17.2.
			bool HTopwek = true;
			foreach (OpwekkerKoeling opwekker in opwekking.Opwekkers) {
				if (opwekker.Type != OpwekkerKoeling.OpwekkerKoelingType.dauwpunt && 
					 opwekker.Type != OpwekkerKoeling.OpwekkerKoelingType.koudeopslag)
			        HTopwek = false;
			}
			// ook voor BK gelden sommige afgiftesystemen als HT voor 17.2.
			bool HTafgifte = true;
			foreach (AfgifteSysteemKoeling afgifteSysteem in afgifte.AfgifteSystemen) {
				if (afgifteSysteem.AfgifteSysteem != AfgifteSysteemKoeling.AfgifteKoelSysteem.betonkern && 
				    afgifteSysteem.AfgifteSysteem != AfgifteSysteemKoeling.AfgifteKoelSysteem.vloer && 
					afgifteSysteem.AfgifteSysteem != AfgifteSysteemKoeling.AfgifteKoelSysteem.koelplafond)
					HTafgifte = false;
			}
			
			HTkoeling = KoelingType.LT;
			if (HTopwek || HTafgifte)
                HTkoeling = KoelingType.HT;
			return (HTkoeling == KoelingType.HT);
		}
		/// <summary>
		/// For each month, sums over the zones with Epceis and Koeling that use this system:
		/// formula 17.7 on the zone's cooling demand and the emission efficiency, while adding the
		/// raw demand to QCndsian. Monthly sums go to QCemsi and their total to QCemsian; the flag
		/// is set after all twelve months.
		/// </summary>
		public void EnergiegebruikAfgifte(Gebouw gebouw) {
			// rekenprocedure 17.5.2
			QCndsian = 0;  // jaarlijkse behoefte koudevermogen
            QCemsian = 0;
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) {
				// formule 17.2 & 17.3, daar verschillen de te nemen afgifte rendementen per bestemmingsfunctie
                double QCemsimi = 0;
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
					if (rekenzone.Epceis == true && 
                        rekenzone.Koeling == true && 
                        rekenzone.NummerKoelSysteem == nummer) { // gebouw wordt behandeld
						// AfgifteRendement returns 1.0 and stamps that value on every emission
						// system as NCem.
						double ncem = AfgifteRendement();
						double QCzi = rekenzone.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
						double qcemsi = Formules.NEN7120.Formule17punt7(QCzi, ncem);
						QCemsimi += qcemsi;
						QCndsian += QCzi;
					}
				}
				SetKoudeAfgifte(rmaand, QCemsimi);
				QCemsian += QCemsimi;
			}
			afgifteBerekend = true;
		}
		double AfgifteRendement() {
			double rendement = 1.0;
			foreach (AfgifteSysteemKoeling systeem in afgifte.AfgifteSystemen) {
				systeem.NCem = rendement;
			}
			return rendement;
		}
		/// <summary>
		/// Only delegates: per month, months outer, each connected zone computes its own central
		/// air-handling cooling demand.
		/// </summary>
		public void BehoefteAHU(Gebouw gebouw, Klimaat klimaat) {
			// rekenprocedure NEN7120 par. 17.3, 17.4 en 17.5.3
			// berekening via welke warmteterugwinning wel/niet van toepassing is, wordt per rekenzone gedaan.
			// de koudevraag en koudeafgifte voor de CLI wordt in rekenzone behandeld met systeem nr
			for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
					if (rekenzone.Epceis == true && 
                        rekenzone.Koeling == true && 
                        rekenzone.NummerKoelSysteem == nummer) { // gebouw wordt behandeld
						rekenzone.BehoefteCentraleLuchtbehandelingKoeling(rmaand,gebouw, klimaat);
					}
				}
			}		
		}
		/// <summary>
		/// Same loop as BehoefteAHU; each connected zone stores its air-handling cooling energy,
		/// which EnergiegebruikDistributie reads back.
		/// </summary>
		public void EnergiegebruikAHU(Gebouw gebouw, Klimaat klimaat) { // berekening E_LBK, dus de koudevraag van de luchtbehandelingsinstallatie
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
					if (rekenzone.Epceis == true && 
                        rekenzone.Koeling == true && 
                        rekenzone.NummerKoelSysteem == nummer) { // gebouw wordt behandeld
						rekenzone.EnergiegebruikCentraleLuchtbehandelingKoeling(rmaand, gebouw, klimaat);
					}
				}
			}
		}
		/// <summary>
		/// Reads QCemsi through GetKoudeAfgifte, so EnergiegebruikAfgifte must have run, and reads
		/// the zones' air-handling energy stored by EnergiegebruikAHU. Per month, formula 17.6
		/// combines emission, air-handling load and latent load with the three distribution
		/// efficiencies.
		/// </summary>
		public void EnergiegebruikDistributie(Gebouw gebouw, Klimaat klimaat) {
			// rekenprocedure 17.5.3
			QCdissian = 0;
			QCAHUsian = 0;

            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
				// The efficiencies are recomputed every month although none of their inputs
				// depends on the month; DistributieRendement also stores its value on distributie.
				double ncdis = DistributieRendement(gebouw);
				double ncdisdt = DistributieRendementOpAfstand();
				double ncdisext = ExternDistributieRendement();
                double QCemsi = GetKoudeAfgifte(rmaand);
                double weffQCAHUsi = 0;
                double weffQCAHUsii = 0;
				
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
					// Only zones whose ventilation has central air handling for cooling add to the
					// air-handling and latent loads; the other zones still count through QCemsi.
					if (rekenzone.Epceis == true &&
                        rekenzone.Koeling == true &&
                        rekenzone.NummerKoelSysteem == nummer &&
                        rekenzone.Ventilatiesysteem.CentraleLuchtbehandeling(Rekenzone.RekenzoneBehoefte.koude)) {
							weffQCAHUsi += rekenzone.Resultaten.GetEnergieCentraleLuchtbehandeling(rmaand,Rekenzone.RekenzoneBehoefte.koude);
                            // Called per zone and month; besides returning the level it overwrites
                            // HTkoeling.
                            bool HTlbk = HTkoelingTabel17p2();
                            double A1 = TabellenNEN7120.Tabel17punt2(rekenzone.KlimatiseringsSysteemnr, HTlbk);			
						    double Qzi = rekenzone.Resultaten.GetWarmteKoudebehoefteMaand(rmaand, Rekenzone.RekenzoneBehoefte.koude);
							double QAHUlatsi = Formules.NEN7120.Formule17punt13(A1,Qzi);
							// The latent load from formula 17.13 is also stored back on the zone
							// for this month.
							rekenzone.Resultaten.SetBehoefteCentraleLuchtbehandelingLatent(rmaand, QAHUlatsi);
							weffQCAHUsii += QAHUlatsi;
						}
					}
				double QCdissimi = Formules.NEN7120.Formule17punt6(QCemsi, weffQCAHUsi, ncdis, weffQCAHUsii, ncdisext, ncdisdt);
				SetKoudeDistributie(rmaand, QCdissimi);
				QCdissian += QCdissimi;
				// QCAHUsian collects the yearly air-handling energy that SchrijfResultaten writes
				// as EnergieLBK.
				QCAHUsian += weffQCAHUsi;
			}
			distributieBerekend = true;
		}		
		/// <summary>
		/// For utiliteit or combinatie, the largest table 14.5 control band among the connected
		/// zones goes through formula 14.11 and is rounded to two decimals; other uses start from
		/// 1. With no connected zone, a band of 0 is passed. The base is then combined in formula
		/// 17.8 with the external and remote factors, both fixed at 1.
		/// </summary>
		double DistributieRendement(Gebouw gebouw) {
			// tabel 17.4 en formule daaronder
			double ncdis= 0;
			if (gebruik == Gebouw.GebouwType.utiliteit || gebruik == Gebouw.GebouwType.combinatie) {
				// voor gebouwen met alleen bestemmingsfuncties woonfunctie en industrie wordt deze niet gebruikt.
				ncdis = 1;
				// de rekenzone met de hoogste regelbandbreedte die aangesloten is, wordt gebruikt voor het totale koelsysteem
				double regelbandmax = 0;
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
					if (rekenzone.Epceis == true && 
                        rekenzone.Koeling == true && 
                        rekenzone.NummerKoelSysteem == nummer) { // rekenzone wordt behandeld
						double regelband = TabellenNEN7120.Tabel14punt5(rekenzone, Rekenzone.RekenzoneBehoefte.koude);
						if (regelband > regelbandmax)
							regelbandmax = regelband;
					}
				}
				ncdis = Formules.NEN7120.Formule14punt11(regelbandmax);
				ncdis = Afronding.Afronden(ncdis,2);
			}
			else
				ncdis = 1;
			double N1 = ExternDistributieRendement();
			double N2 = DistributieRendementOpAfstand();

			ncdis = Formules.NEN7120.Formule17punt8(ncdis, N1, N2);

			distributie.NCdis = ncdis;
			return ncdis;
		}
		double DistributieRendementOpAfstand() {
			// formule 17.9, enkel van toepassing bij verwarming met gasgestookte LT-keteles
			double nr2 = 1;
			return nr2;
		}
		double ExternDistributieRendement() {
			// formule 17.10, enkel van toepassing bij verwarming met blokverwarming
			double N1 = 1;
			return N1;
		}			
		/// <summary>
		/// Passes each month's distribution result, with a renewable contribution of 0, to formula
		/// 17.5 and stores it. It needs EnergiegebruikDistributie first, since GetKoudeDistributie
		/// reports otherwise, and it keeps no yearly total.
		/// </summary>
		public void EnergiegebruikDuurzameOpwekking() {
			// rekenprocedure 17.5.4
            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
				double QCdissimi = GetKoudeDistributie(rmaand);
				double QCenrsi = 0;
				double QCdisnrensimi = Formules.NEN7120.Formule17punt5(QCdissimi, QCenrsi);
				SetDuurzameKoudeOpwekking(rmaand, QCdisnrensimi);
            }
			distributieDuurzaamBerekend = true;
		}
		/// <summary>
		/// Splits each month's demand over the generators: formula 17.4 with each generator's FCgen
		/// share and NCgen efficiency. Each generator stores its own monthly value, and the monthly
		/// sum goes to ECsi.
		/// </summary>
		public void EnergiegebruikOpwekking(Gebouw gebouw, Klimaat klimaat) {
			// rekenprocedure 17.5.5 deel 1, 
			QCdisnrensian = 0;

            for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
				double QCdisnrensimi = GetDuurzameKoudeOpwekking(rmaand);
				QCdisnrensian += QCdisnrensimi;
				double ECsimi = 0;
				foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
					double f = systeem.FCgen;
					double ncgen = systeem.NCgen;
					double ecsimi = Formules.NEN7120.Formule17punt4(QCdisnrensimi, f, ncgen);
					systeem.SetKoudeOpwekking(rmaand, ecsimi);
					ECsimi += ecsimi;
				}
				SetKoudeOpwekking(rmaand, ECsimi);
				ECsian += ECsimi;
			}
			opwekkingBerekend = true;
		}

		/// <summary>
		/// Sets every generator's efficiency. With more than one generator it then picks the
		/// preferent one and derives each share FCgen from thermal power; with zero or one
		/// generator the else branch applies. PCgensitot is rebuilt from 0 on every call.
		/// </summary>
		public void OpwekkingsRendementEnergiefractie(Gebouw gebouw)	{
			// rekenprocedure 17.5.5 deel 2, 17.6.1 deel 1, 17.6.2, 17.6.3 en deel 4
			// ten hulpe 17.6.1 deel 2 en deel 3 
			PCgensitot = 0;
			foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
				systeem.NCgen = 0;	
				systeem.NCgenZ = 0;	
				// A deviating efficiency goes through AfrondenVeelvoudNaarBeneden with step 0.025
				// and three decimals, is copied to NCgenZ, and the generator's own flag then
				// decides whether auxiliary energy is inside it.
				if (systeem.AfwijkendRendement) {
					systeem.NCgen = systeem.Rendement;
					systeem.NCgen = Afronding.AfrondenVeelvoudNaarBeneden(systeem.NCgen, 0.025, 3);
					systeem.NCgenZ = systeem.NCgen;
					systeem.HulpenergieInRendement = systeem.HulpenergieInAfwijkendRendement;
				}
				else if (systeem.Type == OpwekkerKoeling.OpwekkerKoelingType.externelevering) { // 14.10.1.3
					if (systeem.AfwijkendRendement)
						systeem.NCgen = systeem.Rendement;
					else
						systeem.NCgen = 1;
					systeem.HulpenergieInRendement = true; // invoer hulpenergie in alle gevallen bij externe bron negeren
				}
				else {
					// The flag handed to table 17.6 is false only when gebruik is utiliteit;
					// woning and combinatie pass true. NCgenZ stays 0 on this path.
					bool utiliteit = true;
					if (gebruik==Gebouw.GebouwType.utiliteit)
						utiliteit = false;
					systeem.NCgen = TabellenNEN7120.Tabel17punt6(gebouw.BestaandeBouw, systeem, utiliteit);
					if (systeem.Type == OpwekkerKoeling.OpwekkerKoelingType.split)
						systeem.HulpenergieInRendement = true; // bij split koeling is altijd diens hulpenergie in rendement verrekend
				}
			}
			// 17.6.3
			// voor rest berekening maakt het niet uit in welke volgorde
			if (opwekking.Opwekkers.Count() > 1) {
				// eerst de preferente opwekker aanwijzen
				bool preferent = false;
				OpwekkerKoeling pref = null;
				bool absorptie = false;
				OpwekkerKoeling abs = null;
				double rendemax = 0;
				OpwekkerKoeling rend = null;
				// One pass finds three things: the last generator marked preferent; the first
				// absorption machine, replaced by a preferent absorption machine if there is one;
				// and the first generator with the strictly highest NCgen.
				foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
					if (systeem.Preferent) {
						preferent = true;
						pref = systeem;
					}
					if (systeem.Type == OpwekkerKoeling.OpwekkerKoelingType.absorptie) {
						absorptie = true; // als er een absorptiemachine is moet die preferent leveren
						if (abs == null)
							abs = systeem; // default eerste absorptiemachine
						if (systeem.Preferent)
							abs = systeem;
					}
					if (systeem.NCgen > rendemax) {
						rendemax = systeem.NCgen;
						rend = systeem;
					}
				}
				// A user choice is kept, with a warning when it is not the chosen absorption
				// machine or, without absorption, not the generator with the highest efficiency.
				if (preferent) {
					if (absorptie) { 
						if (!ReferenceEquals(pref,abs))
							FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing, ((int)KoelSysteemFoutNummer.regelspreferent), 
								"Koeling: preferente opwekkers niet volgens de regels opgegeven"));
					}
					else {
						if (!ReferenceEquals(pref, rend))
							FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.waarschuwing, ((int)KoelSysteemFoutNummer.rendement), 
								"Koeling: de preferent opgegeven opwekker heeft niet het hoogste rendement"));
					}
				}
				else { 
					// Without a user choice, an absorption machine wins; otherwise the highest
					// NCgen wins, and ties keep the earlier generator.
					if (absorptie)
						pref = abs;
					else
						pref = rend; // opwekker met gegeven hoogste rendement
					// When there is no absorption machine and every NCgen is 0, the first generator
					// is taken.
					if (pref == null)
						pref = opwekking.Opwekkers.First();
					pref.Preferent = true;
				}
				double preferentFractie = 0;
				// Thermal power below 0.1 is a fatal error for any generator. preferentFractie
				// sums the power of every generator marked preferent. Example: preferent 40 and
				// another at 60 give 40 and a PCgensitot of 100, which formula 17.22 and table
				// 17.5 turn into the preferent share.
				foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
					double thermischVermogen = systeem.ThermischVermogenOpwekker();
                    if (systeem.Preferent) {
                        if (thermischVermogen < 0.1)
					        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)KoelSysteemFoutNummer.nominaalvermogen), 
						        "Koeling: nominaal vermogen preferente opwekker niet opgegeven"));
					    preferentFractie += thermischVermogen;
                    }
                    else {
                        if (thermischVermogen < 0.1)
					        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, ((int)KoelSysteemFoutNummer.nominaalvermogen), 
						        "Koeling: nominaal vermogen niet-preferente opwekker niet opgegeven"));
                    }
                    PCgensitot += thermischVermogen;
					systeem.PCgen = thermischVermogen;
				}
				double FCgenPref = Formules.NEN7120.Formule17punt22(preferentFractie, PCgensitot);
				double FCgenPref1 = TabellenNEN7120.Tabel17punt5(FCgenPref);

				// formule 17.20 alle opwekkers
				foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
					if (systeem.Preferent)
						systeem.FCgen = FCgenPref1;
					else {
						double PCgeni = systeem.PCgen;
						systeem.FCgen = Formules.NEN7120.Formule17punt18(FCgenPref1, PCgeni, PCgensitot, preferentFractie);
					}
				}
			}
			else {
				// A single generator is marked preferent with FCgen 1. If its thermal power is
				// below 0.1, TotaleNominaleVermogen is used instead, which reads the renewable
				// monthly results and so needs EnergiegebruikDuurzameOpwekking to have run.
				foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) { 
					// de-facto wordt formule 17.17 niet gebruikt via formule 17.19
					double pcgen = systeem.ThermischVermogenOpwekker();
					// bij max een opwekker gebruik van nominaal vermogen
					if (pcgen < 0.1)
						pcgen = TotaleNominaleVermogen(gebouw);
					PCgensitot += pcgen;	
					systeem.PCgen = pcgen;
					systeem.Preferent = true;
					systeem.FCgen = 1;
				}
			}
		}
		/// <summary>
		/// Computes monthly auxiliary energy for distribution and per generator unless
		/// WoningSplitsysteemEnOfKoudeopslag returns false. In that case the monthly arrays are not
		/// written, and only the primary-energy step runs on a yearly total of 0. It reads
		/// PCgensitot, PCgen, NCgenZ and HulpenergieInRendement.
		/// </summary>
		public void EnergiegebruikHulpEnergie(Gebouw gebouw, Klimaat klimaat) {

            WCPauxan = 0;
            WCauxan = 0;
            hulpEnergieGebruik = WoningSplitsysteemEnOfKoudeopslag(gebouw); //geen extra hulpenergie bij woningen met een split systeem en bij een koudeopslag koelsysteem
			if (hulpEnergieGebruik) {
				// rekenprocedure 17.7, 17.8 en 17.9
				afgifteAanLucht = false;
				bool opwTeKlein = false;
				double Ag = 0;
				// Ag is summed over the connected zones, which are matched here through
				// Koelsysteem.Nummer.
				foreach (Rekenzone rekenzone in gebouw.EnergieGebouw.Rekenzones) {
					if (rekenzone.Epceis == true &&
                        rekenzone.Koeling == true &&
                        rekenzone.Koelsysteem.Nummer == nummer) { // gebouw wordt behandeld
						Ag += rekenzone.Ag;
					}
				}
				// rekenprocedure 17.7
                for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
					double WCauxngensi = 0;
					double WCauxgensi = 0;
					double QCdisnrensi = GetDuurzameKoudeOpwekking(rmaand); 

					// Formula 17.27 relates the month's demand to the total thermal power, and the
					// result is compared with the month length from klimaat.
					double QCdisnrgensi = Formules.NEN7120.Formule17punt27(QCdisnrensi, PCgensitot);
					double driehonderdDagenInMinuten = klimaat.LengteMaand(rmaand);

					// The result is the same every month, because it depends only on the generator
					// types.
					afgifteAanLucht = KoudeAfgifteBinnenluchtLBK();
					
					if (!afgifteAanLucht) {

						double fs = TabellenNEN7120.Tabel17punt7(distributie.ToerenRegeling);
						double tint = 2;
						// A value above the month length is capped to it, and opwTeKlein keeps the
						// error to a single report per call.
						if (QCdisnrgensi > driehonderdDagenInMinuten) {
							// kap QCdisnrgensi af tot de lengte van de maand en geef melding dat er een groter systeem nodig is
							if (!opwTeKlein) {
								FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fout, ((int)KoelSysteemFoutNummer.geringvermogen), 
									"Koeling: te gering vermogen koelsysteem opgegeven, er moet een hoger vermogen worden opgegeven"));
								opwTeKlein = true;
							}
							QCdisnrgensi = driehonderdDagenInMinuten;
						}
						WCauxngensi = Formules.NEN7120.Formule17punt26(fs, tint, Ag, QCdisnrgensi);
					}
					SetHulpEnergieDistributie(rmaand,WCauxngensi);

					// begin rekenprocedure 17.8
					foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
						double wcauxgensi = 0;
						// The three reported values are zeroed first, so a generator whose
						// auxiliary energy is inside its efficiency reports 0 and adds 0.
						systeem.PCauxGene = 0;
						systeem.PCauxGenSpec = 0;
						systeem.PCauxGenSource = 0;
						if (!systeem.HulpenergieInRendement) {
							double pcauxgenspec = 0;
							// Only compressie and absorptie get a specific value from table 17.8,
							// based on cooling-tower condenser and closed circuit; every other
							// type uses 0.
							if (systeem.Type==OpwekkerKoeling.OpwekkerKoelingType.compressie || 
								systeem.Type==OpwekkerKoeling.OpwekkerKoelingType.absorptie ) 
								pcauxgenspec =TabellenNEN7120.Tabel17punt8(systeem.KoeltorenCondensor, systeem.GeslotenCircuit);  // tabel 17.8

							double PCgenei = systeem.PCgen;
							double PCauxgensi = Formules.NEN7120.Formule17punt30(PCgenei, systeem.NCgenZ);
							// A fixed 10 is used unless the electronics are already inside the
							// efficiency, in which case 0 is used.
							double pcauxgene = 10;
							if (systeem.ElektronicaInRendement)
								pcauxgene = 0;

							//toevoeging 12-2018 op basis van specificatie waardes uit tabel 17.8 en formules 17.30 
							//en 17.31 en ventilator invloed mits niet in rendement en niet absorptie bij LT lucht systemen
							if (opwekking.ToerenRegeling)
								wcauxgensi = Formules.NEN7120.Formule17punt28(pcauxgenspec, PCauxgensi, QCdisnrgensi, pcauxgene, driehonderdDagenInMinuten);
							else
								wcauxgensi = Formules.NEN7120.Formule17punt29(pcauxgenspec, PCauxgensi, pcauxgene, driehonderdDagenInMinuten);
							systeem.PCauxGene = pcauxgene;
							systeem.PCauxGenSpec = pcauxgenspec;
							systeem.PCauxGenSource = PCauxgensi;
						}
						systeem.SetHulpenergieOpwekking(rmaand,wcauxgensi);
						WCauxgensi+=wcauxgensi;
                    }
					SetHulpEnergieOpwekking(rmaand, WCauxgensi);
					// einde rekenprocedure 17.8
					double WCauxensi = WCauxngensi + WCauxgensi;
					SetHulpEnergie(rmaand, WCauxensi);
					WCauxan += WCauxensi;
				}
			}
			// The yearly electricity use is converted with the table 5.4 primary-energy factor for
			// delivered electricity.
			double fpan = TabellenNEN7120.Tabel5punt4(EnergieDrager.EnergiedragerBrandstof.elektriciteit, EnergieDrager.EnergieType.aangeleverd);
			WCPauxan = Formules.NEN7120.Formule5punt21b(WCauxan,fpan);
		}
		/// <summary>
		/// Returns false only for woning when every generator is koudeopslag or split, including a
		/// woning with no generators; every other use returns true.
		/// </summary>
		public bool WoningSplitsysteemEnOfKoudeopslag(Gebouw gebouw) {
			bool hulpenergie = true;
			if (gebruik==Gebouw.GebouwType.woning) {	
				hulpenergie = false;
				foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
					//bij een koudeopslag koelsysteem of split bij woningen zijn er geen extra hulpenergie- elektriciteitsvragers aanwezig maar achteraf gebruik van puur koelmiddel (als deze wordt ingezet)
					if (systeem.Type != OpwekkerKoeling.OpwekkerKoelingType.koudeopslag && 
						systeem.Type != OpwekkerKoeling.OpwekkerKoelingType.split) 
						hulpenergie = true;
				}
			}
			return hulpenergie;
		}
		/// <summary>
		/// True when every generator is split or dauwpunt, and also when there are none; a single
		/// other type makes it false.
		/// </summary>
		public bool KoudeAfgifteBinnenluchtLBK() {
			bool hulpenergienietnodig = true;
			foreach (OpwekkerKoeling systeem in opwekking.Opwekkers) {
				//bij een split afgiftesysteem is er geen extra hulpenergie benodigd (toevoeging 12-2018)
				if (systeem.Type != OpwekkerKoeling.OpwekkerKoelingType.split && 
					systeem.Type != OpwekkerKoeling.OpwekkerKoelingType.dauwpunt)
					hulpenergienietnodig = false;
			}
			return hulpenergienietnodig;
		}
		/// <summary>
		/// Sums the twelve monthly values from GetDuurzameKoudeOpwekking and passes the total to
		/// formula 17.20, with a peak-day load of 0.9 for woning and 1.8 for any other use.
		/// </summary>
		double TotaleNominaleVermogen(Gebouw gebouw) { 
			// uitwerking formule 17.20
			double PCgensi = 0;
			double QCdisnrensin = 0; // MBK - gesommeerd over 12 maanden
			for (Rekenzone.RekenzoneMaand rmaand = Rekenzone.RekenzoneMaand.januari; rmaand <= Rekenzone.RekenzoneMaand.december; rmaand++) { // per maand inclusief dus ook maand zonder data
				QCdisnrensin += GetDuurzameKoudeOpwekking(rmaand);
			}
			double piekdagbelasting = 0;
			if(gebruik==Gebouw.GebouwType.woning)
				piekdagbelasting = 0.9;
			else
				piekdagbelasting = 1.8;
			PCgensi = Formules.NEN7120.Formule17punt20(QCdisnrensin, piekdagbelasting);
			return PCgensi;
		}
		// query routines ____________
		public double GetJaarlijkseBehoefte() {
			return QCndsian;
		}
		/// <summary>
		/// Returns 0 for an index outside 0 to 11. A read before EnergiegebruikAfgifte adds a fatal
		/// internal error but still returns the stored value, so callers rely on the error handler
		/// to stop the run.
		/// </summary>
		public double GetKoudeAfgifte(Rekenzone.RekenzoneMaand rmaand) {
			double ce = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
				ce = QCemsi[i];
			if (!afgifteBerekend)
                FoutAfhandeling.Instantie.Fouten.Add( new FoutMelding (FoutMelding.FoutType.fataal, ((int)Gebouw.GebouwFoutNummer.berekening),
					"Interne fout: energie afgifte koelsysteem is nog niet berekend maar wordt wel gebruikt"));
			return ce;
		}
		public double GetJaarlijkseKoudeAfgifte() {
			return QCemsian;
		}
		/// <summary>
		/// Same guard as GetKoudeAfgifte, tied to EnergiegebruikDistributie.
		/// </summary>
		public double GetKoudeDistributie(Rekenzone.RekenzoneMaand rmaand) {
			double cd = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
				cd = QCdissi[i];
			if (!distributieBerekend)
                FoutAfhandeling.Instantie.Fouten.Add( new FoutMelding (FoutMelding.FoutType.fataal, ((int)Gebouw.GebouwFoutNummer.berekening),
					"Interne fout: energie distributie koelsysteem is nog niet berekend maar wordt wel gebruikt"));
			return cd;
		}
		public double GetJaarlijkseKoudeLBK() {
			return QCAHUsian;
		}
		public double GetJaarlijkseKoudeDistributie() {
			return QCdissian;
		}
		/// <summary>
		/// Same guard, tied to EnergiegebruikDuurzameOpwekking; TotaleNominaleVermogen and the
		/// auxiliary step depend on it.
		/// </summary>
		public double GetDuurzameKoudeOpwekking(Rekenzone.RekenzoneMaand rmaand) {
			double cg = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
			cg = QCdisnrensi[i];
			if (!distributieDuurzaamBerekend)
                FoutAfhandeling.Instantie.Fouten.Add( new FoutMelding (FoutMelding.FoutType.fataal, ((int)Gebouw.GebouwFoutNummer.berekening),
					"Interne fout: energie duurzame distributie koelsysteem is nog niet berekend maar wordt wel gebruikt"));
			return cg;
		}
		public double GetJaarlijkseDuurzameEnergie() {
			return QCrensian;
		}
		public double GetJaarlijkseDuurzameKoudeOpwekking() {
			return QCdisnrensian;
		}
		/// <summary>
		/// Same guard, tied to EnergiegebruikOpwekking.
		/// </summary>
		public double GetKoudeOpwekking(Rekenzone.RekenzoneMaand rmaand) {
			double cg = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
				cg = ECsi[i];
			if (!opwekkingBerekend)
                FoutAfhandeling.Instantie.Fouten.Add( new FoutMelding (FoutMelding.FoutType.fataal, ((int)Gebouw.GebouwFoutNummer.berekening),
					"Interne fout: energie opwekking koelsysteem is nog niet berekend maar wordt wel gebruikt"));
			return cg;
		}
		public double GetJaarlijkseKoudeOpwekking() {
			return ECsian;
		}
		/// <summary>
		/// Unlike the getters above, the three auxiliary-energy getters check no step flag.
		/// </summary>
		public double GetHulpEnergieDistributie(Rekenzone.RekenzoneMaand rmaand) {
			double h = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
                h = WCauxngen[i];

			return h;
		}
		public double GetHulpEnergieOpwekking(Rekenzone.RekenzoneMaand rmaand) {
			double h = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
                h = WCauxgen[i];

			return h;
		}
		public double GetHulpEnergie(Rekenzone.RekenzoneMaand rmaand) {
			double h = 0;
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
				h = WCaux[i];
			return h;
		}
		public double GetJaarlijkseHulpEnergie() {
			return WCauxan;
		}
		public double GetJaarlijksePrimaireHulpEnergie() {
			return WCPauxan;
		}
		public double GetJaarlijksePrimaireEnergie() {
			return ECPan;
		}
		// set routines ____________
		// maandwaardes zijn geindexeerd 0:januari 11:december
		public void SetKoudeAfgifte(Rekenzone.RekenzoneMaand rmaand, double QCemsimi) {
			int i = (int)rmaand;
            if (i >= 0 && i < 12) {
				QCemsi[i] = QCemsimi;
			}
		}
		public void SetKoudeDistributie(Rekenzone.RekenzoneMaand rmaand, double QCdissimi) {
			int i = (int)rmaand;
            if (i >= 0 && i < 12) {
				QCdissi[i] = QCdissimi;
			}
		}
		public void SetDuurzameKoudeOpwekking(Rekenzone.RekenzoneMaand rmaand, double QCdisnrensimi) {
			int i = (int)rmaand;
            if (i >= 0 && i < 12) {
				QCdisnrensi[i] = QCdisnrensimi;
			}
		}
		public void SetKoudeOpwekking(Rekenzone.RekenzoneMaand rmaand, double ECsimi) {
			int i = (int)rmaand;
            if (i >= 0 && i < 12) {
				ECsi[i] = ECsimi;
			}
		}
		public void SetHulpEnergieDistributie(Rekenzone.RekenzoneMaand rmaand, double WCauxngenmi) {
			int i = (int)rmaand;
			if (i >= 0 && i < 12) {
				WCauxngen[i] = WCauxngenmi;
			}
		}
		public void SetHulpEnergieOpwekking(Rekenzone.RekenzoneMaand rmaand, double WCauxgenmi) {
			int i = (int)rmaand;
			if (i >= 0 && i < 12) {
				WCauxgen[i] = WCauxgenmi;
			}
		}
		public void SetHulpEnergie(Rekenzone.RekenzoneMaand rmaand, double WCauxmi) {
			int i = (int)rmaand;
            if (i >= 0 && i < 12)
				WCaux[i] = WCauxmi;
		}
		/// <summary>
		/// ECPan is only ever assigned here, from outside the class.
		/// </summary>
		public void SetJaarlijksePrimaireEnergie(double ECPsian) {
			ECPan = ECPsian;
		}
		public int Nummer {
			get { return nummer; }
		}
		public AfgifteKoeling Afgifte {
			get { return afgifte; }
		}
		public DistributieKoeling Distributie {
			get { return distributie; }
		}
		public OpwekkingKoeling Opwekking {
			get { return opwekking; }
		}
		/// <summary>
		/// Holds utiliteit until BepaalGebruik has run.
		/// </summary>
		public Gebouw.GebouwType Gebruik {
			get { return gebruik; }
		}
	}
}
