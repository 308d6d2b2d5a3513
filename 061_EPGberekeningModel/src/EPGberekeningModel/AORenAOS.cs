/*
 * Models a space next to the heated building. It is either a sunspace (AOS) or an unheated room
 * (AOR), and it validates, serialises to XML and prints its inherited building parts and thermal
 * bridges. Only the AOS variant computes solar gains: per month it takes its outside windows,
 * derives an effective collector area, glass-weighted shading and solar factors and a mean
 * incident radiation, and feeds them through NEN 7120 formulas 11.8 to 11.11. Monthly heat already
 * attributed to the calculation zone is kept in PhisolwH. SommeerWarmtewinstNaarRekenzone must
 * therefore add a month's amounts before WarmtewinstOpvallendeZonnestralingSerre reads them back.
 * Reading and writing go through the shared IxvoNex parser cursor, and failure is judged by the
 * FoutAfhandeling singleton.
 */
using System;
using System.Linq;

namespace EPGberekeningModel
{
    class AORenAOS : Gebouwdeel
    {
        public class EigenschapNamen
        {
            /// <summary>
            /// XML child name used for the space number both when reading and when writing.
            /// </summary>
            public const string Nummer = "Number";
        }

        /// <summary>
        /// Only when this is true does SchrijfTekstUitvoer print anything; it is set from outside
        /// through InProject.
        /// </summary>
        private bool inProject;
        /// <summary>
        /// Per-month solar heat attributed to the calculation zone, indexed by the integer value of
        /// Rekenzone.RekenzoneMaand; filled by SommeerWarmtewinstNaarRekenzone and read by
        /// GetZonnewarmteRekenzone.
        /// </summary>
        private double[] PhisolwH;

        /// <summary>
        /// The number starts at 0, which Controle rejects, so a number must be read from XML before
        /// validation can pass.
        /// </summary>
        public AORenAOS(GebouwdeelType AOtype)
            : base()
        {
            nummer = 0;
            inProject = false;
            Type = AOtype;
            PhisolwH = new double[13];
            // Zeroes every slot from januari up to one past december; the monthly accumulators
            // only ever add, so they depend on this starting value.
            for (int i = (int)Rekenzone.RekenzoneMaand.januari; i <= ((int)Rekenzone.RekenzoneMaand.december + 1); i++)
            {
                PhisolwH[i] = 0;
            }
        }

        public bool LeesXml()
        {
            // The Number child is optional here; when it is absent, nummer stays 0 and the problem
            // only shows up later in Controle.
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                nummer = IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            // Reading records no error of its own; the result reflects whatever fatal error the
            // shared handler holds at this point.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the number, then every building part and thermal bridge, so all problems are
        /// collected before the single fatal-error check decides the result.
        /// </summary>
        public bool Controle(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren)
        {
            // Zero and negative numbers are both rejected; the message and code differ per kind,
            // 800 for AOS and 750 for AOR, taken from the enums at the end of the class.
            if (nummer <= 0)
            {
                if (Type == GebouwdeelType.AOS)
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(
                            Fouten.FoutMelding.FoutType.fataal,
                            (int)AOSFoutNummer.nummer,
                            "Aangrenzend overwarmde serre AOS: nummer niet goed opgegeven"
                        ));
                }
                else
                {
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                        new Fouten.FoutMelding(
                            Fouten.FoutMelding.FoutType.fataal,
                            (int)AORFoutNummer.nummer,
                            "Aangrenzend overwarmde ruimte AOR: nummer niet goed opgegeven"
                        ));
                }
            }

            // Parts are still checked after a bad number so their messages land in the same run.
            foreach (Bouwdeel bd in lijstBouwdelen)
            {
                bd.Controle(beschaduwingsreductieFactoren);
            }

            foreach (ThermischeBrug tb in lijstBruggen)
            {
                tb.Controle();
            }
            // The outcome comes from the shared handler rather than a local flag, so any fatal
            // error present there now yields false.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfXml()
        {
            // Every type other than AOS is written as UnheatedSpace.
            string Naam = "UnheatedSpace";
            if (Type == GebouwdeelType.AOS)
            {
                Naam = "SunSpace";
            }
            // MaakOuderActief runs only inside the branch, pairing it with the element
            // SchrijfElement opened so the cursor returns to the caller's level.
            if (IxvoNex.XmlParser.Parser.SchrijfElement(Naam))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);

                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the same identifying element as SchrijfXml plus an empty Results child; the inner
        /// and outer MaakOuderActief calls each close one level.
        /// </summary>
        public bool SchrijfResultaten()
        {
            string Naam = "UnheatedSpace";
            if (Type == GebouwdeelType.AOS)
            {
                Naam = "SunSpace";
            }
            if (IxvoNex.XmlParser.Parser.SchrijfElement(Naam))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
                if (IxvoNex.XmlParser.Parser.SchrijfElement("Results"))
                {
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }

                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture,
            Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren, bool psiwaardenForfaitair)
        {
            // A space not marked as part of the project writes nothing, yet the method still
            // returns true.
            if (inProject)
            {
                if (Type == GebouwdeelType.AOS)
                {
                    writer.WriteLine("  AOS {0}", nummer);
                }
                else
                {
                    writer.WriteLine("  AOR {0}", nummer);
                }
                writer.WriteLine();
                // Header and unit lines for the building part table; each Bouwdeel writes its own
                // row beneath them.
                writer.WriteLine("    Num Omschrijving              Type        Keerzijde     Opp Orien  Con    Uwrd   Glas    ggl  Fsh;H Fsh;C");
                writer.WriteLine("                                                             m2  gr    num  W/m2.K     m2");
                writer.WriteLine("    -----------------------------------------------------------------------------------------------------------");

                foreach (Bouwdeel bd in lijstBouwdelen)
                { 
                    bd.SchrijfTekstUitvoer(writer, culture, beschaduwingsreductieFactoren);
                }

                writer.WriteLine();
                // With flat-rate psi values the thermal bridge table is left out entirely;
                // otherwise an empty list prints geen under the headers.
                if (!psiwaardenForfaitair)
                {
                    writer.WriteLine("    Thermische bruggen:");
                    writer.WriteLine("    Type                      Lengte       Psi             P     Psi;e    Psi;gr        Eps");
                    writer.WriteLine("                                 [m]    [W/mK]           [m]    [W/mK]    [W/mK]     [m2/m]");
                    writer.WriteLine("    ---------------------------------------------------------------------------------------");
                    if (lijstBruggen.Count() > 0)
                    {
                        foreach (ThermischeBrug tb in lijstBruggen)
                        {
                            tb.SchrijfTekstUitvoer(writer, culture);
                        }
                    }
                    else
                    {
                        writer.WriteLine("    geen");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the monthly solar gain in Wh for the zone behind bdrekenzone, and always 0 for
        /// an AOR. It takes the collector area AC, the glass-weighted heating shading factor and
        /// the radiation Eg on the chosen orientation, computes PhiG by formula 11.10, combines it
        /// with the zone's summed gain by 11.9 and scales by the month length by 11.8.
        /// </summary>
        public double WarmtewinstOpvallendeZonnestralingSerre(Rekenzone.RekenzoneMaand rmaand, Bouwdeel bdrekenzone, Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren, Klimaat klimaat)
        {
            double Phisolw = 0;
            if (Type == GebouwdeelType.AOS)
            {
                double AC = EffectieveCollectorOppervlakte();
                double BRF = GemiddeldeBeschaduwingsreductiefactorAOS(beschaduwingsreductieFactoren, Rekenzone.RekenzoneBehoefte.warmte);
                double Eg = GemiddeldeOpvallendeZonnestraling(rmaand, bdrekenzone, klimaat);
                double PhiG = Formules.NEN7120.Formule11punt10(BRF, AC, Eg); // [W]
                // Reads the accumulator filled by SommeerWarmtewinstNaarRekenzone; if nothing has
                // been summed for this month, 0 enters formula 11.9.
                double Phig = GetZonnewarmteRekenzone(rmaand); // [W]
                double PhiG_s = Formules.NEN7120.Formule11punt9(PhiG, Phig); // [W]
                double L = klimaat.LengteMaand(rmaand);
                Phisolw = Formules.NEN7120.Formule11punt8(PhiG_s, L);  // [Wh]
            }
            return Phisolw;
        }

        /// <summary>
        /// Adds to rather than replaces the month's total, so repeated calls for one month
        /// accumulate; AOR spaces and months outside januari to december are ignored.
        /// </summary>
        public void SommeerWarmtewinstNaarRekenzone(Rekenzone.RekenzoneMaand rmaand, double Phisolw)
        {
            if (Type == GebouwdeelType.AOS)
            {
                int i = (int)rmaand;
                if ((i >= (int)Rekenzone.RekenzoneMaand.januari) && (i < ((int)Rekenzone.RekenzoneMaand.december + 1)))
                {
                    PhisolwH[i] += Phisolw;
                }
            }
        }

        /// <summary>
        /// Combines the fixed frame fraction with the summed AT of outside windows through formula
        /// 11.11; an AOR gets 0.
        /// </summary>
        private double EffectieveCollectorOppervlakte()
        {
            double AC = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                double FK = KozijnFractie();
                double AS = TotaleGeprojecteerdeOppervlakteDaglichtopening();
                AC = Formules.NEN7120.Formule11punt11(FK, AS);
            }

            return AC;
        }

        /// <summary>
        /// The frame fraction is the same constant 0.25 for every sunspace, whatever its windows.
        /// </summary>
        private double KozijnFractie()
        {
            double FK = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                // waarden FK: Table 2-2; uit EPA maandmethode
                FK = 0.25;
            }

            return FK;
        }

        /// <summary>
        /// Example: outside windows with 6 m2 glass and non-floor parts totalling 20 m2 give 0.3;
        /// the result is then clamped to 0..1 and passed to AfrondenVeelvoudNaarBeneden with step
        /// 0.2.
        /// </summary>
        public double AandeelTransparanteOppervlakte(Bouwdeel bdrekenzone)
        {
            // aandeel transparante oppervlakte is het aandeel van het glasoppervlak, 
            // gedeeld door het totale oppervlak minus de vloer precies aan de buitenkant; 
            // belangrijk is om eigen vloer van de
            // serre uit te sluiten!
            double res = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                double glasoppervlakte = 0.0;
                double oppervlakte = 0.0;
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    // The part whose Nummer matches bdrekenzone is left out of both the glass sum
                    // and the area sum.
                    if (bd.Nummer != bdrekenzone.Nummer)
                    {
                        if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) &&
                            (bd.Type == Constructie.ConstructieType.raam))
                        {
                            glasoppervlakte += bd.GlasOppervlakte;
                        }
                        // Floors are excluded from the area sum, while outside windows add to the
                        // glass sum whatever their situation.
                        if (bd.Situatie != Bouwdeel.BouwdeelSituatie.vloer)
                        {
                            if (bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten)
                            {
                                oppervlakte += bd.AT;
                            }
                            else
                            {
                                oppervlakte += bd.AT;
                            }
                        }
                    }
                }
                // With 0.1 m2 of area or less the share stays 0, avoiding a division by a
                // near-zero total.
                if (oppervlakte > 0.1)
                {
                    res = glasoppervlakte / oppervlakte;
                }
            }
            // Clamping keeps the share within 0..1 before rounding.
            if (res < 0.0)
            {
                res = 0.0;
            }
            if (res > 1.0)
            {
                res = 1.0;
            }
            res = Afronding.AfrondenVeelvoudNaarBeneden(res, 0.2, 1);

            return res;
        }

        /// <summary>
        /// Returns the glass-area-weighted mean solar factor of the outside windows. Example: 2 m2
        /// at 0.6 and 3 m2 at 0.4 give (1.2 + 1.2) / 5 = 0.48. With 0.1 m2 of such glass or less,
        /// or for an AOR, the result is 0.
        /// </summary>
        public double GemiddeldeZontoetredingsfactorAOS()
        {
            double zontoetredingsfactor = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                double somzontoetredingsfactor = 0.0;
                double somoppbg = 0.0;
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) &&
                        (bd.Type == Constructie.ConstructieType.raam))
                    {
                        double zf = bd.ZontoetredingsFactorDaglichtopening();
                        somzontoetredingsfactor += zf * bd.GlasOppervlakte;
                        somoppbg += bd.GlasOppervlakte;
                    }
                }
                if (somoppbg > 0.1)
                {
                    zontoetredingsfactor = somzontoetredingsfactor / somoppbg;
                }
            }

            return zontoetredingsfactor;
        }

        /// <summary>
        /// Uses the same glass-area weighting, applied to each outside window's shading reduction
        /// factor for the given demand. The result is 0 with 0.1 m2 of such glass or less, or for
        /// an AOR.
        /// </summary>
        public double GemiddeldeBeschaduwingsreductiefactorAOS(Gebouw.OpgaveBeschaduwing beschaduwingsreductieFactoren, Rekenzone.RekenzoneBehoefte behoefte)
        {
            double BRF = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                double somBRF = 0.0;
                double somoppbg = 0.0;
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) &&
                        (bd.Type == Constructie.ConstructieType.raam))
                    {
                        double g_zw_n = bd.BeschaduwingsReductieFactor(beschaduwingsreductieFactoren, behoefte);
                        somBRF += g_zw_n * bd.GlasOppervlakte;
                        somoppbg += bd.GlasOppervlakte;
                    }
                }
                if (somoppbg > 0.1)
                {
                    BRF = somBRF / somoppbg;
                }
            }

            return BRF;
        }

        /// <summary>
        /// Sums AT of outside windows, not GlasOppervlakte as the weighted averages do.
        /// </summary>
        private double TotaleGeprojecteerdeOppervlakteDaglichtopening()
        {
            double oppcontrole = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) &&
                        (bd.Type == Constructie.ConstructieType.raam))
                    {
                        oppcontrole += bd.AT;
                    }
                }
            }

            return oppcontrole;
        }

        /// <summary>
        /// Picks the orientation and tilt for the radiation lookup. It counts distinct
        /// orientation/tilt combinations of outside windows in a, keeping only the first two. One
        /// combination is used as is and two are averaged. None, or more than two, fall back to the
        /// orientation and tilt of bdrekenzone.
        /// </summary>
        private double GemiddeldeOpvallendeZonnestraling(Rekenzone.RekenzoneMaand rmaand, Bouwdeel bdrekenzone, Klimaat klimaat)
        {
            double Eg = 0.0;
            if (Type == GebouwdeelType.AOS)
            {
                int a = 0;
                // -1 marks a slot not yet filled.
                double ori_a = -1.0;
                double ori_b = -1.0;
                double helling_a = -1.0;
                double helling_b = -1.0;
                foreach (Bouwdeel bd in lijstBouwdelen)
                {
                    if ((bd.Keerzijde == Bouwdeel.BouwdeelKeerzijde.buiten) &&
                        (bd.Type == Constructie.ConstructieType.raam))
                    {
                        if (ori_a < 0.0)
                        {
                            ori_a = bd.Orientatie;
                            helling_a = bd.Helling;
                            a++;
                        }
                        else
                        {
                            // A window that differs from the first combination in orientation or
                            // in tilt alone counts as new.
                            if ((!Afronding.WaardeGelijk(bd.Orientatie, ori_a)) ||
                                (!Afronding.WaardeGelijk(bd.Helling, helling_a)))
                            {
                                if (ori_b < 0.0)
                                {
                                    ori_b = bd.Orientatie;
                                    helling_b = bd.Helling;
                                    a++;
                                }
                                else
                                {
                                    // Every later window matching neither stored combination
                                    // increments a, so a above 2 only signals more than two
                                    // combinations, not how many.
                                    if ((!Afronding.WaardeGelijk(bd.Orientatie, ori_b)) ||
                                        (!Afronding.WaardeGelijk(bd.Helling, helling_b)))
                                    {
                                        a++;
                                    }
                                }
                            }
                        }
                    }
                }
                double ori = bdrekenzone.Orientatie;
                double helling = bdrekenzone.Helling;
                // Example: windows at 90 and 180 degrees, both with tilt 90, give a = 2 and a
                // lookup at orientation 135, tilt 90.
                if (a <= 2)
                {
                    ori = bdrekenzone.Orientatie;
                    helling = bdrekenzone.Helling;
                    if (a == 1)
                    {
                        ori = ori_a;
                        helling = helling_a;
                    }
                    else if (a == 2)
                    {
                        double sum_ori = ori_a + ori_b;
                        ori = sum_ori / 2.0;
                        double sum_helling = helling_a + helling_b;
                        helling = sum_helling / 2.0;
                    }
                }
                Eg = klimaat.MaandGemiddeldeZonnestraling(rmaand, helling, ori);
            }

            return Eg;
        }

        /// <summary>
        /// A month outside januari to december returns 0 instead of indexing the array.
        /// </summary>
        private double GetZonnewarmteRekenzone(Rekenzone.RekenzoneMaand rmaand)
        {
            double PhisolwRekenzone = 0.0;
            int i = (int)rmaand;
            if ((i >= (int)Rekenzone.RekenzoneMaand.januari) && (i < ((int)Rekenzone.RekenzoneMaand.december + 1)))
            {
                PhisolwRekenzone = PhisolwH[i];
            }
            return PhisolwRekenzone;
        }

        /// <summary>
        /// Decides whether SchrijfTekstUitvoer writes this space.
        /// </summary>
        public bool InProject
        {
            get { return inProject; }
            set { inProject = value; }
        }

        /// <summary>
        /// Error codes used by Controle; separate values tell a sunspace error from an unheated
        /// room error.
        /// </summary>
        public enum AOSFoutNummer
        {
            nummer = 800
        }
        public enum AORFoutNummer
        {
            nummer = 750
        }
    }
}
