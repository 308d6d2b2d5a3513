using System;

namespace Fouten
{
    /// <summary> Hiermee kunnen er meldingen die bij de verwerking optreden door een activity worden gestuurd. </summary>
    public class FoutMelding
    {
        /// <summary> Bevat de namen van de xml-elementen die worden gebruikt bij het wegschrijven van het object naar xml. </summary>
        public class EigenschapNamen
        {
            /// <summary> De naam van het type attribuut. </summary>
            public const string Type = "Type";

            /// <summary> De naam van het nummer attribuut. </summary>
            public const string Nummer = "Number";

            /// <summary> De naam van het tekst attribuut. </summary>
            public const string Tekst = "Text";
        }

        /// <summary> De mogelijke types van een melding in een module. </summary>
        public enum FoutType
        {
            /// <summary> Een melding dat er een systeemfout is opgetreden waardoor de module niet meer verder kan verwerken. </summary>
            fataal = 1,

            /// <summary> Een melding dat er een fout is opgetreden tijdens de verwerking. </summary>
            fout = 2,

            /// <summary> Een melding dat er iets mis is, maar dat dat niet ernstig genoeg is om de verwerking te stoppen. </summary>
            waarschuwing = 3,

            /// <summary> Een informatief bericht. </summary>
            melding = 4,
        }

        /// <summary> De soort melding. </summary>
        private FoutType type;

        /// <summary> Een nummer waarmee een melding kan worden aangeduid. </summary>
        private int nummer;

        /// <summary> De melding in omschrijvende tekst. </summary>
        private string tekst;

        /// <summary>
        /// Constructor betreffende een melding dat wordt gegenereerd als er een fout optreedt in de verwerking.
        /// </summary>
        /// <param name="fouttype"> Het <see cref="FoutType">type</see> van deze melding. </param>
        /// <param name="foutnummer"> Het nummer van deze melding. </param>
        /// <param name="fouttekst"> Een omschrijvende tekst. </param>
        public FoutMelding(FoutType fouttype, int foutnummer, string fouttekst)
        {
            // The message keeps the given type, number and text; only the type may be lowered just
            // below.
            this.type = fouttype;
            this.nummer = foutnummer;
            this.tekst = fouttekst;
            // A fatal message whose number equals xmlFoutNummer.geenwaarde is stored as an
            // ordinary error, so IsFataleFout never counts it and it is written with type 2.
            if (this.type == FoutType.fataal && foutnummer == (int)IxvoNex.xmlFoutNummer.geenwaarde)
            {
                this.type = FoutType.fout;
            }
        }

        /// <summary>
        /// Interne funktie, gebruikt bij het schrijven naar een XML formaat.
        /// </summary>
        /// <returns> false als er fatale fouten zijn opgetreden, anders true. </returns>
        public bool SchrijfXml()
        {
            // The child elements and the step back to the parent are only written when the Error
            // element could be opened; otherwise nothing of this message appears in the XML.
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Error"))
            {
                // Child names match the EigenschapNamen constants; the type is written as its enum
                // number, for example 1 for fataal.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Type", (int)this.type);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Number", this.nummer);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Text", this.tekst);
                // Returns the parser to the parent so the next message becomes a sibling rather
                // than a child of this Error element.
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            // The result reflects every logged message, not only this one, and depends on the
            // current forced or standard status.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Interne haalonly eigenschap.
        /// </summary>
        public FoutType Type
        {
            get { return this.type; }
        }

        /// <summary>
        /// Interne haalonly eigenschap.
        /// </summary>
        public int Nummer
        {
            get { return this.nummer; }
        }

        /// <summary>
        /// Interne haalonly eigenschap.
        /// </summary>
        public string Tekst
        {
            get { return this.tekst; }
        }
    }
}
