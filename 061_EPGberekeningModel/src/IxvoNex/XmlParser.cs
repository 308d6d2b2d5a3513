namespace IxvoNex
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Xml;
    using Fouten;
    using System.Globalization;

    /// <summary>
    /// Het type XmlParser is een singleton class
    /// en kan dus maar 1 maal opgestart worden.
    /// Deze klasse wordt gebruikt om XML documenten te lezen
    /// of te schrijven.
    /// </summary>
    class XmlParser
    {
        // singelton member
        private static XmlParser parserclass;

        //------------------------------------
        private XmlDocument xmlDoc;
        private String xmlBestand;
        private xmlStatus status;
        private XmlNode actief;

        //------------------------------------
        private List<xmlStructuurElement> structuur;
        private bool structuurOpgegeven;

        //------------------------------------
        private int elementNummer;
        private int lijstNummer;

        //------------------------------------
        private XmlNode wrdactief;
        private XmlAttribute wrdattribuut;
        private bool heeftWaarde;
        private String wrdString;
        private int wrdInt;
        private double wrdReal;
        private bool wrdIntExcep;
        private bool wrdRealExcep;

        //------------------------------------
        private CultureInfo culture;
        private String tekst;

        enum xmlStatus
        {
            None,
            ReadOnly,
            WriteOnly
        }

        /// <summary>
        /// Constructor van XmlParser klasse
        /// </summary>
        public XmlParser()
        {
            this.xmlDoc = new XmlDocument();
            this.status = xmlStatus.None;
            this.InitXml();

            this.structuur = new List<xmlStructuurElement>();
            this.structuurOpgegeven = false;

            this.elementNummer = 0;
            // -1 means no automatic read has started; AutoLeesVolgendElementXml tests for this to
            // activate the root.
            this.lijstNummer = -1;

            this.InitWaarde();

            this.culture = CultureInfo.InvariantCulture;

            // Writing to the shared error list here makes a later IsFataleFout check stop every
            // operation.
            if (this.xmlDoc == null || this.structuur == null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geheugen,
                                                                     "geheugen"));
            }

        }

        /// <summary>
        /// informatie over de XmlParser klasse
        /// </summary>
        public static XmlParser Parser
        {
            get
            {
                // test of de parser class bestaat
                // zo niet dan maken
                if (parserclass == null)
                {
                    parserclass = new XmlParser();
                }

                return parserclass;
            }
        }

        /// <summary>
        /// Initialiseer de waarden van de Xml afhandeling
        /// </summary>
        private void InitXml()
        {
            this.xmlBestand = String.Empty;
            this.actief = null;
        }

        /// <summary>
        /// Initialiseer de variabelen van de waarden
        /// </summary>
        private void InitWaarde()
        {
            this.wrdactief = null;
            this.wrdattribuut = null;
            this.heeftWaarde = false;
            this.wrdString = String.Empty;
            this.wrdInt = 0;
            this.wrdReal = 0;
            this.wrdIntExcep = false;
            this.wrdRealExcep = false;
        }

        /// <summary>
        /// Open het xml bestand en laad het in het document
        /// en zet de status op opened
        /// 
        /// Deze functie opent het XML bestand en laad het in het document
        /// Alleen in geval er een niet fatale fout is opgetreden is het niet mogelijk
        /// om een XML bestand te openen. Evt. kan je ook de functie 
        /// maakxmlindocument gebruiken om een xml file op te maken. De status
        /// het programma is dan schrijfalleen.
        /// </summary>
        /// <param name="bestand">De naam van het xml bestand</param>
        /// <returns>false/true</returns>
        public bool OpenLeesXmlInDocument(String bestand)
        {
            // Once a fatal error is logged, every open, write and navigation step that checks this
            // becomes a no-op returning false.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // doe iets alleen als de status none is 
            if (this.status == xmlStatus.None)
            {
                // zet eerst de zaken initieel
                this.InitXml();
                this.InitWaarde();

                // zet de status
                this.status = xmlStatus.ReadOnly;
                this.xmlBestand = bestand;

                // het bestand laden, zonder externe entiteiten op te lossen
                this.xmlDoc.XmlResolver = null;
                // Load throws on a missing file or malformed XML; that is not turned into an error
                // entry here, and the status is already ReadOnly.
                this.xmlDoc.Load(this.xmlBestand);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maak het xml document voor in het geheugen, als er eerder
        /// een fout is opgetreden waardoor het niet meer mogelijk is
        /// om het programma goed te verwerken dan is dit ook niet meer
        /// mogelijk.
        /// </summary>
        /// <returns>false/true</returns>
        public bool MaakXmlInDocument()
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // doe iets alleen als de status none is 
            if (this.status == xmlStatus.None)
            {
                // zet eerst de zaken initieel
                this.InitXml();
                this.InitWaarde();

                // zet de status
                this.status = xmlStatus.WriteOnly;
                this.xmlBestand = null;

                // nu het xml in elkaar zetten dit bestaat uit een lijstgewijze
                // structuur.
                XmlNode xmlDecl = this.xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                this.xmlDoc.AppendChild(xmlDecl);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Schrijf het xml uit naar een bestand
        /// 
        /// deze functie kan/moet gebruikt worden om een xml file weg te schrijven
        /// deze kan alleen gebruikt worden als het status op schrijfalleen staat.
        /// </summary>
        /// <param name="bestand">De naam van het xml bestand</param>
        /// <returns>false/true</returns>
        public bool SchrijfXmlNaarBestand(String bestand)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op schrijf staan
            if (this.status == xmlStatus.WriteOnly)
            {
                this.xmlBestand = bestand;
                // Save overwrites an existing file with the same name.
                this.xmlDoc.Save(this.xmlBestand);
                return true;
            }

            return false;
        }

        /// <summary>
        /// De sluiting of nabewerking van het bestand
        /// 
        /// Deze functie moet gebruikt worden om de nabewerking van het XML bestand te doen
        /// en zet de status weer op None.
        /// </summary>
        public void SluitXmlInDocument()
        {
            this.InitWaarde();

            if (this.xmlDoc != null)
            {
                // nabewerking doen
                this.xmlBestand = String.Empty;
                this.status = xmlStatus.None;
                this.elementNummer = 0;
                this.lijstNummer = -1;

                // Clearing the structure means the caller has to register the elements again
                // before the next automatic read.
                this.structuur.Clear();

                // RemoveAll keeps the same XmlDocument object, so the singleton can be reused for
                // reading and then writing within one run.
                this.xmlDoc.RemoveAll();
            }
        }

        /// <summary>
        /// Activeer het root element in het document
        /// 
        /// Deze functie zal het eerste root element uit het opgelezen document
        /// activeren. Dit element kan vervolgens gebruikt worden om te kijken
        /// of je een bepaald kind element hebt.
        /// </summary>
        /// <returns>true/false</returns>
        public bool ActiveerRootElement()
        {
            this.InitWaarde();

            // In geval van de xmldocument wordt het element
            // toegewezen aan het DocumentElement
            if (this.xmlDoc != null)
            {
                this.actief = this.xmlDoc.DocumentElement;

                if (this.actief != null)
                {
                    this.wrdactief = this.actief;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Test of een kind element knoop bestaat
        /// onder het huidige element
        /// de waarde wordt direct toegewezen aan wrdactief.
        /// 
        /// Deze functie zal aan de hand van een opgegeven string kijken of deze
        /// beschikbaar is als kind element onder het actieve element. Dit kan gebruikt
        /// worden bij het aanmaken van een structuurelement
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>true/false</returns>
        public bool BestaatKindElement(String kind)
        {
            this.InitWaarde();

            // doe iets alleen als we kind hebben
            // en een document klopt
            if ((this.xmlDoc != null) && (this.actief != null))
            {
                // waarde van check initieel false
                bool waarde = false;

                // maak de lijst met alle kind elementen
                XmlNodeList lst = this.actief.ChildNodes;

                // zuek in lijst
                foreach (XmlNode nd in lst)
                {
                    // test of de waarde al niet true is
                    // zo ja, geen reden om te testen
                    if (!waarde)
                    {
                        // test de naam
                        if (nd.Name.Equals(kind))
                        {
                            this.wrdactief = nd;
                            waarde = true;
                        }
                    }
                }

                return waarde;
            }

            return false;
        }

        /// <summary>
        /// Deze functie zal geen waarde beschikbaar stellen als het niet is toegewezen
        /// aan een string.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>De waarde van het element</returns>
        public String LeesString(String kind)
        {
            String waarde = "";

            // These readers go through the singleton Parser, not this, so on any other instance
            // they act on the shared parser.
            if (Parser.KindElementWaardeZonderActivatie(kind))
            {
                waarde = Parser.LeesStringWaardeActieveElement();
            }

            return waarde;
        }

        /// <summary>
        /// Deze functie zal alleen 0 teruggeven als het element niet van het
        /// type int is.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>De waarde van het element</returns>
        public int LeesInt(String kind)
        {
            int waarde = 0;

            if (Parser.KindElementWaardeZonderActivatie(kind))
            {
                waarde = Parser.LeesIntWaardeActieveElement();
            }

            return waarde;
        }

        /// <summary>
        /// Deze functie zal alleen false terug geven als het element niet van het
        /// type int is.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>De waarde van het element</returns>
        public bool LeesBool(String kind)
        {
            bool waarde = false;

            if (Parser.KindElementWaardeZonderActivatie(kind))
            {
                waarde = Parser.LeesBoolWaardeActieveElement();
            }

            return waarde;
        }

        /// <summary>
        /// Deze functie zal alleen 0.0 terug geven als het element niet van het
        /// type double is.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>De waarde van het element</returns>
        public double LeesDouble(String kind)
        {
            double waarde = 0.0;

            if (Parser.KindElementWaardeZonderActivatie(kind))
            {
                waarde = Parser.LeesRealWaardeActieveElement();
            }

            return waarde;
        }

        /// <summary>
        /// Deze functie zal kijken of voor het opgegeven kind element een waarde
        /// bestaat en deze doorgeven in de parameter waarde.
        /// </summary>
        /// <typeparam name="TEnum">de enum type</typeparam>
        /// <param name="kind">element naam</param>
        /// <param name="value">De waarde van het element</param>
        public void LeesEnum<TEnum>(String kind, ref TEnum value) where TEnum : struct, IConvertible
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be an enumerated type");
            }

            if (Parser.KindElementWaardeZonderActivatie(kind))
            {
                int waarde = Parser.LeesIntWaardeActieveElement();
                // No range check is made: an integer with no matching enum member still converts
                // to that enum type, and a missing element leaves value unchanged.
                value = (TEnum)Enum.ToObject(typeof(TEnum), waarde);
            }
        }

        /// <summary>
        /// Test of een kind element knoop bestaat
        /// onder het huidige element en kijkt of deze een waarde
        /// heeft. Zo ja dan wordt ok teruggegeven anders niet
        /// Deze kan geconverteerd worden naar een string.
        /// Deze leest alleen de waarde en activeert het huidige element
        /// niet.
        /// 
        /// Deze functie zal aan de hand van een opgegeven string kijken of deze
        /// beschikbaar is als kind element onder het actieve element.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>true/false</returns>
        public bool KindElementWaardeZonderActivatie(String kind)
        {
            // This only sets wrdactief for the value readers that follow; the active element
            // itself stays where it is.
            this.InitWaarde();

            if (this.BestaatKindElement(kind))
            {
                // het kind bestaat dus alles ok
                return true;
            }

            // this.actief is dereferenced for the message, so this failure path assumes an active
            // element exists.
            this.tekst = "'" + kind + "' niet gevonden onder '" + this.actief.Name + "'";
            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                 (int)xmlFoutNummer.elementnietgevonden,
                                                                 this.tekst));

            return false;
        }

        /// <summary>
        /// Test of een kind element knoop bestaat
        /// onder het huidige element en kijkt of deze een waarde
        /// heeft. Zo ja dan wordt ok teruggegeven anders niet
        /// Deze kan geconverteerd worden naar een string.
        /// Deze past het actieve element aan en kan gebruikt
        /// worden om een kind element te activeren.
        /// 
        /// Deze functie zal aan de hand van een opgegeven string kijken of deze
        /// beschikbaar is als kind element onder het actieve element.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>true/false</returns>
        public bool KindElementMetActivatie(String kind)
        {
            this.InitWaarde();

            if (this.BestaatKindElement(kind))
            {
                if (this.wrdactief != null)
                {
                    this.actief = this.wrdactief;
                    return true;
                }
            }

            this.tekst = "'" + kind + "' niet gevonden onder '" + this.actief.Name + "'";
            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                 (int)xmlFoutNummer.elementnietgevonden,
                                                                 this.tekst));

            return false;
        }

        /// <summary>
        /// Test of attribuut knoop bestaat
        /// onder het huidige element
        /// de waarde wordt direct toegewezen aan wrdattribuut.
        /// 
        /// Deze functie zal aan de hand van een opgegeven string kijken of deze
        /// beschikbaar is als attribuut onder het actieve element. Wordt er een attribuut
        /// gevonden dan wordt deze actief gezet.
        /// </summary>
        /// <param name="attrib">attribuut naam</param>
        /// <returns>true/false</returns>
        public bool BestaatAttribuutElement(String attrib)
        {
            this.InitWaarde();

            // doe iets alleen als we attribuut hebben
            // en een document klopt
            if (this.actief != null)
            {
                // waarde van check initieel false
                bool waarde = false;

                // maak de lijst met alle attributen
                XmlAttributeCollection lst = this.actief.Attributes;

                // zuek in lijst
                foreach (XmlAttribute attr in lst)
                {
                    // test of de waarde al niet true is
                    // zo ja, geen reden om te testen
                    if (!waarde)
                    {
                        // test de naam
                        if (attr.Name.Equals(attrib))
                        {
                            this.wrdactief = this.actief;
                            this.wrdattribuut = attr;
                            waarde = true;
                        }
                    }
                }

                return waarde;
            }

            return false;
        }

        /// <summary>
        /// Test of attribuut knoop bestaat
        /// onder het huidige element
        /// de waarde wordt direct toegewezen aan wrdattribuut.
        /// 
        /// Deze functie zal aan de hand van een opgegeven string kijken of deze
        /// beschikbaar is als attribuut onder het actieve element. Wordt er een attribuut
        /// gevonden dan wordt deze actief gezet.
        /// Deze functie zal tevens een fout melden indien het attribuut niet wordt gevonden.
        /// </summary>
        /// <param name="attrib">attribuut naam</param>
        /// <returns>true/false</returns>
        public bool AttribuutElementWaarde(String attrib)
        {
            if (this.BestaatAttribuutElement(attrib))
            {
                return true;
            }

            FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                 (int)xmlFoutNummer.attribuutnietgevonden,
                                                                 attrib));

            return false;
        }

        /// <summary>
        /// zoek het element in lijst van kind elementen,
        /// maak het actief. Hierdoor kan het cyclisch uitlezen getest worden.
        /// 
        /// Deze functie zal het eerste element zoeken wat bij het opgegeven kind
        /// elementnaam hoort. Het element wordt actief gezet zodat deze uitgelezen kan worden.
        /// Maar alleen indien het element bestaat anders wordt false teruggegeven.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>false/true</returns>
        public bool ZoekEersteKindElementMetActivatie(String kind)
        {
            this.InitWaarde();

            // doe iets alleen als we kind hebben
            // en een document klopt
            if (this.actief != null)
            {
                // waarde van check initieel false
                bool waarde = false;

                // maak de lijst met alle kind elementen
                XmlNodeList lst = this.actief.ChildNodes;

                // zuek in lijst
                foreach (XmlNode nd in lst)
                {
                    // test of de waarde al niet true is
                    // zo ja, geen reden om te testen
                    if (!waarde)
                    {
                        // test de naam
                        if (nd.Name.Equals(kind))
                        {
                            this.actief = nd;
                            this.wrdactief = nd;
                            waarde = true;
                        }
                    }
                }

                return waarde;
            }

            return false;
        }

        /// <summary>
        /// Zoek het volgende element in lijst van kind elementen,
        /// maak het actief. Hierdoor kan het cyclisch uitlezen getest worden.
        /// 
        /// Deze functie zal eerst het ouder element zoeken van het actieve element.
        /// In het ouderelement zal vervolgens het opgegeven kind element naam gezocht
        /// worden waarbij deze actief wordt gezet. Wordt er niets gevonden dan wordt
        /// het ouder element actief gezet.
        /// </summary>
        /// <param name="kind">element naam</param>
        /// <returns>false/true</returns>
        public bool ZoekVolgendKindElementMetActivatie(String kind)
        {
            // A failed search leaves the parent active, not the original node, so callers must
            // reset the active element before the next lookup.
            this.InitWaarde();

            // doe iets alleen als we kind hebben
            // en een document klopt
            if (this.actief != null)
            {
                // pak het ouderelement van het huidige actieve element
                XmlNode parent = this.actief.ParentNode;

                // doe iets alleen als er een ouder element is
                if (parent != null)
                {
                    // waarde van check initieel false
                    bool waarde = false;

                    // altijd false gaan we net voorbij het actieve element
                    bool volgende = false;

                    // maak de lijst met alle kind elementen van het ouder
                    XmlNodeList lst = parent.ChildNodes;

                    // zuek in lijst
                    foreach (XmlNode nd in lst)
                    {
                        // bepaal op basis van de volgende waarde pas wat te doen
                        if (!volgende)
                        {
                            // de volgende waarde is false dus we moeten nog
                            // op zoek naar het actieve element
                            if (nd == this.actief)
                            {
                                volgende = true;
                            }
                        }
                        else
                        {
                            if (!waarde)
                            {
                                // vind het eerste element met name kind
                                // test vervolgens de naam
                                if (nd.Name.Equals(kind))
                                {
                                    this.actief = nd;
                                    this.wrdactief = nd;
                                    waarde = true;
                                }
                            }
                        }
                    }

                    // in geval waarde false is het ouder element weer actief
                    if (!waarde)
                    {
                        this.actief = parent;
                    }

                    return waarde;
                }
            }

            return false;
        }

        /// <summary>
        /// make the parent active
        /// </summary>
        /// <returns>is parent niet null dan geef true terug</returns>
        public bool MaakOuderActief()
        {
            if ((this.actief != null) && (this.actief.ParentNode != null))
            {
                // get the parent node
                this.actief = this.actief.ParentNode;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Geef de actueel actieve xmlnode terug
        /// </summary>
        /// <returns>XmlNode</returns>
        public XmlNode GeefActieveElement()
        {
            return this.actief;
        }

        /// <summary>
        /// zet het actieve element op een bepaalde node
        /// </summary>
        /// <param name="element">deze node wordt actief</param>
        /// <returns>als node niet null is dan true, anders false</returns>
        public bool ZetActieveElement(XmlNode element)
        {
            this.InitWaarde();

            if (element != null)
            {
                this.actief = element;
                this.wrdactief = element;
                return true;
            }

            return false;
        }

        /// <summary>
        /// requests of het actieve element de opgegeven naam heeft
        /// </summary>
        /// <param name="element">element dat je wilt testen</param>
        /// <returns>true of false</returns>
        public bool IsActieveElement(String element)
        {
            if ((this.actief != null) && (this.actief.Name.Equals(element)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// geef de waarde van de naam van het actieve element terug
        /// </summary>
        /// <returns>element naam of null</returns>
        public String GeefNaamActieveElement()
        {
            if (this.actief != null)
            {
                return this.actief.Name;
            }

            return null;
        }

        /// <summary>
        /// lees de waarde van het actieve element als string
        /// </summary>
        /// <returns>waarde van actieve element</returns>
        public String LeesStringWaardeActieveElement()
        {
            // An element without a text child, such as an empty element, returns "" with no error
            // as long as an element is active.
            if (this.BepaalElementWaarde())
            {
                return wrdString;
            }

            if (this.wrdactief == null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen element actief"));
            }

            return "";
        }

        /// <summary>
        /// lees de waarde van het actieve element als int
        /// </summary>
        /// <returns>waarde van actieve element</returns>
        public int LeesIntWaardeActieveElement()
        {
            if (this.BepaalElementWaarde() && !wrdIntExcep)
            {
                return wrdInt;
            }

            if (this.wrdactief != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                    (int)xmlFoutNummer.geenwaarde,
                    "geen juiste waarde voor " + this.wrdactief.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen element actief"));
            }

            return 0;
        }

        /// <summary>
        /// lees de waarde van het actieve element als bool
        /// </summary>
        /// <returns>waarde van actieve element</returns>
        public bool LeesBoolWaardeActieveElement()
        {
            // Only the integer 1 reads as true; any other integer, including 2 or -1, reads as
            // false, and text such as "true" is reported as an error.
            if (this.BepaalElementWaarde() && !wrdIntExcep)
            {
                if (wrdInt == 1)
                {
                    return true;
                }

                return false;
            }

            if (this.wrdactief != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen juiste waarde voor " + this.wrdactief.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen element actief"));
            }

            return false;
        }

        /// <summary>
        /// lees de waarde van het actieve element als double
        /// </summary>
        /// <returns>waarde van actieve element</returns>
        public double LeesRealWaardeActieveElement()
        {
            if (this.BepaalElementWaarde() && !wrdRealExcep)
            {
                return wrdReal;
            }

            if (this.wrdactief != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen juiste waarde voor " + this.wrdactief.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen element actief"));
            }

            return 0.0;
        }

        /// <summary>
        /// lees de waarde van het actieve attribuut als string
        /// </summary>
        /// <returns>waarde van actieve attribuut</returns>
        public String LeesStringWaardeActieveAttribuut()
        {
            if (this.BepaalAttribuutWaarde())
            {
                return wrdString;
            }

            if (this.wrdattribuut != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen juiste waarde voor " + this.wrdattribuut.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen attribuut actief"));
            }

            // On failure the attribute reader returns the fixed text " geen waarde" rather than an
            // empty string, so callers cannot tell it from real content by emptiness.
            return " geen waarde";
        }

        /// <summary>
        /// lees de waarde van het actieve attribuut als int
        /// </summary>
        /// <returns>waarde van actieve attribuut</returns>
        public int LeesIntWaardeActieveAttribuut()
        {
            if (this.BepaalAttribuutWaarde() && !wrdIntExcep)
            {
                return wrdInt;
            }

            if (this.wrdattribuut != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen juiste waarde voor " + this.wrdattribuut.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen attribuut actief"));
            }

            return 0;
        }

        /// <summary>
        /// lees de waarde van het actieve attribuut als bool
        /// </summary>
        /// <returns>waarde van actieve attribuut</returns>
        public bool LeesBoolWaardeActieveAttribuut()
        {
            if (this.BepaalAttribuutWaarde() && !wrdIntExcep)
            {
                if (wrdInt == 1)
                {
                    return true;
                }

                return false;
            }

            if (this.wrdattribuut != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen juiste waarde voor " + this.wrdattribuut.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen attribuut actief"));
            }

            return false;
        }

        /// <summary>
        /// lees de waarde van het actieve attribuut als double
        /// </summary>
        /// <returns>waarde van actieve attribuut</returns>
        public double LeesRealWaardeActieveAttribuut()
        {
            if (this.BepaalAttribuutWaarde() && !wrdRealExcep)
            {
                return wrdReal;
            }

            if (this.wrdattribuut != null)
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen juiste waarde voor " + this.wrdattribuut.Name));
            }
            else
            {
                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                     (int)xmlFoutNummer.geenwaarde,
                                                                     "geen attribuut actief"));
            }

            return 0.0;
        }

        /// <summary>
        /// set de structuur van het te verwerken xml bestand
        /// </summary>
        /// <param name="element"></param>
        public void ElementStructuur(xmlStructuurElement element)
        {
            this.structuur.Add(element);
            // Entries are kept in call order; the first added must be the root, and that order
            // also sets the order children are read in.
            this.structuurOpgegeven = true;
        }

        /// <summary>
        /// Deze routine zal de structuur van een xml volgens de eerder ingestelde elementen 
        /// lezen.
        /// </summary>
        /// <returns></returns>
        public bool AutoLeesVolgendElementXml()
        {
            // doe niks als er fouten zijn opgetreden
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            // doe niks als er niet een structuur is ingegeven
            if (!this.structuurOpgegeven)
            {
                return false;
            }

            // set initieel het teruggegeven element nummer op 0
            this.elementNummer = 0;

            // The root is activated and matched against the first structure entry only on the
            // first call, while lijstNummer is still -1; later calls continue from the saved
            // position in the structure list.
            if ((this.lijstNummer == -1) && this.ActiveerRootElement())
            {
                // we hebben structuur dus we mogen beginnen
                if (this.structuur.Count > 0)
                {
                    // pak het eerste element
                    xmlStructuurElement s = this.structuur.ElementAt(0);

                    // The first structure entry must describe the root element, so the structure
                    // list must be filled root first before reading starts.
                    if (s.elementNaam.Equals(this.GeefNaamActieveElement()))
                    {
                        // we hebben de eerste
                        s.verwerk = xmlVerwerking.starten;
                        this.lijstNummer = 0;
                    }
                    else
                    {
                        // A root name mismatch is logged as fatal and lijstNummer stays -1, so the
                        // IsFataleFout check below stops this call and every later one.
                        this.tekst = "root element '" + s.elementNaam + "' niet gevonden in '" + this.xmlBestand + "'";
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                             (int)xmlFoutNummer.geenrootelement,
                                                                             this.tekst));
                    }
                }
                else
                {
                    return false;
                }
            }

            // we voeren minimaal 1 keer uit, alleen als er geen fatale fout is.
            if (!FoutAfhandeling.Instantie.IsFataleFout())
            {
                if (this.AutoVerwerkElementInStructuur())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deze routine geeft het actuele volgende element nummer terug
        /// deze moet worden opgeroepen na de routine die de auto rij leest
        /// </summary>
        /// <returns>het element nummer of 0 indien niets gevonden</returns>
        public int GeefAutoElementNummer()
        {
            return this.elementNummer;
        }

        /// <summary>
        /// geef het ouder element van 'elem' terug
        /// </summary>
        /// <param name="elem">het opgegeven element</param>
        /// <returns>xmlstructuur van het ouder element</returns>
        private xmlStructuurElement GeefOuderElement(xmlStructuurElement elem)
        {
            xmlStructuurElement oelem = null;

            // The root and parentless entries have ouderElement at most 0 and get null without any
            // error; a positive number that matches no entry is fatal.
            if (elem.ouderElement > 0)
            {
                foreach (xmlStructuurElement s in this.structuur)
                {
                    if (s.elementNummer == elem.ouderElement)
                    {
                        // With no break the last entry carrying the number wins, so element
                        // numbers are expected to be unique.
                        oelem = s;
                    }
                }

                if (oelem == null)
                {
                    this.tekst = "ouder element van '" + elem.elementNaam + "' niet gevonden";
                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                         (int)xmlFoutNummer.elementnietgevonden,
                                                                         this.tekst));
                }
            }

            return oelem;
        }

        /// <summary>
        /// deze routine zal kijken of een elementnaam daadwerkelijk in de lijst
        /// voorkomt en het type laten bepalen wat er met het element moet gebeuren
        /// </summary>
        /// <returns>true of false</returns>
        private bool AutoVerwerkElementInStructuur()
        {
            // in geval er een fout is stop hier mee
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            // alleen doen als je verwerken mag, anders niet nodig
            if (this.lijstNummer >= 0)
            {
                // in geval waar we iets willen doen stel de check vlag in
                bool waarde = false;

                // initiele waarden
                int elmnr = -1;
                int elmnr1 = -1;

                // een assistent
                xmlStructuurElement elem = this.structuur.ElementAt(this.lijstNummer);
                // The state machine advances one element per call: starten returns the element to
                // the caller, while initialiseren, verwerken, controleren and volgende recurse
                // until the next element is ready or the tree is exhausted.
                xmlVerwerking status = elem.verwerk;

                // de verwerking routine
                switch (status)
                {
                    case xmlVerwerking.geenstatus:
                        return false;

                    // Each time an element is started its count goes up; a second occurrence of an
                    // element marked eenmalig or maxeenmalig is fatal and ends the walk.
                    case xmlVerwerking.starten:
                        // eerst de teller ophogen
                        elem.aantal++;

                        // test of er meer keer in geval van shall-be-once
                        if (elem.aantal > 1)
                        {
                            if ((elem.elementStatus == xmlElementStatus.eenmalig) || (elem.elementStatus == xmlElementStatus.maxeenmalig))
                            {
                                xmlStructuurElement pelem = this.GeefOuderElement(elem);
                                if (pelem != null)
                                {
                                    tekst = "'" + elem.elementNaam + "' komt meer dan 1 keer voor onder '" + pelem.elementNaam + "'";
                                }
                                else
                                {
                                    tekst = "'" + elem.elementNaam + "' komt meer dan 1 keer voor";
                                }

                                FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                                     (int)xmlFoutNummer.elementmeerdaneenmalig,
                                                                                     tekst));

                                return false;
                            }
                        }


                        // eerst de waarde opslaan
                        elem.huidig = this.GeefActieveElement();

                        // geef de code van het element terug
                        this.elementNummer = elem.elementNummer;

                        // zet de code op initialiseren
                        elem.verwerk = xmlVerwerking.initialiseren;

                        // geef terug true
                        return true;

                    // Child entries are reset each time their parent starts, so counts and saved
                    // nodes from an earlier occurrence of the parent never carry over to the next
                    // one.
                    case xmlVerwerking.initialiseren:
                        // initialiseer de waarden van het element
                        foreach (xmlStructuurElement s in this.structuur)
                        {
                            // Children are found by ouderElement equal to the parent's
                            // elementNummer; entries whose numbers do not link up this way are
                            // never visited.
                            if (s.ouderElement == elem.elementNummer)
                            {
                                s.aantal = 0;
                                s.huidig = null;
                                s.verwerk = xmlVerwerking.geenstatus;
                            }
                        }

                        // zet de code op verwerken
                        elem.verwerk = xmlVerwerking.verwerken;

                        // herstart de code
                        return this.AutoVerwerkElementInStructuur();

                    // The first child entry still in geenstatus is taken, in list order, so the
                    // XML is read child type by child type in the order the structure was given,
                    // not in document order.
                    case xmlVerwerking.verwerken:
                        // zoek een element met opgegeven ouder en geenstatus
                        elmnr = -1;
                        foreach (xmlStructuurElement s in this.structuur)
                        {
                            if (elmnr < 0)
                            {
                                // alleen als we inderdaad een kandidaat hebben
                                if ((s.ouderElement == elem.elementNummer) && (s.verwerk == xmlVerwerking.geenstatus))
                                {
                                    elmnr = this.structuur.IndexOf(s);
                                }
                            }
                        }

                        // in deze situatie gaan we weer iets doen met een element
                        // in deze situatie wordt het huidige element weer hoofd element.
                        // Voordat we weer aan de slag gaan eerst het element activeren dat was opgeslagen.
                        if (elmnr >= 0)
                        {
                            // voordat je verder gaat het actieve element aanpassen
                            this.ZetActieveElement(elem.huidig);

                            // pak het gevonden volgende actieve element
                            xmlStructuurElement s = this.structuur.ElementAt(elmnr);

                            // test of we op kunnen zoeken nodig is
                            if (this.ZoekEersteKindElementMetActivatie(s.elementNaam))
                            {
                                // A child found in the document becomes the current entry and is
                                // started on the next pass, which hands it back to the caller.
                                this.lijstNummer = elmnr;
                                s.verwerk = xmlVerwerking.starten;

                                // herstart de code
                                return this.AutoVerwerkElementInStructuur();
                            }
                            else
                            {
                                // we kunnen niet dieper dus hoeft niet in processing
                                // maar we zetten nu deze status op controle en testen
                                this.lijstNummer = elmnr;
                                // fakey controle van het element met ouder
                                s.huidig = null;
                                s.verwerk = xmlVerwerking.controleren;
                                return this.AutoVerwerkElementInStructuur();
                            }
                        }
                        else
                        {
                            // als er geen element is gevonden werken we met het element
                            // verder alsof alles is verwerkt er komen immers geen nieuwe meer
                            elem.verwerk = xmlVerwerking.controleren;

                            // herstart de code
                            return this.AutoVerwerkElementInStructuur();
                        }

                    // Requirement check: with aantal 0, willekeurig and maxeenmalig are accepted,
                    // while eenmalig and mineenmalig are fatal when the element has a parent
                    // entry. The root has no parent, so it is never reported here.
                    case xmlVerwerking.controleren:
                        // ook fakey controle 
                        if (elem.huidig != null)
                        {
                            this.ZetActieveElement(elem.huidig);
                        }

                        waarde = false;

                        // test voor dat soort elementen dat niet nodig is
                        if (elem.aantal == 0)
                        {
                            if ((elem.elementStatus == xmlElementStatus.willekeurig)
                               || (elem.elementStatus == xmlElementStatus.maxeenmalig))
                            {
                                waarde = true;
                            }
                        }

                        // test niet als geen probleem bestaat
                        if (!waarde)
                        {
                            xmlStructuurElement delem = this.GeefOuderElement(elem);
                            if (delem != null)
                            {
                                if ((elem.elementStatus == xmlElementStatus.eenmalig) && (elem.aantal == 0))
                                {
                                    this.tekst = "'" + elem.elementNaam + "' komt niet voor onder '" + delem.elementNaam + "'";
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                                         (int)xmlFoutNummer.elementeenmalig,
                                                                                         this.tekst));
                                }

                                if ((elem.elementStatus == xmlElementStatus.mineenmalig) && (elem.aantal == 0))
                                {
                                    this.tekst = "'" + elem.elementNaam + "' komt niet voor onder '" + delem.elementNaam + "'";
                                    FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                                                                                         (int)xmlFoutNummer.elementmineenmalig,
                                                                                         this.tekst));
                                }
                            }
                        }

                        // test op fatale fout
                        if (FoutAfhandeling.Instantie.IsFataleFout())
                        {
                            return false;
                        }

                        // ga verder met de volgende fase
                        elem.verwerk = xmlVerwerking.volgende;

                        // herstart de code
                        return this.AutoVerwerkElementInStructuur();

                    // After one occurrence, the walk looks for the next sibling with the same name
                    // after the saved node; if one is found, the same entry starts again and its
                    // count goes up.
                    case xmlVerwerking.volgende:
                        // hier moeten we zoeken naar een nieuw element in de lijst met kinderen
                        if (elem.huidig != null)
                        {
                            this.ZetActieveElement(elem.huidig);
                            if (this.ZoekVolgendKindElementMetActivatie(elem.elementNaam))
                            {
                                elem.verwerk = xmlVerwerking.starten;

                                // herstart de code
                                return this.AutoVerwerkElementInStructuur();
                            }
                        }

                        // er was 1 iteratie geweest en we hebben geen andere kindje gevonden dus we moeten 1 opstap maken
                        // met dit huidige element de verwerkingscode op klaar zetten.
                        elem.verwerk = xmlVerwerking.klaar;

                        // zoek de volgende "verwerk" op
                        elmnr1 = -1;
                        foreach (xmlStructuurElement s in this.structuur)
                        {
                            // alleen het eerste gevonden element
                            if (elmnr1 < 0)
                            {
                                // alleen als we inderdaad een kandidaat hebben
                                if ((s.elementNummer == elem.ouderElement) && (s.verwerk == xmlVerwerking.verwerken))
                                {
                                    elmnr1 = this.structuur.IndexOf(s);
                                }
                            }
                        }

                        // als er een element is gevonden set dan de volgende iteratie
                        // anders verlaten we de routine
                        if (elmnr1 >= 0)
                        {
                            this.lijstNummer = elmnr1;

                            // herstart de code
                            return this.AutoVerwerkElementInStructuur();
                        }
                        else
                        {
                            // No parent is left in verwerken, so the whole structure has been
                            // walked and the caller's read loop ends.
                            return false;
                        }

                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Schrijf commentaar
        /// </summary>
        /// <param name="regel">tekst</param>
        /// <returns>false/true</returns>
        public bool SchrijfCommentaar(String regel)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op status write only staan
            if (this.status == xmlStatus.WriteOnly)
            {
                // maak een nieuwe knoop
                XmlComment node = this.xmlDoc.CreateComment(regel);

                // kijk of het actieve element null is 
                // zo ja, toev. aan xml voor alle elementen
                // zo nee, toevoegen aan het element
                if (this.actief == null)
                {
                    // With no active element the comment goes at document level, before or after
                    // the root depending on when this is called.
                    this.xmlDoc.AppendChild(node);
                }
                else
                {
                    this.actief.AppendChild(node);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf het element met de naam root als root element
        /// </summary>
        /// <param name="root">de naam die gebruikt moet worden</param>
        /// <returns>false/true</returns>
        public bool SchrijfRootElement(String root)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op status write only staan
            if (this.status == xmlStatus.WriteOnly)
            {
                // maak een nieuwe knoop
                // en plak hem in het xml model
                XmlNode node = this.xmlDoc.CreateElement(root);
                // A second root would make AppendChild throw, since a document allows only one
                // element at top level.
                this.xmlDoc.AppendChild(node);

                // maak het actief
                this.actief = node;

                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <returns></returns>
        public bool SchrijfElement(String element)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op status write only staan 
            // ook liefst een actief element
            if ((this.status == xmlStatus.WriteOnly) && (this.actief != null))
            {
                // maak een nieuwe knoop
                XmlNode node = this.xmlDoc.CreateElement(element);

                // voeg hem toe aan het huidige element en maak hem actief
                this.actief.AppendChild(node);
                // The new element becomes active, so nested writes go inside it; MaakOuderActief
                // is needed to step back out.
                this.actief = node;

                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetWaardeZonderActivatie(String element, String waarde)
        {
            if (this.SchrijfElementWaarde(element, waarde))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetWaardeZonderActivatie(String element, int waarde)
        {
            // The invariant culture keeps a dot as the decimal separator and no group separators,
            // so the output can be read back by BepaalWaarde.
            String s = waarde.ToString(this.culture);
            if (this.SchrijfElementWaarde(element, s))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetWaardeZonderActivatie(String element, double waarde)
        {
            String s = waarde.ToString(this.culture);
            if (this.SchrijfElementWaarde(element, s))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetWaardeZonderActivatie(String element, bool waarde)
        {
            // Booleans are written as "1" and "0", which is what LeesBoolWaardeActieveElement
            // reads back as true and false.
            String s = "0";
            if (waarde)
            {
                s = "1";
            }

            if (this.SchrijfElementWaarde(element, s))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetWaardeTrueFalseZonderActivatie(String element, bool waarde)
        {
            // This form writes "true" or "false", which this class's own bool readers do not
            // accept.
            String s = "false";
            if (waarde)
            {
                s = "true";
            }

            if (this.SchrijfElementWaarde(element, s))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// voeg attribuut met waarde toe aan het actieve element
        /// </summary>
        /// <param name="attribuut">waarde die bij het element behoort</param>
        /// <param name="waarde">waarde voor het attribuut</param>
        /// <returns>true of false</returns>
        public bool VoegAttribuutToe(String attribuut, String waarde)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op status write only staan 
            // ook liefst een actief element
            if ((this.status == xmlStatus.WriteOnly) && (this.actief != null))
            {
                // maak eerst het atribuut

                XmlAttribute attr = this.xmlDoc.CreateAttribute(attribuut);
                attr.AppendChild(this.xmlDoc.CreateTextNode(waarde));

                this.actief.Attributes.Append(attr);

                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief. voeg daarbij een attribuut toe met waarde aan het element.
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetAttribuutMetWaardeZonderActivatie(String element, String attribuut, String attwaarde, double waarde)
        {
            String s = waarde.ToString(this.culture);
            return this.SchrijfElementMetAttribuutMetWaarde(element, attribuut, attwaarde, s);
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief. voeg daarbij een attribuut toe met waarde aan het element.
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        public bool SchrijfElementMetAttribuutMetWaardeZonderActivatie(String element, String attribuut, String attwaarde, String waarde)
        {
            return this.SchrijfElementMetAttribuutMetWaarde(element, attribuut, attwaarde, waarde);
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief. voeg daarbij een attribuut toe met waarde aan het element.
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        private bool SchrijfElementMetAttribuutMetWaarde(String element, String attribuut, String attwaarde, String waarde)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op status write only staan 
            // ook liefst een actief element
            if ((this.status == xmlStatus.WriteOnly) && (this.actief != null))
            {
                // maak eerst het element

                XmlNode node = this.xmlDoc.CreateElement(element);
                node.AppendChild(this.xmlDoc.CreateTextNode(waarde));

                this.actief.AppendChild(node);

                // maak dan het atribuut

                XmlAttribute attr = this.xmlDoc.CreateAttribute(attribuut);
                attr.AppendChild(this.xmlDoc.CreateTextNode(attwaarde));

                node.Attributes.Append(attr);

                return true;
            }

            return false;
        }

        /// <summary>
        /// bepaal de actieve elementwaarde
        /// </summary>
        /// <returns></returns>
        private bool BepaalElementWaarde()
        {
            this.heeftWaarde = false;
            if (wrdactief != null)
            {
                if (wrdactief.HasChildNodes)
                {
                    // pak de waarde die achter zit
                    for (int i = 0; i < wrdactief.ChildNodes.Count; i++)
                    {
                        if (wrdactief.ChildNodes[i].NodeType == XmlNodeType.Text)
                        {
                            this.heeftWaarde = true;
                            this.wrdString = wrdactief.ChildNodes[i].InnerText;
                        }
                    }
                }

                return BepaalWaarde();
            }

            return false;
        }

        /// <summary>
        /// bepaal de actieve attribuutwaarde
        /// </summary>
        /// <returns></returns>
        private bool BepaalAttribuutWaarde()
        {
            this.heeftWaarde = false;
            if (wrdattribuut != null)
            {
                if (wrdattribuut.HasChildNodes)
                {
                    // pak de waarde die achter zit
                    for (int i = 0; i < wrdattribuut.ChildNodes.Count; i++)
                    {
                        if (wrdattribuut.ChildNodes[i].NodeType == XmlNodeType.Text)
                        {
                            this.heeftWaarde = true;
                            this.wrdString = wrdattribuut.ChildNodes[i].InnerText;
                        }
                    }
                }

                return BepaalWaarde();
            }

            return false;
        }

        /// <summary>
        /// bepaal de waarde op basis van de string waarde
        /// </summary>
        /// <returns></returns>
        private bool BepaalWaarde()
        {
            // The text is parsed both as int and as double with the invariant culture, and failure
            // is recorded in a flag instead of thrown. For example "2.5" gives wrdIntExcep true
            // and wrdReal 2.5, while "3" gives both 3 and 3.0.
            if (this.heeftWaarde)
            {
                this.wrdInt = 0;
                this.wrdReal = 0;
                this.wrdIntExcep = false;
                this.wrdRealExcep = false;

                try
                {
                    // Leading and trailing whitespace is accepted by int.Parse's default integer
                    // style, but thousands separators and decimals are not.
                    this.wrdInt = int.Parse(this.wrdString, this.culture);
                }
                catch (FormatException)
                {
                    this.wrdInt = 0;
                    this.wrdIntExcep = true;
                }
                catch (OverflowException)
                {
                    this.wrdInt = 0;
                    this.wrdIntExcep = true;
                }

                try
                {
                    this.wrdReal = double.Parse(this.wrdString, this.culture);
                }
                catch (FormatException)
                {
                    this.wrdReal = 0.0;
                    this.wrdRealExcep = true;
                }
                catch (OverflowException)
                {
                    this.wrdReal = 0.0;
                    this.wrdRealExcep = true;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// schrijf een element als kind van het actieve element met een waarde maar
        /// geef hem niet actief
        /// </summary>
        /// <param name="element">element waarvan de naam gebruikt wordt als elementnaam</param>
        /// <param name="waarde">de waarde die aan het element gekoppeld moet worden</param>
        /// <returns></returns>
        private bool SchrijfElementWaarde(String element, String waarde)
        {
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            if (this.xmlDoc == null)
            {
                return false;
            }

            // check de status, moet op status write only staan 
            // ook liefst een actief element
            if ((this.status == xmlStatus.WriteOnly) && (this.actief != null))
            {
                // maak een nieuwe knoop
                XmlNode node = this.xmlDoc.CreateElement(element);
                node.AppendChild(this.xmlDoc.CreateTextNode(waarde));

                // voeg hem toe aan het huidige element
                this.actief.AppendChild(node);

                return true;
            }

            return false;
        }
    }
}
