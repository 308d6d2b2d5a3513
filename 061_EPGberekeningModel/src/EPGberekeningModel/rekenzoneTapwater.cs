/*
 * Keeps the number of one tap water system linked to a calculation zone. LeesXml reads it,
 * Controle rejects zero or negative values as fatal, and SchrijfXml writes it inside a
 * TapwaterSysteem element.
 */
using System.Xml.Serialization;

namespace EPGberekeningModel
{
    class RekenzoneTapwater
    {
        public class EigenschapNamen
        {
            /// <summary>
            /// The XML element is the English "Number", not the Dutch field name.
            /// </summary>
            public const string Nummer = "Number";
            public const string TapwaterSysteem = "TapwaterSysteem";
        }

        private int nummer;                 // nummer onderscheid verschillende tapwatersystemen

        /// <summary>
        /// Zero is the default, so a number that LeesXml does not find makes Controle fail.
        /// </summary>
        public RekenzoneTapwater()
        {
            this.nummer = 0;
        }

        public bool LeesXml()
        {
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Nummer))
            {
                this.nummer = IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }

            return (true);
        }
        /// <summary>
        /// A missing or non-positive number adds a fatal message. The result is false whenever the
        /// shared handler holds any fatal error, including ones recorded elsewhere earlier.
        /// </summary>
        public bool Controle()
        {
            if (this.nummer <= 0)
            {
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(new Fouten.FoutMelding(
                    Fouten.FoutMelding.FoutType.fataal,
                    (int)Rekenzone.RekenzoneFoutNummer.nummertapwater,
                    "nummer tapwatersysteem niet goed opgegeven"
                    ));
            }
            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Writes the number as held, without validation, so a 0 left by an unsuccessful read is
        /// written unchanged.
        /// </summary>
        public bool SchrijfXml()
        {
            // voor de Generieke uitvoer
            //<TapwaterSysteem>
            //  <Number>1</Number>              –       Nummer tapwatersysteem
            //</TapwaterSysteem>
            
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.TapwaterSysteem))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Nummer, this.nummer);
                IxvoNex.XmlParser.Parser.MaakOuderActief();   // one nodes above must be activated
            }
            // controleer op fouten
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return (false);
            }
            return (true);
        }

        // properties
        public int Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }
    }
}
