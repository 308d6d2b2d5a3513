/*
 * Holds the input of one external distribution pipe: length, count, insulation conductivity, outer
 * diameters of insulation and pipe, cover depth and a finishing correction category. LeesXml fills
 * the fields from child elements of the shared Parser's active element, Controle then clamps and
 * checks them, and SchrijfXml writes them back under a "Pipe" element. SchrijfInvoerGeneriekeXML
 * writes a reduced "Leidingdeel" form instead. Each of these returns false whenever the
 * FoutAfhandeling singleton holds a fatal error, including errors recorded before the call. Fields
 * change only through LeesXml and Controle; the properties are read-only.
 */
using static IxvoNex.XmlParser;
using Fouten;
namespace EPGberekeningModel
{
    class LeidingExtern
    {
        #region variabelen
        private double lengte;//in m
        private int aantal;//in [-]
        private double lambdaIsolatie;//in W/m.K
        private double buitenIsolatie;//in mm
        private double buitenLeiding;//in mm
        private double dekkingLeiding;//in mm
        private LeidingCorrectieAfwerking correctieAfwerking;//in [-]
        private double middellijnInwendig;
        #endregion
        #region naamlijst voor xml
        /// <summary>
        /// Element names shared by reading and writing, so a rename changes both the accepted input
        /// and the produced output; the stored names for the diameters differ from the field names.
        /// </summary>
        public class EigenschapNamen
        {
            public const string Lengte = "Lengte";
            public const string Aantal = "Aantal";
            public const string LambdaIsolatie = "LambdaIsolatie";
            public const string BuitenIsolatie = "BuitenmiddellijnIsolatie";
            public const string BuitenLeiding = "BuitenmiddellijnLeiding";
            public const string DekkingLeiding = "DekkingLeiding";
            public const string CorrectieAfwerking = "CorrectieAfwerking";
            public const string LeidingExtern = "Pipe";
        }
        #endregion
        #region constructor en mutators
        /// <summary>
        /// A pipe whose XML lacks some children keeps these defaults. For example, a missing
        /// CorrectieAfwerking leaves category 3, which passes the range check in Controle.
        /// </summary>
        public LeidingExtern()
        {
            lengte              = 0;
            aantal              = 0;
            lambdaIsolatie      = 0;
            buitenIsolatie      = 0;
            buitenLeiding       = 0;
            dekkingLeiding      = 0;
            correctieAfwerking  = LeidingCorrectieAfwerking.tweeoudeleidingen;
            middellijnInwendig  = 0;
        }
        public int Aantal
        {
            get { return aantal; }
        }
        public double BuitenIsolatie
        {
            get { return buitenIsolatie; }
        }
        public double BuitenLeiding
        {
            get { return buitenLeiding; }
        }
        public LeidingCorrectieAfwerking CorrectieAfwerking
        {
            get { return correctieAfwerking; }
        }
        public double DekkingLeiding
        {
            get { return dekkingLeiding; }
        }
        public double LambdaIsolatie
        {
            get { return lambdaIsolatie; }
        }
        public double Lengte
        {
            get { return lengte; }
        }
        public double MiddellijnInwendig
        {
            get { return middellijnInwendig; }
        }
        #endregion
        #region lees, controle, schrijf
        /// <summary>
        /// Each value is read only when its child element exists, so absent children keep their
        /// previous values. The category integer is cast without a range check here; Controle
        /// performs that check afterwards.
        /// </summary>
        public bool LeesXml()
        {
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Lengte))
                lengte = Parser.LeesRealWaardeActieveElement();
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Aantal))
                aantal = Parser.LeesIntWaardeActieveElement();
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.LambdaIsolatie))
                lambdaIsolatie = Parser.LeesRealWaardeActieveElement();
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BuitenIsolatie))
                buitenIsolatie = Parser.LeesRealWaardeActieveElement();
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BuitenLeiding))
                buitenLeiding = Parser.LeesRealWaardeActieveElement();
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.DekkingLeiding))
                dekkingLeiding = Parser.LeesRealWaardeActieveElement();
            if (Parser.KindElementWaardeZonderActivatie(EigenschapNamen.CorrectieAfwerking))
                correctieAfwerking = (LeidingCorrectieAfwerking)Parser.LeesIntWaardeActieveElement();
            // The result reflects the global error state, not only problems found while reading
            // this pipe.
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// Negative values are silently set to zero rather than reported; for example, a length of
        /// -2.5 becomes 0 and a count of -1 becomes 0.
        /// </summary>
        public bool Controle()
        {
            // zet negatieve waarden op 0
            if (lengte          < 0)    lengte = 0;
            if (aantal          < 0)    aantal = 0;
            if (lambdaIsolatie  < 0)    lambdaIsolatie = 0;
            if (buitenIsolatie  < 0)    buitenIsolatie = 0;
            if (buitenLeiding   < 0)    buitenLeiding = 0;
            if (dekkingLeiding  < 0)    dekkingLeiding = 0;
            // Accepts only the integers 1 to 4, the first and last enum members. A value such as 0
            // or 5 read from XML adds a fatal error, which makes the check below return false.
            if ((int)correctieAfwerking < (int)LeidingCorrectieAfwerking.tweesleufzonder || (int)correctieAfwerking > (int)LeidingCorrectieAfwerking.enkelgeisoleerd)
                FoutAfhandeling.Instantie.Fouten.Add
                    (new FoutMelding
                        (FoutMelding.FoutType.fataal,
                        (int)VerwarmingsSysteem.VerwarmingsSysteemFoutNummer.isolatieexterneleidingen,
                        "Leidingen externe distributie verwarming: correctiefactor isolatie niet goed opgegeven"));
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// Writes all seven values, including ones left at their defaults, as children of a new
        /// Pipe element. MaakOuderActief runs only when SchrijfElement succeeded.
        /// </summary>
        public bool SchrijfXml()
        {
            if (Parser.SchrijfElement(EigenschapNamen.LeidingExtern))
            {
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Lengte, lengte);
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Aantal, aantal);
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.LambdaIsolatie, lambdaIsolatie);
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BuitenIsolatie, buitenIsolatie);
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BuitenLeiding, buitenLeiding);
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.DekkingLeiding, dekkingLeiding);
                // The category is stored as its integer, matching the integer read and cast in
                // LeesXml.
                Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.CorrectieAfwerking, (int)correctieAfwerking);
                Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// Writes only length and the two outer diameters; lambda, cover depth and category are
        /// left out. The length written is the total over all pipes, so 3 pipes of 12.5 m give
        /// Lengte 37.5, and a count of 0 gives 0.
        /// </summary>
        public bool SchrijfInvoerGeneriekeXML()
        {
            if (IxvoNex.XmlParser.Parser.SchrijfElement("Leidingdeel"))
            {
                double dblAantal = aantal;
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Lengte", dblAantal * lengte);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Diameter", buitenLeiding);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("DiameterIsolatie", buitenIsolatie);
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        #endregion
        /// <summary>
        /// These integer values are the stored XML form and define the range that Controle accepts,
        /// so adding or renumbering members changes which input is valid.
        /// </summary>
        public enum LeidingCorrectieAfwerking
        {
            tweesleufzonder         =1,
            tweesleufmet            =2,
            tweeoudeleidingen       =3,
            enkelgeisoleerd         =4,
        }
    }
}
