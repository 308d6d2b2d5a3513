/*
 * Holds the XML output and error file names and the intermediate-results option, read from and
 * written to a Settings element through the shared XML parser. Defaults apply when elements are
 * absent. LeesXml overrides them child by child. SchrijfXml writes them back, including the
 * intermediate-results entry only when that option was switched on.
 */
using System.Xml.Serialization;

namespace EPGberekeningModel
{
    class Settings
    {
        public class EigenschapNamen
        {
            public const string UitvoerXML = "XmlOutput";
            public const string FoutenXML = "XmlErrors";
            public const string Settings = "Settings";
            public const string TussenResultaten = "TussenResultaten";
        }

        private string uitvoerBestand;      // bestandsnaam voor de XML uitvoergegevens
        private string foutenBestand;       // bestandsnaam voor de XML foutgegevens
        private bool tussenResultaten;      // tussenresultaten opnemen in uitvoerbestand
        private string resultatenBestand;   // bestandsnaam voor de XML uitvoergegevens

        /// <summary>
        /// Default output and error file names are used when the input lacks those elements; the
        /// intermediate-results file starts empty and the option off.
        /// </summary>
        public Settings()
        {
            this.uitvoerBestand = "EpgInputOutput.xml";
            this.foutenBestand = "EpgInputErrors.xml";

            this.tussenResultaten = false;
            this.resultatenBestand = "";
        }

        /// <summary>
        /// Each child is checked for existence before it is read, so a missing element keeps its
        /// default. Returns false if the shared error handler holds any fatal error.
        /// </summary>
        public bool LeesXml()
        {

            // lees bestandsnamen als kindelementen
            if (IxvoNex.XmlParser.Parser.BestaatKindElement(EigenschapNamen.UitvoerXML))
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.UitvoerXML))
                {
                    this.uitvoerBestand = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
            }
            if (IxvoNex.XmlParser.Parser.BestaatKindElement(EigenschapNamen.FoutenXML))
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.FoutenXML))
                {
                    this.foutenBestand = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
            }
            if (IxvoNex.XmlParser.Parser.BestaatKindElement(EigenschapNamen.TussenResultaten))
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TussenResultaten))
                {
                    this.resultatenBestand = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
                // Presence of the TussenResultaten element alone switches the option on, even when
                // no value was read and resultatenBestand stays empty.
                this.tussenResultaten = true;
            }

            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// XmlOutput and XmlErrors are always written, so the defaults appear in the output even if
        /// the input had no such children.
        /// </summary>
        public bool SchrijfXml()
        {
            // voor de Generieke EPG-XML uitvoer zijn de settings
            // bestandsnamen uitvoer, kindelementen van het Settings element
            //<Settings>
            //    <XmlOutput>“EpgInputOutput.xml”</XmlOutput>
            //    <XmlErrors>“EpgInputErrors.xml”</XmlErrors>
            //    <TussenResultaten>“tussenresultaten.xml”</TussenResultaten>
            //</Settings>
        
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Settings))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.UitvoerXML, this.uitvoerBestand);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.FoutenXML, this.foutenBestand);
                if (tussenResultaten)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TussenResultaten, this.resultatenBestand);
                }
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
        public string UitvoerBestand
        {
            // These properties are read-only; only LeesXml changes the values.
            get { return uitvoerBestand; }
        }
        public string FoutenBestand
        {
            get { return foutenBestand; }
        }
        public bool TussenResultaten
        {
            get { return tussenResultaten; }
        }
        public string ResultatenBestand
        {
            get { return resultatenBestand; }
        }
    }
}
