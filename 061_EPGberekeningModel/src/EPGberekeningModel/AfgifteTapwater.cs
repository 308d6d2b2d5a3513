/*
 * Holds the hot tap water delivery inputs for a woning, utiliteit or combinatie building and moves
 * them between the XML input, a check step, several output formats and the per-room efficiencies
 * set from outside. LeesXml fills the fields from the active XML element. It picks which child
 * elements to read from the building type and from the methode and toepassing values read just
 * before. Controle then range-checks the enum values, which arrive as unchecked integer casts, and
 * sets negative numbers to zero. SchrijfXml writes the same conditional tree back, while
 * SchrijfResultaten, SchrijfInvoerGeneriekeXML and SchrijfTekstUitvoer report the inputs together
 * with efficiency fields and TapwaterSysteem totals. These methods all ask the shared
 * FoutAfhandeling instance for fatal errors, so a fatal error registered earlier anywhere also
 * makes them return false.
 */
using System;
using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// Gegevens voor afgifte tapwater
    /// </summary>
    class AfgifteTapwater
    {
        /// <summary>
        /// Namen van eigenschappen in xml
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// Element names used by LeesXml and SchrijfXml alike, so every input element
            /// SchrijfXml writes is looked for by LeesXml under the same tag.
            /// </summary>
            public const string TapwaterAfgifte = "TapwaterAfgifte";

            public const string Methode = "MethodeRendement";

            public const string Toepassing = "ToepassingWoning";

            public const string Middellijn = "MiddellijnUittapLeiding";

            public const string LengteUittapAanrecht = "LengteUittapleidingAanrecht";

            public const string LengteUittapBadruimte = "LengteUittapleidingBadruimte";

            public const string LengteUittap = "LengteUittapLeidingen";

            public const string DWTW = "DWTW";

            public const string DWTWAanwezig = "Aanwezig";

            public const string WijzeAansluiten = "WijzeAansluiten";

            public const string AfwijkendRendement = "AfwijkendRendement";

            /// <summary>
            /// Written by SchrijfXml when a deviating rendement is given. LeesXml does not look for
            /// this element and takes thermischRendement from a kwaliteitsverklaring instead.
            /// </summary>
            public const string ThermischRendement = "ThermischRendement";

            /// <summary>
            /// This name and the ones below it are output only: SchrijfResultaten writes them and
            /// nothing here reads them.
            /// </summary>
            public const string EnergieBehoefte = "EnergieBehoefte";

            public const string AandeelKeuken = "AandeelKeuken";

            public const string AfgifteRendementKeuken = "AfgifteRendementKeuken";

            public const string AandeelBadruimte = "AandeelBadruimte";

            public const string AfgifteRendementBadruimte = "AfgifteRendementBadruimte";

            public const string AfgifteRendement = "AfgifteRendement";

            public const string TeruggewonnenEnergieDWTW = "TeruggewonnenEnergieDWTW";

            public const string EnergieAfgifte = "EnergieAfgifte";


        }

        /// <summary>
        /// Methoden waarmee wordt berekend
        /// </summary>
        public enum AfgifteTapwaterMethode
        {
            /// <summary>
            /// Values start at 1 and are contiguous, which the range checks in Controle depend on.
            /// An integer from the XML outside 1..2 is still cast into this type and is only
            /// rejected there.
            /// </summary>
            methodeA = 1,
            methodeB = 2
        }

        /// <summary>
        /// Toepassingen waarvoor methode A standaardwaarden kent.
        /// </summary>
        public enum AfgifteTapwaterToepassing
        {
            /// <summary>
            /// toepassing decides which uittap elements are read and written: keuken and
            /// keukenbadruimte involve the aanrecht length and the middellijn, badruimte and
            /// keukenbadruimte the badruimte length.
            /// </summary>
            keukenbadruimte = 1,
            keuken = 2,
            badruimte = 3
        }

        /// <summary>
        /// Wel/niet combinatie met douchewater warmte terugwinning.
        /// </summary>
        public enum WijzeAansluitenDWTW
        {
            /// <summary>
            /// Controle accepts 1..4 when DWTW is present. SchrijfInvoerGeneriekeXML turns these,
            /// in this order, into the Type texts KoudepoortEnInlaat, Koudepoort, Inlaat and
            /// Collectief.
            /// </summary>
            douchetoestel = 1,
            douche = 2,
            toestel = 3,
            collectief = 4
        }

        /// <summary>
        /// Afmetingen inwendige diameter uittap.
        /// </summary>
        public enum AfgifteTapwaterMiddellijn
        {
            /// <summary>
            /// Only used when the toepassing includes the keuken. In the generic XML these become
            /// the Din values ≤ 8, ≤ 10 and &gt; 10.
            /// </summary>
            kleiner8 = 1,
            tussen8en10 = 2,
            groter10 = 3
        }

        /// <summary>
        /// Lengte van de leidingen in aansluiting op het toestel.
        /// </summary>
        public enum AfgifteTapwaterLengteUitap
        {
            /// <summary>
            /// Only used for utiliteit and combinatie buildings; Controle accepts 1..2.
            /// </summary>
            maximaal3 = 1,
            meerdan3 = 2
        }

        private AfgifteTapwaterMethode methode;

        private AfgifteTapwaterToepassing toepassing;

        private AfgifteTapwaterMiddellijn middellijn;

        /// <summary>
        /// Read only for methode A. The text output prints it followed by m, and
        /// SchrijfInvoerGeneriekeXML rounds it down to a step of 2, capped at 14.
        /// </summary>
        private double lengteUittapAanrecht;

        private double lengteUittapBadruimte;

        private AfgifteTapwaterLengteUitap lengteUittap;

        /// <summary>
        /// Gate for all DWTW data: wijzeAansluiten, afwijkendRendement and thermischRendement are
        /// only read, checked and written when this is true.
        /// </summary>
        private bool dwtwAanwezig;

        private WijzeAansluitenDWTW wijzeAansluiten;

        private bool afwijkendRendement;

        /// <summary>
        /// Only meaningful when afwijkendRendement is true. LeesXml fills it from a
        /// KwaliteitsVerklaringOverig rather than from the XML, and Controle sets it to 0.0 if it
        /// is negative.
        /// </summary>
        private double thermischRendement;

        /// <summary>
        /// afgiftrendement van ruimten
        /// </summary>
        private double nWem;
        /// <summary>
        /// Keuken and badruimte parts next to nWem. Like nWem, cWndk and cWndb, they change only
        /// through their setters, so they must be set before SchrijfResultaten or 0.0 is written.
        /// </summary>
        private double nWemk;
        private double nWemb;

        //Aandeel fracties ruimten woningbouw
        private double cWndk;
        /// <summary>
        /// Fractions for keuken and badruimte. SchrijfResultaten writes them only for a woning, and
        /// only for the rooms the toepassing covers.
        /// </summary>
        private double cWndb;

        /// <summary>
        /// NwshRcd
        /// </summary>
        private double nWshrcd;

        /// <summary>
        /// These defaults are also the values in effect whenever LeesXml finds no element, because
        /// it overwrites a field only when the matching element exists. A missing ToepassingWoning
        /// therefore means keuken and badruimte, and a missing MethodeRendement means methode A.
        /// </summary>
        public AfgifteTapwater()
        {
            methode = AfgifteTapwaterMethode.methodeA;
            toepassing = AfgifteTapwaterToepassing.keukenbadruimte;
            middellijn = AfgifteTapwaterMiddellijn.kleiner8;
            lengteUittapAanrecht = 0.0;
            lengteUittapBadruimte = 0.0;
            lengteUittap = AfgifteTapwaterLengteUitap.maximaal3;
            dwtwAanwezig = false;
            wijzeAansluiten = WijzeAansluitenDWTW.douche;
            afwijkendRendement = false;
            thermischRendement = 0.0;
            nWem = 0.0;
            nWemk = 0.0;
            nWemb = 0.0;
            cWndk = 0.0;
            cWndb = 0.0;
            nWshrcd = 0.0;
        }


        public bool LeesXml(Gebouw gebouw)
        {
            // Without a TapwaterAfgifte element the whole block is skipped and the defaults stay.
            // When it is activated, the last MaakOuderActief below pairs with this activation.
            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.TapwaterAfgifte))
            {
                // Combinatie passes both this woning test and the utiliteit test below, so it
                // reads both sets of fields.
                if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    // methode and toepassing must be read first, because the elements read next
                    // depend on their values, taken from the XML or else from the defaults.
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Methode))
                    {
                        // Any integer is cast without checking; Controle catches values outside
                        // the enum.
                        methode = (AfgifteTapwaterMethode)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }

                    //Toepassing waarvoor methode A standaardwaarden kent
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Toepassing))
                    {
                        toepassing = (AfgifteTapwaterToepassing)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }

                    //Middellijn leiding alleen als de toepassing in keuken is 
                    if (toepassing == AfgifteTapwaterToepassing.keukenbadruimte || toepassing == AfgifteTapwaterToepassing.keuken)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Middellijn))
                        {
                            middellijn = (AfgifteTapwaterMiddellijn)XmlParser.Parser.LeesIntWaardeActieveElement();
                        }

                    }

                    //Uittapleidingen alleen bij bij methode A
                    if (methode == AfgifteTapwaterMethode.methodeA)
                    {
                        //Aanrecht alleen bij keuken en badruimte
                        if (toepassing == AfgifteTapwaterToepassing.keuken || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LengteUittapAanrecht))
                            {
                                lengteUittapAanrecht = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }

                        //Badruimte alleen bij badruimte en badruimte
                        if (toepassing == AfgifteTapwaterToepassing.badruimte || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                        {
                            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LengteUittapBadruimte))
                            {
                                lengteUittapBadruimte = XmlParser.Parser.LeesRealWaardeActieveElement();
                            }
                        }
                    }
                }
                if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    //LengteUitap
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LengteUittap))
                    {
                        lengteUittap = (AfgifteTapwaterLengteUitap)XmlParser.Parser.LeesIntWaardeActieveElement();
                    }
                }

                // Douchewater warmteterugwinning
                if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.DWTW))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.DWTWAanwezig))
                    {
                        dwtwAanwezig = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    // When DWTW is absent, wijzeAansluiten and afwijkendRendement are not read and
                    // keep their defaults, douche and false.
                    if (dwtwAanwezig)
                    {
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.WijzeAansluiten))
                        {
                            wijzeAansluiten = (WijzeAansluitenDWTW)XmlParser.Parser.LeesIntWaardeActieveElement();

                        }

                        // Afwijkend rendement
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement))
                        {
                            afwijkendRendement = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }

                        // The rendement does not come from a ThermischRendement element. A new
                        // KwaliteitsVerklaringOverig of type Rendementdwtw supplies it and is then
                        // added to the shared KwaliteitsVerklaringen list, so each such call of
                        // LeesXml adds one more entry.
                        if (afwijkendRendement)
                        {
                            Verklaring.KwaliteitsVerklaringOverig kwaliteitsVerklaring = new Verklaring.KwaliteitsVerklaringOverig(Verklaring.KwaliteitsVerklaring.TypeKwaliteitsVerklaring.Rendementdwtw);
                            thermischRendement = kwaliteitsVerklaring.Rendement;
                            Verklaring.KwaliteitsVerklaringen.Lijst.Verklaringen.Add(kwaliteitsVerklaring);
                        }
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                XmlParser.Parser.MaakOuderActief();
            }
            // Checks the shared error state, so a fatal error from any earlier step also makes
            // this return false.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        public bool Controle(Gebouw gebouw)
        {
            if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                // The values come from unchecked integer casts, so they are compared as integers
                // against the first and last member. For example, 3 read as methode is outside
                // 1..2 and gives a fatal error. The enum member's GetHashCode is passed as the
                // error number.
                if ((int)methode < (int)AfgifteTapwaterMethode.methodeA || (int)methode > (int)AfgifteTapwaterMethode.methodeB)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, TapwaterSysteem.TapwaterSysteemFoutNummer.methode.GetHashCode(), "Tapwater: methode bepaling afgifterendement niet goed opgegeven"));
                }
                if ((int)toepassing < (int)AfgifteTapwaterToepassing.keukenbadruimte || (int)toepassing > (int)AfgifteTapwaterToepassing.badruimte)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, TapwaterSysteem.TapwaterSysteemFoutNummer.toepassing.GetHashCode(), "Tapwater: toepassing (keuken en/of badruimte) niet goed opgegeven"));
                }
                // The middellijn is only checked when the toepassing involves the keuken, the same
                // condition under which it is read and written.
                if (toepassing == AfgifteTapwaterToepassing.keukenbadruimte || toepassing == AfgifteTapwaterToepassing.keuken)
                {
                    if ((int)middellijn < (int)AfgifteTapwaterMiddellijn.kleiner8 || (int)middellijn > (int)AfgifteTapwaterMiddellijn.groter10)
                    {
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, TapwaterSysteem.TapwaterSysteemFoutNummer.middellijnuittap.GetHashCode(), "Tapwater: middellijn uittapleiding keuken niet goed opgegeven"));
                    }
                }

                //alles bij methode A
                if (methode == AfgifteTapwaterMethode.methodeA)
                {
                    // For any toepassing value one of the two comparisons is true (below 2 or
                    // above 1). So with methode A a negative aanrecht length is always set to 0.0,
                    // without an error message.
                    if ((int)toepassing < (int)AfgifteTapwaterToepassing.keuken || (int)toepassing > (int)AfgifteTapwaterToepassing.keukenbadruimte)
                    {
                        if (lengteUittapAanrecht < 0.0)
                        {
                            lengteUittapAanrecht = 0.0;
                        }
                    }
                    // Likewise true for every value (below 3 or above 1), so a negative badruimte
                    // length such as -1.5 becomes 0.0.
                    if ((int)toepassing < (int)AfgifteTapwaterToepassing.badruimte || (int)toepassing > (int)AfgifteTapwaterToepassing.keukenbadruimte)
                    {
                        if (lengteUittapBadruimte < 0.0)
                        {
                            lengteUittapBadruimte = 0.0;
                        }
                    }
                }
            }
            // Combinatie is checked both as woning above and as utiliteit here.
            if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
            {
                if ((int)lengteUittap < (int)AfgifteTapwaterLengteUitap.maximaal3 || (int)lengteUittap > (int)AfgifteTapwaterLengteUitap.meerdan3)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, TapwaterSysteem.TapwaterSysteemFoutNummer.lengteuittap.GetHashCode(), "Tapwater: lengte uittapleidingen utiliteit niet goed opgegeven"));
                }
            }

            // The DWTW values are only checked when DWTW is present, which is also the only case
            // in which LeesXml reads them.
            if (dwtwAanwezig)
            {
                if ((int)wijzeAansluiten < (int)WijzeAansluitenDWTW.douchetoestel || (int)wijzeAansluiten > (int)WijzeAansluitenDWTW.collectief)
                {
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal, TapwaterSysteem.TapwaterSysteemFoutNummer.wijzeaansluiten.GetHashCode(), "Tapwater: wijze aansluiten DWTW niet goed opgegeven"));
                }
                // A negative deviating rendement is set to 0.0 rather than reported as an error.
                if (afwijkendRendement && thermischRendement < 0.0)
                {
                    thermischRendement = 0.0;
                }
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        public bool SchrijfXml(Gebouw gebouw)
        {
            // Writes the same conditional structure LeesXml reads, with the same conditions on
            // building type, toepassing and methode, so every input element LeesXml looks for is
            // written exactly when it would be read.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterAfgifte))
            {
                // Woning
                if (gebouw.Type == Gebouw.GebouwType.woning || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    // Methode, berekeningswijze rendement
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Methode, (int)methode);

                    // Toepassing
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Toepassing, (int)toepassing);

                    //Middellijn alleen bij toepassing woning
                    if (toepassing == AfgifteTapwaterToepassing.keukenbadruimte || toepassing == AfgifteTapwaterToepassing.keuken)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Middellijn, (int) middellijn);
                    }

                    //uittapleidingen alleen bij methode A
                    if (methode == AfgifteTapwaterMethode.methodeA)
                    {
                        //Aanrecht alleen bij keuken en badruimte
                        if (toepassing == AfgifteTapwaterToepassing.keuken || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LengteUittapAanrecht, lengteUittapAanrecht);
                        }

                        //Badruimte alleen bij badruimte en badruimte
                        if (toepassing == AfgifteTapwaterToepassing.badruimte || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                        {

                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LengteUittapBadruimte, lengteUittapBadruimte);
                        }
                    }
                }

                // Utiliteitsbouw
                if (gebouw.Type == Gebouw.GebouwType.utiliteit || gebouw.Type == Gebouw.GebouwType.combinatie)
                {
                    // Lengte leidingen
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LengteUittap, (int) lengteUittap);
                }
                // Woning & Utiliteitsbouw

                // Douchewater warmteterugwinning
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.DWTW))
                {
                    // Aanwezig is always written, even when false. The elements that depend on it
                    // follow only when it is true.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.DWTWAanwezig, dwtwAanwezig);
                    if (dwtwAanwezig)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.WijzeAansluiten, (int)wijzeAansluiten);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfwijkendRendement, afwijkendRendement);
                        if (afwijkendRendement)
                        {
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.ThermischRendement, thermischRendement);
                        }
                    }

                    // Closes DWTW before the final MaakOuderActief closes TapwaterAfgifte.
                    XmlParser.Parser.MaakOuderActief();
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
        /// Writes calculated results rather than inputs. The yearly energies come from the given
        /// TapwaterSysteem and pass through Afronding.Afronden with 0 digits, while the efficiency
        /// and fraction fields set from outside are written as they are.
        /// </summary>
        public bool SchrijfResultaten(TapwaterSysteem tapsysteem)
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterAfgifte))
            {

                // Jaarlijkse energie behoefte
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieBehoefte, Afronding.Afronden(tapsysteem.GetJaarlijkseBehoefte(), 0));


                // Only a woning gets the per-room values. The choice uses the system's Gebruik,
                // not a Gebouw, so combinatie and utiliteit write only the overall values.
                if (tapsysteem.Gebruik == Gebouw.GebouwType.woning)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Toepassing, (int)toepassing);

                    // For keukenbadruimte both the keuken and the badruimte pair are written; for
                    // keuken or badruimte alone, only one pair.
                    if (toepassing == AfgifteTapwaterToepassing.keuken || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AandeelKeuken, cWndk);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteRendementKeuken, nWemk);
                    }
                    if (toepassing == AfgifteTapwaterToepassing.badruimte || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AandeelBadruimte, cWndb);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteRendementBadruimte, nWemb);
                    }
                }

                // Afgiftereniment beide gebouwtypen (woning, utiliteitsbouw)
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfgifteRendement, nWem);

                // Teruggewonnen energie douchewater warmte terugwinning
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TeruggewonnenEnergieDWTW, Afronding.Afronden(tapsysteem.GetJaarlijkseEnergieDwtw(), 0));

                // Energie benodigd voor de afgifte
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EnergieAfgifte, Afronding.Afronden(tapsysteem.GetJaarlijkseTapwaterAfgifte(), 0));

                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes a second, generic XML form of the inputs with its own element names. Every
        /// gebruik other than woning, combinatie included, takes the utiliteit branch.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML(Gebouw.GebouwType gebruik)
        {
            if (XmlParser.Parser.SchrijfElement("Afgifte"))
            {
                if (gebruik == Gebouw.GebouwType.woning)
                {
                    // Methode is written as a true/false flag, true for methode A. Methode B gives
                    // false, and then no lengths or Din follow.
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("MethodeAuitg", methode == AfgifteTapwaterMethode.methodeA);

                    if (methode == AfgifteTapwaterMethode.methodeA)
                    {
                        if (toepassing == AfgifteTapwaterToepassing.badruimte || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                        {
                            // The length is written as a step label from Tabel19punt2GeneriekeXML
                            // rather than as the number itself; for example, 5.3 becomes 4.
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LengteUittapBadk", Tabel19punt2GeneriekeXML( lengteUittapBadruimte ));
                        }

                        if (toepassing == AfgifteTapwaterToepassing.keuken || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                        {

                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("LengteUittapKeuken", Tabel19punt2GeneriekeXML( lengteUittapAanrecht ));

                            // tussen8en10 is written as ≤ 10. A middellijn outside the three
                            // members matches no case, and then no Din element is written.
                            switch (middellijn)
                            {
                                case AfgifteTapwaterMiddellijn.kleiner8:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Din", "≤ 8");
                                    break;
                                case AfgifteTapwaterMiddellijn.tussen8en10:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Din", "≤ 10");
                                    break;
                                case AfgifteTapwaterMiddellijn.groter10:
                                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Din", "> 10");
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    XmlParser.Parser.SchrijfElementMetWaardeTrueFalseZonderActivatie("LeidingBinnen3m", lengteUittap == AfgifteTapwaterLengteUitap.maximaal3);
                }

                XmlParser.Parser.MaakOuderActief();
            }

            // DoucheWTW is written after the MaakOuderActief that closes Afgifte, and it does not
            // depend on whether Afgifte could be written.
            if (dwtwAanwezig)
            {
                if (XmlParser.Parser.SchrijfElement("DoucheWTW"))
                {
                    // A wijzeAansluiten outside the four members writes no Type element, but
                    // nWshRcd is still written.
                    switch (wijzeAansluiten)
                    {
                        case WijzeAansluitenDWTW.douche:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Koudepoort");
                            break;
                        case WijzeAansluitenDWTW.toestel:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Inlaat");
                            break;
                        case WijzeAansluitenDWTW.douchetoestel:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "KoudepoortEnInlaat");
                            break;
                        case WijzeAansluitenDWTW.collectief:
                            XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", "Collectief");
                            break;
                    }

                    // nWshrcd changes only through its setter, so 0.0 is written unless it was set
                    // beforehand.
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("nWshRcd", nWshrcd);

                    XmlParser.Parser.MaakOuderActief();
                }
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rounds a length down to the step below it on the scale 0, 2, 4, … 14 and returns that
        /// step as text. Tracing 5.3: the windows [0,2) and [2,4) fail and [4,6) holds, giving "4".
        /// A length of 13 gives "12", anything from 14 up gives "14", a negative length gives "0",
        /// and NaN fails every comparison and gives "14".
        /// </summary>
        public string Tabel19punt2GeneriekeXML(double lengte)
        {
            string stringtekst = "";

            double stapGrootte = 2.0;
            double vorigeTrede = 0.0;
            double volgendeTrede = 2.0;

            // The loop ends once stringtekst is non-empty, which happens at the latest when
            // volgendeTrede reaches 14, so it runs at most seven passes.
            while (stringtekst.Length < 1){
                if (lengte < volgendeTrede){
                    // vorigeTrede only holds whole numbers, so the text is plain digits such as
                    // "0" or "8".
                    stringtekst = vorigeTrede.ToString();
                }else{
                    if(volgendeTrede >= 14.0){
                        stringtekst = "14";
                    }else{
                        vorigeTrede = volgendeTrede;
                        volgendeTrede += stapGrootte;
                    }
                }
            }
            return stringtekst;
        }

        /// <summary>
        /// Writes indented readable report lines, with numbers formatted in the given culture. For
        /// a non-woning gebruik only the uittap length class is reported before the DWTW part.
        /// </summary>
        public bool SchrijfTekstUitvoer(Gebouw.GebouwType gebruik, StreamWriter writer, CultureInfo culture)
        {
            if (gebruik == Gebouw.GebouwType.woning)
            {
                if (toepassing == AfgifteTapwaterToepassing.badruimte)
                {
                    writer.WriteLine("    toepassing badruimte");
                }
                if (toepassing == AfgifteTapwaterToepassing.keuken)
                {
                    writer.WriteLine("    toepassing keuken");
                }
                if (toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                {
                    writer.WriteLine("    toepassing keuken en badruimte");
                }

                // Methode A bepaling
                if (methode == AfgifteTapwaterMethode.methodeA)
                {
                    writer.WriteLine("    bepaling rendement afgifte volgens methode a");
                }
                // Methode B bepaling
                if (methode == AfgifteTapwaterMethode.methodeB)
                {
                    writer.WriteLine("    bepaling rendement afgifte volgens methode b");

                }

                // Same keuken condition as in LeesXml. This line is written for methode A and
                // methode B alike, unlike the lengths below.
                if (toepassing == AfgifteTapwaterToepassing.keukenbadruimte || toepassing == AfgifteTapwaterToepassing.keuken)
                {
                    switch (middellijn)
                    {
                        case AfgifteTapwaterMiddellijn.kleiner8:
                            writer.WriteLine("    inwendige middellijn uittapleiding keuken niet groter dan 8 mm");
                            break;
                        case AfgifteTapwaterMiddellijn.tussen8en10:
                            writer.WriteLine("    inwendige middellijn uittapleiding keuken niet groter dan 10 mm");
                            break;
                        case AfgifteTapwaterMiddellijn.groter10:
                            writer.WriteLine("    inwendige middellijn uittapleiding keuken groter dan 10 mm");
                            break;
                    }
                }

                // Alleen bij methode A
                if (methode == AfgifteTapwaterMethode.methodeA)
                {
                    if (toepassing == AfgifteTapwaterToepassing.keuken || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                    {
                        writer.WriteLine("    lengte uittapleiding keuken {0} m", lengteUittapAanrecht.ToString("0.#0", culture));
                    }
                    if (toepassing == AfgifteTapwaterToepassing.badruimte || toepassing == AfgifteTapwaterToepassing.keukenbadruimte)
                    {
                        writer.WriteLine("    lengte uittapleiding badruimte {0} m", lengteUittapBadruimte.ToString("0.#0", culture));
                    }
                }
            }
            else
            {
                // Lengte leidingen UB
                if (lengteUittap == AfgifteTapwaterLengteUitap.maximaal3)
                {
                    writer.WriteLine("    lengte uittapleidingen maximaal 3m");
                }
                if (lengteUittap == AfgifteTapwaterLengteUitap.meerdan3)
                {
                    writer.WriteLine("    lengte uittapleidingen meer dan 3m");
                }
            }

            // douchewater WTW raport niet bij aanwezigheid uittap leiding keuken 
            bool indemenUittap = true;
            // DWTW lines are left out only for a woning whose toepassing is keuken alone; every
            // other combination of gebruik and toepassing gets them.
            if (gebruik == Gebouw.GebouwType.woning && toepassing == AfgifteTapwaterToepassing.keuken)
            {
                indemenUittap = false;
            }
            if (indemenUittap)
            {
                if (dwtwAanwezig)
                {
                    writer.WriteLine("    warmteterugwinning uit douchewater (DWTW) aanwezig");
                    if (wijzeAansluiten == WijzeAansluitenDWTW.douchetoestel)
                    {
                        writer.WriteLine("      aangesloten op koudepoort douchemengkraan en inlaat toestel");
                    }
                    if (wijzeAansluiten == WijzeAansluitenDWTW.douche)
                    {
                        writer.WriteLine("      aangesloten op koudepoort douchemengkraan");
                    }
                    if (wijzeAansluiten == WijzeAansluitenDWTW.toestel)
                    {
                        writer.WriteLine("      aangesloten op inlaat toestel");
                    }
                    if (wijzeAansluiten == WijzeAansluitenDWTW.collectief)
                    {
                        writer.WriteLine("      aangesloten op koudepoort douchemengkraan (collectief)");
                    }
                    if (afwijkendRendement)
                    {
                        // Width 6 with three decimals in the given culture; for example, 0.45
                        // prints as " 0.450" in a culture with a decimal point.
                        writer.WriteLine("      rendement DWTW {0}", String.Format(culture, "{0,6:N3}", thermischRendement));
                    }
                }
                else
                {
                    writer.WriteLine("    geen warmteterugwinning uit douchewater (DWTW) aanwezig");
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// Eigenschap AfgifteTapwaterMethode

        public AfgifteTapwaterMethode Methode
        {
            get
            {
                return methode;
            }
            set
            {
                methode = value;
            }
        }

        /// Eigenschap AfgifteTapwaterToepassing

        public AfgifteTapwaterToepassing Toepassing
        {
            get
            {
                return toepassing;
            }
            set
            {
                toepassing = value;
            }
        }

        /// Eigenschap AfgifteTapwaterMiddellijn

        public AfgifteTapwaterMiddellijn Middellijn
        {
            get
            {
                return middellijn;
            }
            set
            {
                middellijn = value;
            }
        }

        /// Eigenschap lengteUittapAanrecht

        public double LengteUittapAanrecht
        {
            // No setter: this length changes only in LeesXml and through the 0.0 reset in
            // Controle.
            get
            {
                return lengteUittapAanrecht;
            }
        }

        /// Eigenschap lengteUittapBadruimte

        public double LengteUittapBadruimte
        {
            get
            {
                return lengteUittapBadruimte;
            }
        }

        /// Eigenschap AfgifteTapwaterLengteUitap

        public AfgifteTapwaterLengteUitap LengteUittap
        {
            get
            {
                return lengteUittap;
            }
            set
            {
                lengteUittap = value;
            }
        }

        /// Eigenschap dwtwAanwezig

        public bool DWTWAanwezig
        {
            // Read-only, like WijzeAansluiten, AfwijkendRendement and ThermischRendement. They get
            // their values from LeesXml only, and for ThermischRendement also from the reset in
            // Controle.
            get
            {
                return dwtwAanwezig;
            }
        }

        /// Eigenschap WijzeAansluitenDWTW

        public WijzeAansluitenDWTW WijzeAansluiten
        {
            get
            {
                return wijzeAansluiten;
            }
        }

        /// Eigenschap afwijkenRendement

        public bool AfwijkendRendement
        {
            get
            {
                return afwijkendRendement;
            }
        }

        /// Eigenschap thermischRendement

        public double ThermischRendement
        {
            get
            {
                return thermischRendement;
            }
        }

        /// Eigenschap nWem

        public double NWem
        {
            // NWem, NWemk, NWemb, CWndk, CWndb and NWshrcd have setters because this class never
            // computes them. It only stores them and writes them in SchrijfResultaten and
            // SchrijfInvoerGeneriekeXML.
            get
            {
                return nWem;
            }
            set
            {
                nWem = value;
            }
        }

        /// Eigenschap nWemk

        public double NWemk
        {
            get
            {
                return nWemk;
            }
            set
            {
                nWemk = value;
            }
        }

        /// Eigenschap nWemb

        public double NWemb
        {
            get
            {
                return nWemb;
            }
            set
            {
                nWemb = value;
            }
        }

        /// Eigenschap cWndk

        public double CWndk
        {
            get
            {
                return cWndk;
            }
            set
            {
                cWndk = value;
            }
        }


        /// Eigenschap cWndb

        public double CWndb
        {
            get
            {
                return cWndb;
            }
            set
            {
                cWndb = value;
            }
        }

        /// Eigenschap nWshrcd

        public double NWshrcd
        {
            get
            {
                return nWshrcd;
            }
            set
            {
                nWshrcd = value;
            }
        }

    }
}
