using System.IO;
using System.Globalization;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// Holds the nominal power of one fan in watts and its sequence number. It reads, checks and
    /// writes these values for the XML output, the generic XML input and the text report.
    /// </summary>
    internal class Ventilator
    {
        public class EigenschapNamen
        {
            public const string NominaalVermogen = "NominaalVermogen";
            public const string Ventilator = "Fan";
        }

        private double nominaalVermogen;            // [W]
        private int nummer;

        /// <summary>
        /// Constructor van ventilator.
        /// </summary>
        public Ventilator()
        {
            nominaalVermogen = 0.0;
            nummer = 0;
        }

        /// <summary>Methode leest invoer van Parser Xml-bestand. Bij fatale fout wordt 'false'
        /// geretourneerd.</summary>
        public bool LeesXml()
        {
            // The element is optional. When it is absent, the power keeps its current value: zero
            // after construction, or whatever an earlier read set.
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NominaalVermogen))
            {
                nominaalVermogen = XmlParser.Parser.LeesRealWaardeActieveElement();
            }

            // The read gives no result of its own. The return value only reflects whether the
            // shared error handler holds any fatal error so far, including errors recorded by
            // other objects.
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>Methode voert de controles uit. Bij fatale fout wordt 'false' geretourneerd.</summary>
        public bool Controle()
        {
            // A negative power is set to zero without a message, so every later output shows zero
            // rather than the negative input.
            if (nominaalVermogen < 0.0)
            {
                nominaalVermogen = 0.0;
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>Methode schrijft de ventilator naar het XML-uitvoerbestand. 
        /// Bij fatale fout wordt 'false' geretourneerd.</summary>
        public bool SchrijfXml()
        {
            // The child element is written and the parent restored only when the fan element was
            // created. Each successful SchrijfElement needs exactly one MaakOuderActief, or later
            // elements end up at the wrong level.
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.Ventilator))
            {
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NominaalVermogen, nominaalVermogen);
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfInvoerGeneriekeXML(VentilatieSysteem ventsysteem)
        {
            if (XmlParser.Parser.SchrijfElement("Ventilator"))
            {
                // The id and the description are both built from Nummer. The caller must number
                // the fans distinctly before writing, or the ids repeat.
                XmlParser.Parser.VoegAttribuutToe("id", nummer.ToString());
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Omschrijving", "Ventilator " + nummer.ToString());

                // This is called while the fan element is active, so the control settings become
                // children of this fan. Moving it after MaakOuderActief would attach them to the
                // parent.
                ventsysteem.SchrijfVentilatorregelingGeneriekeXml();

                // Standaard installatiejaar 2012
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Installatiejaar", "2012");

                // Converts watts to kilowatts, rounded to two decimals. For example, 1234 W is
                // written as 1.23.
                double pnomVent = Afronding.Afronden(nominaalVermogen / 1000.0, 2);
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Pnom", pnomVent);

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Peff", ventsysteem.Peff);
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Methode schrijft alle relevante ventilatorinvoer naar het opgegeven streamwriter.
        /// </summary>
        /// <param name="writer">StreamWriter naar bestand of console</param>
        /// <param name="culture">Cultuur info t.b.v. conversie string-double en vice versa</param>
        /// <returns>altijd <b>true</b></returns>
        public bool SchrijfTekstUitvoer(StreamWriter writer, CultureInfo culture)
        {
            // Printed without decimals, right-aligned in seven characters. For example, 1234.6 W
            // appears as "   1235".
            writer.WriteLine("    Nominaal vermogen        : {0,7} W", nominaalVermogen.ToString("#0", culture));

            return true;
        }

        /// <summary>
        /// Read only property van nominaalVermogen.
        /// </summary>
        public double NominaalVermogen
        {
            get { return nominaalVermogen; }
        }

        public int Nummer
        {
            get { return nummer; }
            set { nummer = value; }
        }
    }
}
