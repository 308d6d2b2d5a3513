using System;
using System.Collections.Generic;

namespace EPGberekeningModel
{
    /// <summary>
    /// One building element: a plane, window, door, panel or passive solar wall. Which fields apply
    /// depends on Type, and the same type rules are repeated in LeesXml, Controle and SchrijfXml,
    /// so they have to change together.
    /// </summary>
    class Constructie
    {
        #region eigenschappen

        #region namen eigenschappen
        /// <summary>
        /// xml eigenschap namen
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// eigenschap: nummer
            /// </summary>
            public const string Nummer = "Number";
            /// <summary>
            /// eigenschap: omschrijving
            /// </summary>
            public const string Omschrijving = "Description";
            /// <summary>
            /// eigenschap: type constructie
            /// </summary>
            public const string Type = "Type";
            /// <summary>
            /// eigenschap: met materialen
            /// </summary>
            public const string MetMaterialen = "WithMaterials";
            /// <summary>
            /// eigenschap: Rc waarde van de constructie
            /// </summary>
            public const string Rcwaarde = "RcValue";
            /// <summary>
            /// eigenschap: correctiefactor a conform Isso 14
            /// </summary>
            public const string CorrectieA = "CorrectionA";
            /// <summary>
            /// eigenschap: r-waarde glas passief-zonneenergie-systeem
            /// </summary>
            public const string RwaardeGlas = "RValueGlass";
            /// <summary>
            /// eigenschap: r-waarde spouw passief-zonneenergie-systeem
            /// </summary>
            public const string RwaardeSpouw = "RValueCleft";
            /// <summary>
            /// eigenschap: U-waarde glas van raamsysteem (W/(m2.K))
            /// </summary>
            public const string UwaardeGlas = "UValueGlass";
            /// <summary>
            /// eigenschap: psi van het raamsysteem (W/(m.K))
            /// </summary>
            public const string PsiGlas = "PsiGlas";
            /// <summary>
            /// eigenschap: U-waarde kozijn van het raamsysteem (W/(m2.K))
            /// </summary>
            public const string UwaardeKozijn = "UValueFrame";
            /// <summary>
            /// eigenschap: verstroooiende beglazing (ja/nee)
            /// </summary>
            public const string Verstrooiend = "VerstrooiendeBeglazing";
            /// <summary>
            /// eigenschap: type zonwering (geen, vast, beweegbaar)
            /// </summary>
            public const string Zonwering = "Blinds";
            /// <summary>
            /// eigenschap: alt g-waarde van het raamsysteem (-)
            /// </summary>
            public const string GwaardeAlt = "GwaardeAlt";
            /// <summary>
            /// eigenschap: dif g-waarde van het raamsysteem (-)
            /// </summary>
            public const string GwaardeDif = "GwaardeDif";
            /// <summary>
            /// eigenschap: n g-waarde van het raamsysteem (-)
            /// </summary>
            public const string GwaardeN = "GwaardeN";
            /// <summary>
            /// eigenschap: handbediening zonwering-raamsysteem (ja/nee)
            /// </summary>
            public const string HandBediening = "HandBediening";
            /// <summary>
            /// xml element naam constructie
            /// </summary>
            public const string Constructie = "Construction";
            /// <summary>
            /// attribuut naam nummer
            /// </summary>
            public const string AttNummer = "nummer";
            /// <summary>
            /// eigenschap: nummer 
            /// </summary>
            public const string NummerUitvoer = "NumberOutput";
            /// <summary>
            /// xml element naam materialen
            /// </summary>
            public const string Materialen = "Materials";
        }
        #endregion


        #region constructies types
        /// <summary>
        /// voorgedefinieerde types constructies
        /// </summary>
        public enum ConstructieType
        {
            /// <summary>
            /// constructie vlak
            /// </summary>
            vlak = 1,
            /// <summary>
            /// constructie raam
            /// </summary>
            raam = 2,
            /// <summary>
            /// constructie deur
            /// </summary>
            deur = 3,
            /// <summary>
            /// constructie paneel geeft alleen berekende rc waarde
            /// </summary>
            paneel = 4,
            /// <summary>
            /// constructie passief-zonne-energie-systeem
            /// </summary>
            passiefzes = 5
        }
        #endregion


        #region correctiefactor a conform Isso 14
        /// <summary>
        /// types correcties voor binnenoppervlak
        /// </summary>
        public enum ConstructieCorrectieA
        {
            /// <summary>
            /// geen correctie
            /// </summary>
            geen,
            /// <summary>
            /// convectie
            /// </summary>
            convectie,
            /// <summary>
            /// 1 conform ISSO-54 of ISO-13789
            /// </summary>
            correctie1,
            /// <summary>
            /// 2 conform ISSO-54 of ISO-13789
            /// </summary>
            correctie2
        }
        #endregion


        #region buitenzonwering
        /// <summary>
        /// types buitenzonwering
        /// </summary>
        public enum BuitenZonwering
        {
            /// <summary>
            /// geen zonwering
            /// </summary>
            geen = 0,
            /// <summary>
            /// vaste zonwering
            /// </summary>
            vast = 1,
            /// <summary>
            /// beweegbare zonwering
            /// </summary>
            beweegbaar = 2,
        }
        #endregion


        #region constructies foutnummering
        /// <summary>
        /// types constructies foutnummers
        /// </summary>
        public enum ConstructieFoutNummer
        {
            /// <summary>
            /// foutnummer
            /// </summary>
            nummer = 850,
            /// <summary>
            /// foutnummer
            /// </summary>
            type = 851,
            /// <summary>
            /// foutnummer
            /// </summary>
            convectie = 852,
            /// <summary>
            /// foutnummer
            /// </summary>
            zonwering = 853,
            /// <summary>
            /// foutnummer
            /// </summary>
            typemateriaal = 854
        }
        #endregion

        #endregion


        private int nummer;
        private string omschrijving;
        private ConstructieType type;
        private bool metMaterialen;
        private double rcwaarde;
        private ConstructieCorrectieA correctiea;
        private double rwaardeGlas;
        private double rwaardeSpouw;
        private double uwaardeGlas;
        private double psiGlas;
        private double uwaardeKozijn;
        private bool verstrooiend;
        private BuitenZonwering zonwering;
        private double gwaardeAlt;
        private double gwaardeDif;
        private double gwaardeN;
        private bool handBediening;
        private bool inProject;
        private int nummerUitvoer;
        private List<Materiaal> lijstMaterialen;


        #region properties
        /// <summary>
        /// nummer van de constructie
        /// </summary>
        public int Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }
        /// <summary>
        /// omschrijving van het type constructie
        /// </summary>
        public string Omschrijving
        {
            get { return omschrijving; }
            set { omschrijving = value; }
        }
        /// <summary>
        /// type van de constructie, zie hiervoor ConstructieType
        /// </summary>
        public ConstructieType Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// constructie met materialen (laagsgewijs opgebouwde constructie) ja/nee
        /// </summary>
        public bool MetMaterialen
        {
            get { return metMaterialen; }
            set { metMaterialen = value; }
        }
        /// <summary>
        /// rc waarde van de constructie, conform ISSO-51
        /// </summary>
        public double RcWaarde
        {
            get { return rcwaarde; }
            set { rcwaarde = value; }
        }
        /// <summary>
        /// eigenschap: correctiefactor a conform Isso 14
        /// </summary>
        public ConstructieCorrectieA CorrectieA
        {
            get { return correctiea; }
            set { correctiea = value; }
        }
        /// <summary>
        /// eigenschap: r-waarde glas passief-zonneenergie-systeem
        /// </summary>
        public double RWaardeGlas
        {
            get { return rwaardeGlas; }
            set { rwaardeGlas = value; }
        }
        /// <summary>
        /// eigenschap: r-waarde spouw passief-zonneenergie-systeem
        /// </summary>
        public double RWaardeSpouw
        {
            get { return rwaardeSpouw; }
            set { rwaardeSpouw = value; }
        }
        /// <summary>
        /// U waarde glas van het raamsysteem
        /// </summary>
        public double UWaardeGlas
        {
            get { return uwaardeGlas; }
        }
        /// <summary>
        /// Psi waarde van het raamsysteem
        /// </summary>
        public double PsiGlas
        {
            get { return psiGlas; }
            set { psiGlas = value; }
        }
        /// <summary>
        /// U waarde kozijn van het raamsysteem
        /// </summary>
        public double UwaardeKozijn
        {
            get { return uwaardeKozijn; }
        }
        /// <summary>
        /// raamsysteem met verstrooiende beglazing ja/nee
        /// </summary>
        public bool Verstrooiend
        {
            get { return verstrooiend; }
            set { verstrooiend = value; }
        }
        /// <summary>
        /// soort zonwering van het raamsysteem, zie hiervoor BuitenZonwering
        /// </summary>
        public BuitenZonwering Zonwering
        {
            get { return zonwering; }
            set { zonwering = value; }
        }
        /// <summary>
        /// alt g waarde van het raamsysteem
        /// </summary>
        public double GwaardeAlt
        {
            get { return gwaardeAlt; }
            set { gwaardeAlt = value; }
        }
        /// <summary>
        /// dif g waarde van het raamsysteem
        /// </summary>
        public double GwaardeDif
        {
            get { return gwaardeDif; }
            set { gwaardeDif = value; }
        }
        /// <summary>
        /// n g waarde van het raamsysteem
        /// </summary>
        public double GwaardeN
        {
            get { return gwaardeN; }
            set { gwaardeN = value; }
        }
        /// <summary>
        /// handbediening zonwering-raamsysteem vaste zonwering ja/nee
        /// </summary>
        public bool HandBediening
        {
            get { return handBediening; }
            set { handBediening = value; }
        }
        /// <summary>
        /// geeft aan dat de constructie in het project fysiek voor komt
        /// </summary>
        public bool InProject
        {
            get { return inProject; }
            set { inProject = value; }
        }
        /// <summary>
        /// uitvoernummer van de constructie
        /// </summary>
        public int NummerUitvoer
        {
            get { return nummerUitvoer; }
            set { nummerUitvoer = value; }
        }
        /// <summary>
        /// lijst met materialen voor de constructie
        /// </summary>
        public List<Materiaal> Materialen
        {
            get { return lijstMaterialen; }
        }
        #endregion


        #region functies openbaar
        /// <summary>
        /// maakt de constructie aan
        /// </summary>
        public Constructie()
        {
            nummer = 0;
            omschrijving = "";
            // Defaults hold for every element that is absent from the XML; note a plane is the
            // default type and number 0 fails Controle.
            type = ConstructieType.vlak;
            metMaterialen = false;
            rcwaarde = 0.0;
            correctiea = ConstructieCorrectieA.geen;
            rwaardeGlas = 0.0;
            rwaardeSpouw = 0.0;
            uwaardeGlas = 0.0;
            psiGlas = 0.0;
            uwaardeKozijn = 0.0;
            verstrooiend = false;
            zonwering = BuitenZonwering.geen;
            gwaardeAlt = 0.0;
            gwaardeDif = 0.0;
            gwaardeN = 0.0;
            handBediening = false;
            inProject = false;  // constructie niet gebruikt in project
            nummerUitvoer = 0;
            // The list is created once and only exposed through a getter, so callers add layers to
            // this same list.
            lijstMaterialen = new List<Materiaal>();
        }

        /// <summary>
        /// inlezen van constructie uit een xml document
        /// </summary>
        /// <param name="utiliteit">het gebouw is een utiliteitsgebouw (geen woning), hierdoor is handbediening alleen van toepassing</param>
        /// <param name="bestaandebouw">het gebouw is een bestaandebouw</param>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool LeesXml(bool utiliteit, bool bestaandebouw)
        {
            // Each element is optional; a missing element leaves the value from the constructor,
            // or from an earlier read on the same object.
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
                nummer = IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();

            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Omschrijving))
                omschrijving = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();

            // The type has to be read before anything else, because every block below chooses
            // which elements to read by type. The int is cast to the enum without a check; an
            // out-of-range value is reported by Controle.
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Type))
                type = (ConstructieType)IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();

            // Only these four types have an Rc value and a correction factor; a window (raam)
            // never reads them and keeps the constructor defaults.
            if (type == ConstructieType.vlak ||
                type == ConstructieType.deur ||
                type == ConstructieType.paneel ||
                type == ConstructieType.passiefzes)
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MetMaterialen))
                    metMaterialen = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();

                // MetMaterialen has to be read first: with layers, any Rc in the XML is ignored
                // and Rc is later computed in GegevensConstructie.
                if (!metMaterialen)
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Rcwaarde))
                        rcwaarde = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

                // The int is cast to the enum unchecked; Controle reports any value outside the
                // four defined ones.
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CorrectieA))
                    correctiea = (ConstructieCorrectieA)IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
                // niet goed ingevulde correctie wordt later opgevangen
            }

            if (type == ConstructieType.passiefzes)
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.RwaardeGlas))
                    rwaardeGlas = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.RwaardeSpouw))
                    rwaardeSpouw = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

            }

            if (type == ConstructieType.raam ||
                type == ConstructieType.passiefzes)
            {
                // Only a window reads the glass U-value; for passiefzes it stays at the default of
                // zero, while the glass and cavity R-values above are read instead.
                if (type == ConstructieType.raam)
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.UwaardeGlas))
                        uwaardeGlas = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.PsiGlas))
                    psiGlas = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.UwaardeKozijn))
                    uwaardeKozijn = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Verstrooiend))
                    verstrooiend = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();

                // Verstrooiend and the sun blind type have to be read before the g-values, because
                // they decide which g-values exist.
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Zonwering))
                    zonwering = (BuitenZonwering)IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();

                // Diffusing glass or a fixed blind uses the alt and dif g-values; otherwise only
                // the n g-value is read. The same split is used in Controle and SchrijfXml.
                if (verstrooiend || zonwering == BuitenZonwering.vast)
                {
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GwaardeAlt))
                        gwaardeAlt = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GwaardeDif))
                        gwaardeDif = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                }
                else
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GwaardeN))
                    gwaardeN = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();

                if (utiliteit &&
                    zonwering == BuitenZonwering.beweegbaar)
                {
                    // handbediening alleen van toepassing bij utiliteitsbouw met beweegbare zonwering
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.HandBediening))
                        handBediening = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                }
            }

            // The result depends on the shared error list, so a fatal error recorded by any
            // earlier object also makes this return false.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// controleer de invoergegevens van de constructie
        /// </summary>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool Controle()
        {
            // Errors are not thrown but added to the shared error list; all checks still run so
            // every problem is reported at once.
            if (nummer <= 0)
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                    (int)ConstructieFoutNummer.nummer, "Constructie: nummer niet goed opgegeven"));

            // Needed because LeesXml casts the stored int straight to ConstructieType without
            // checking it.
            if (type != ConstructieType.vlak &&
                type != ConstructieType.raam &&
                type != ConstructieType.deur &&
                type != ConstructieType.paneel &&
                type != ConstructieType.passiefzes)
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                    (int)ConstructieFoutNummer.type, "Constructie: type niet goed opgegeven"));

            if (type == ConstructieType.vlak ||
                type == ConstructieType.deur ||
                type == ConstructieType.paneel ||
                type == ConstructieType.passiefzes)
            {
                // Negative input values are not reported; they are silently clamped to zero here
                // and in the blocks below.
                if (!metMaterialen && rcwaarde < 0.0)
                    rcwaarde = 0.0;
                if (correctiea != ConstructieCorrectieA.geen &&
                    correctiea != ConstructieCorrectieA.convectie &&
                    correctiea != ConstructieCorrectieA.correctie1 &&
                    correctiea != ConstructieCorrectieA.correctie2)
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)ConstructieFoutNummer.convectie, "Constructie: correctiefactor inwendige convectie niet goed opgegeven"));
            }

            if (type == ConstructieType.passiefzes)
            {
                if (rwaardeGlas < 0.0)
                    rwaardeGlas = 0.0;
                if (rwaardeSpouw < 0.0)
                    rwaardeSpouw = 0.0;
            }

            if (type == ConstructieType.raam ||
                type == ConstructieType.passiefzes)
            {
                if (type  == ConstructieType.raam && uwaardeGlas < 0.0)
                    uwaardeGlas = 0.0;

                if (psiGlas < 0.0)
                    psiGlas = 0.0;

                if (uwaardeKozijn < 0.0)
                    uwaardeKozijn = 0.0;

                // Needed because LeesXml casts the stored int to BuitenZonwering without checking
                // it.
                if (zonwering != BuitenZonwering.geen &&
                    zonwering != BuitenZonwering.vast &&
                    zonwering != BuitenZonwering.beweegbaar)
                    Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)ConstructieFoutNummer.zonwering, "Constructie: type zonwering raamsysteem niet goed opgegeven"));

                // Only the g-values that LeesXml reads for this combination are clamped; the
                // others stay as they are.
                if (verstrooiend || zonwering == BuitenZonwering.vast)
                {
                    if (gwaardeAlt < 0.0)
                        gwaardeAlt = 0.0;
                    if (gwaardeDif < 0.0)
                        gwaardeDif = 0.0;
                }
                else
                    if (gwaardeN < 0.0)
                    gwaardeN = 0.0;
            }

            if (type == ConstructieType.vlak ||
                type == ConstructieType.deur ||
                type == ConstructieType.paneel ||
                type == ConstructieType.passiefzes)
            {
                // Each layer checks itself and adds its own errors to the shared list.
                if (metMaterialen)
                {
                    foreach (Materiaal materiaal in lijstMaterialen)
                    {
                        materiaal.Controle();
                    }
                }
            }

            // Returns false if the shared list holds any fatal error, also one from another
            // object.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// schrijf constructie in een xml document
        /// </summary>
        /// <param name="utiliteit">het gebouw is een utiliteitsgebouw (geen woning), hierdoor is handbediening alleen van toepassing</param>
        /// <param name="bestaandebouw">het gebouw is een bestaandebouw</param>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool SchrijfXml(bool utiliteit, bool bestaandebouw)
        {
            // Everything is written only if the Construction element could be opened;
            // MaakOuderActief at the end closes it again.
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Constructie))
            {
                // The number is written both as an attribute and as a child element.
                IxvoNex.XmlParser.Parser.VoegAttribuutToe(EigenschapNamen.AttNummer, nummer.ToString());
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, nummer);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NummerUitvoer, nummerUitvoer);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Omschrijving, omschrijving);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Type, (int)type);

                if (type == ConstructieType.vlak ||
                    type == ConstructieType.deur ||
                    type == ConstructieType.paneel ||
                    type == ConstructieType.passiefzes)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.MetMaterialen, metMaterialen);
                    // Rc is written even with layers, so after GegevensConstructie it holds the
                    // computed value; LeesXml ignores it in that case.
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Rcwaarde, rcwaarde);
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CorrectieA, (int)correctiea);
                    if (metMaterialen)
                    {
                        // The Materials element gets its own MaakOuderActief, so the writer is
                        // back on Construction before the fields below are written.
                        if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Materialen))
                        {
                            foreach (Materiaal materiaal in lijstMaterialen)
                            {
                                materiaal.SchrijfXml();
                            }
                            IxvoNex.XmlParser.Parser.MaakOuderActief();
                        }
                    }
                }

                if (type == ConstructieType.passiefzes)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RwaardeGlas, rwaardeGlas);
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.RwaardeSpouw, rwaardeSpouw);
                }

                if (type == ConstructieType.raam ||
                    type == ConstructieType.passiefzes)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UwaardeGlas, uwaardeGlas);
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.PsiGlas, psiGlas);
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UwaardeKozijn, uwaardeKozijn);
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Verstrooiend, verstrooiend);
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Zonwering, (int)zonwering);
                    // Same condition as in LeesXml, so the file holds exactly the g-values that
                    // are read back.
                    if (verstrooiend || zonwering == BuitenZonwering.vast)
                    {
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GwaardeAlt, gwaardeAlt);
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GwaardeDif, gwaardeDif);
                    }
                    else
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GwaardeN, gwaardeN);

                    // HandBediening is only written for utility buildings with a movable blind,
                    // matching the condition in LeesXml.
                    if (utiliteit && zonwering == BuitenZonwering.beweegbaar)
                        IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.HandBediening, handBediening);
                }

                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// schrijft de gegevens van de constructie naar de tekstuitvoer
        /// </summary>
        /// <param name="writer">stream writer die naar het bestand schrijft</param>
        /// <param name="culture">gebruikte culture</param>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            string soortconstructie = "";
            string waarde;
            string korteomschrijving;

            // Elements that do not occur in the project produce no output line at all. Always
            // returns true.
            if (inProject)
            {
                if (type == ConstructieType.vlak)
                    soortconstructie = "vlak";
                if (type == ConstructieType.paneel)
                    soortconstructie = "paneel";
                if (type == ConstructieType.deur)
                    soortconstructie = "deur";
                if (type == ConstructieType.passiefzes)
                    soortconstructie = "passief";
                if (type == ConstructieType.raam)
                    soortconstructie = "raam";

                // The description is cut to 25 characters so the fixed-width columns stay aligned.
                if (omschrijving.Length > 25)
                    korteomschrijving = omschrijving.Substring(0, 25);
                else
                    korteomschrijving = omschrijving;

                // The output number, not the input number, identifies the element in the report.
                writer.Write("    {0}", String.Format(culture, "{0,3}", nummerUitvoer));
                writer.Write(" {0,-25}", korteomschrijving);
                writer.Write(" {0,-11}", soortconstructie);

                if (type == ConstructieType.raam)
                {
                    // A window leaves a blank 7-wide column where other types print Rc, so its
                    // values line up in the following columns.
                    waarde = "       ";
                    writer.Write(" {0}", String.Format(culture, "{0,7}", waarde));
                    writer.Write(" {0}", String.Format(culture, "{0,7:N2}", uwaardeGlas));
                    writer.Write(" {0}", String.Format(culture, "{0,7:N2}", uwaardeKozijn));
                    writer.Write(" {0}", String.Format(culture, "{0,5:N2}", psiGlas));
                    // let op: in de uitvoer is de gwaarde neerwaardes bepalend, NIET later in het programma bepaalde gwaarde!
                    writer.Write(" {0}", String.Format(culture, "{0,6:N2}", gwaardeN));
                    // Only a movable blind prints "ja"; a fixed blind prints "nee".
                    if (zonwering == BuitenZonwering.beweegbaar)
                        writer.Write("        ja");
                    else
                        writer.Write("       nee");
                }
                else
                {
                    // Every type other than raam prints only its Rc, including passiefzes.
                    writer.Write(" {0}", String.Format(culture, "{0,7:N2}", rcwaarde));
                }
                writer.WriteLine();
            }

            return true;
        }
        /// <summary>
        /// haalt de gegevens van de constructie op t.b.v. de opgeslagen berekening
        /// </summary>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool GegevensConstructie()
        {
            if (type == ConstructieType.vlak ||
                type == ConstructieType.deur ||
                type == ConstructieType.paneel ||
                type == ConstructieType.passiefzes)
            {
                // When the element is built from layers, the stored Rc is discarded and rebuilt
                // from the materials, so a value read from XML or set earlier does not survive
                // this call.
                if (metMaterialen)
                {
                    // materialen opgegeven
                    rcwaarde = 0.0;
                    double diktem;
                    foreach (Materiaal materiaal in lijstMaterialen)
                    {
                        // Layers with a thickness of zero or less add nothing to the resistance.
                        if (materiaal.Dikte > 0)
                        {
                            // Thickness is converted from millimetres to metres, e.g. 100 mm
                            // becomes 0.1 m.
                            diktem = (double)(materiaal.Dikte) / 1000.0;
                            // Material layers add thickness divided by lambda; any other layer
                            // type adds its own resistance directly, e.g. 0.1 m with lambda 0.5
                            // adds 0.2, and a cavity with resistance 0.17 adds 0.17.
                            if (materiaal.Type == Materiaal.MateriaalType.materiaal)
                            {
                                // materiaal
                                if (materiaal.Lambda > 0.0001)
                                    rcwaarde = rcwaarde + diktem / materiaal.Lambda;
                            }
                            else
                                // luchtspouw
                                if (materiaal.Weerstand > 0.0001)
                                    rcwaarde = rcwaarde + materiaal.Weerstand;
                        }
                    }
                    if (rcwaarde < 0.0)
                        rcwaarde = 0.0;
                }
            }
            return true;
        }
        #endregion
    }
}
