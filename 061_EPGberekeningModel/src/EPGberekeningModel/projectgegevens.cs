/*
 * Holds the general project data: file name, project name and number, description, building
 * address, client and adviser. It moves this data between the model and the shared IxvoNex XML
 * parser. LeesXml reads from whatever element the parser has active. It fills the four strings
 * directly and hands the address and both Bedrijf objects to their own LeesXml, reading client and
 * adviser only when their child element exists and recording that in a flag. SchrijfXml writes a
 * ProjectData element only after a read, and includes client and adviser only when their flags are
 * set.
 */
using System.Xml.Serialization;

namespace EPGberekeningModel
{
    class ProjectGegevens
    {
        /// <summary>
        /// Element names shared by reading and writing; the ProjectGegevens constant holds
        /// "ProjectData", which only SchrijfXml uses, because LeesXml expects the parser to be on
        /// that element already.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Bestandsnaam = "Bestandsnaam";
            public const string Projectnaam = "Projectnaam";
            public const string Projectnummer = "Projectnummer";
            public const string Omschrijving = "Omschrijving";
            public const string Opdrachtgever = "Opdrachtgever";
            public const string Adviseur = "Adviseur";
            public const string ProjectGegevens = "ProjectData";
        }

        private string bestandsNaam;            // Naam EPG berekeningsbestand
        private string projectNaam;             // naam van het project
        private string projectNummer;           // nummer van het project
        private string omschrijving;            // omschrijving van het project
        private AdresGegevens adresGebouw;      // adresgegevens
        private Bedrijf opdrachtgever;          // opdrachtgever
        private Bedrijf adviseur;               // adviseur
        private bool opgaveProjectgegevens;     // zijn de projectgegevens opgegeven
        private bool opgaveOpdrachtgever;       // zijn gegevens opdrachtgever opgegeven
        private bool opgaveAdviseur;            // zijn gegevens adviseur opgegeven

        /// <summary>
        /// Starts with empty strings and new sub-objects so a fresh instance holds no nulls, and
        /// with all three flags false so SchrijfXml writes nothing before LeesXml has run.
        /// </summary>
        public ProjectGegevens()
        {
            this.bestandsNaam = "";
            this.projectNaam = "";
            this.projectNummer = "";
            this.omschrijving = "";

            this.adresGebouw = new AdresGegevens();
            this.opdrachtgever = new Bedrijf();
            this.adviseur = new Bedrijf();

            this.opgaveProjectgegevens = false;
            this.opgaveOpdrachtgever = false;
            this.opgaveAdviseur = false;
        }

        /// <summary>
        /// Each string child is optional and keeps its empty default when absent; the address is
        /// read unconditionally, then client and adviser. The result comes from the shared error
        /// handler, not only from what this call recorded, so a fatal error already present makes
        /// it false.
        /// </summary>
        public bool LeesXml()
        {

            // Het projectgegevens kan starten met het bestandsnaam
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bestandsnaam))
            {
                this.bestandsNaam = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            // lees de projectnaam
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Projectnaam))
            {
                this.projectNaam = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            // lees het projectnummer
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Projectnummer))
            {
                this.projectNummer = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            // lees de omschrijving
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Omschrijving))
            {
                this.omschrijving = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            // adres
            this.adresGebouw.LeesXml();
            // Set even when none of the elements above were found, so any completed read makes
            // SchrijfXml emit a ProjectData element.
            this.opgaveProjectgegevens = true;          // er zijn projectgegevens

            DetermineOpgaveOpdrachtgever();
            DetermineOpgaveAdviseur();

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }
        /// <summary>
        /// Resets the flag first, so reading input without a client clears an earlier true value.
        /// Existence is checked before activation; after Bedrijf.LeesXml has read inside the child,
        /// MaakOuderActief returns to the project element so the adviser lookup that follows
        /// searches the right place.
        /// </summary>
        private void DetermineOpgaveOpdrachtgever()
        {
            this.opgaveOpdrachtgever = false;
            if (IxvoNex.XmlParser.Parser.BestaatKindElement(EigenschapNamen.Opdrachtgever))
            {
                // er staan wel adressen
                if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Opdrachtgever))
                {
                    this.opdrachtgever.LeesXml();
                    this.opgaveOpdrachtgever = true;
                    IxvoNex.XmlParser.Parser.MaakOuderActief();   // teruggaan naarouder (Projectgegevens)
                }
            }
        }
        /// <summary>
        /// Same pattern as the client: reset the flag, check existence, activate, read, return to
        /// the parent so the parser is left on the project element.
        /// </summary>
        private void DetermineOpgaveAdviseur()
        {
            this.opgaveAdviseur = false;
            if (IxvoNex.XmlParser.Parser.BestaatKindElement(EigenschapNamen.Adviseur))
            {
                if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Adviseur))
                {
                    this.adviseur.LeesXml();
                    this.opgaveAdviseur = true;
                    IxvoNex.XmlParser.Parser.MaakOuderActief();   // teruggaan naarouder (Projectgegevens)
                }
            }
        }
        /// <summary>
        /// Returns only the error-handler state when no project data was read. Inside ProjectData
        /// the four strings are always written, even when empty; every SchrijfElement that opens an
        /// element is matched by one MaakOuderActief.
        /// </summary>
        public bool SchrijfXml()
        {
            // voor de Generieke EPG-XML uitvoer is project data
            //<ProjectData>
            //  <Bestandsnaam />                -       [opt]
            //  <Projectnaam />                 -       [opt]
            //  <Projectnummer />               -       [opt]
            //  <Omschrijving />                -       [opt]
            //  <Adres>                         - [opt]
            //  . . .                                 
            //  </Adres>
            //  <Opdrachtgever>                 - [opt]
            //  . . .
            //  </Opdrachtgever>
            //  <Adviseur>                      - [opt]
            //  . . .
            //  </Adviseur>
            //</ProjectData>
        
            if (( this.opgaveProjectgegevens ) &&
                ( IxvoNex.XmlParser.Parser.SchrijfElement( EigenschapNamen.ProjectGegevens )))
            {
                // schrijf de eigenschappen en waarden niet actief
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bestandsnaam, this.bestandsNaam);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Projectnaam, this.projectNaam);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Projectnummer, this.projectNummer);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Omschrijving, this.omschrijving);
                this.adresGebouw.SchrijfXml();

                if (( this.opgaveOpdrachtgever ) &&
                    ( IxvoNex.XmlParser.Parser.SchrijfElement( EigenschapNamen.Opdrachtgever ) ))
                {
                    this.opdrachtgever.SchrijfXml();
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
                if (( this.opgaveAdviseur ) &&
                    ( IxvoNex.XmlParser.Parser.SchrijfElement( EigenschapNamen.Adviseur ) ))
                {
                    this.adviseur.SchrijfXml();
                    IxvoNex.XmlParser.Parser.MaakOuderActief();
                }
                // Closes ProjectData; it has to follow the client and adviser blocks, which each
                // return to ProjectData themselves.
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }

        // properties
        public string BestandsNaam
        {
            get { return bestandsNaam;  }
            set { bestandsNaam = value; }
        }
        public string ProjectNaam
        {
            get { return projectNaam;   }
            set { projectNaam = value;  }
        }
        public string ProjectNummer
        {
            get { return projectNummer; }
            set { projectNummer = value; }
        }
        public string Omschrijving
        {
            get { return omschrijving;  }
            set { omschrijving = value; }
        }
        public AdresGegevens AdresGebouw
        {
            get { return adresGebouw;   }
            set { adresGebouw = value;  }
        }
        /// <summary>
        /// Assigning a new client here does not set opgaveOpdrachtgever, so it is written only if a
        /// client was already read from XML; the same holds for Adviseur.
        /// </summary>
        public Bedrijf Opdrachtgever
        {
            get { return opdrachtgever; }
            set { opdrachtgever = value; }
        }
        public Bedrijf Adviseur
        {
            get { return adviseur;      }
            set { adviseur = value;     }
        }
    }
}
