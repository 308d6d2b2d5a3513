/*
 * Holds the input data for one group of storage vessels: it reads the data from the shared XML
 * parser, clamps or rejects values, and writes the data back. The flags gegevensBekend and
 * stilstandverliesMeting select one of three branches: a measured standstill loss, an outer
 * surface with a loss factor, or a volume with a diameter flag and an insulation thickness.
 * LeesXml, Controle and SchrijfXml all branch the same way, so only the chosen branch's fields are
 * read, checked and written. Each of the three returns false whenever the shared FoutAfhandeling
 * instance reports a fatal error, including errors recorded outside this class.
 */
using IxvoNex;
using Fouten;

namespace EPGberekeningModel
{
    class VoorraadVat
    {
        #region Klassen

        /// <summary>
        /// Element names shared by LeesXml and SchrijfXml. LeesXml never looks up the VoorraadVat
        /// name, only its children, whereas SchrijfXml opens that element itself before writing the
        /// children.
        /// </summary>
        public class EigenschapNamen
        {
            public const string GegevensBekend = "GegevensBekend";
            public const string TemperatuurWater = "TemperatuurWater";
            public const string TemperatuurOmgeving = "TemperatuurOmgeving";
            public const string StilstandverliesMeting = "StilstandverliesMeting";
            public const string Stilstandverlies = "Stilstandverlies";
            public const string BuitenOppervlakte = "BuitenOppervlakte";
            public const string VerliesFactor = "VerliesFactor";
            public const string Inhoud = "Inhoud";
            public const string MiddellijnVat = "MiddellijnVat";
            public const string IsolatieDikte = "IsolatieDikte";
            public const string Aantal = "Aantal";
            public const string VoorraadVat = "VoorraadVat";
        }

        /// <summary>
        /// The integer values 1 to 4 are what LeesXml reads and SchrijfXml writes. Casting any
        /// other integer gives an undefined member without error, and only Controle reports it.
        /// </summary>
        public enum VoorraadVatIsolatieDikte
        {
            zonder = 1,
            cm1 = 2,
            cm2 = 3,
            cm3 = 4
        }

        #endregion

        #region Data

        /// <summary>
        /// Selects whether the two temperatures are used. When stilstandverliesMeting is false, it
        /// also selects surface plus factor (true) or volume, diameter flag and insulation (false).
        /// </summary>
        private bool gegevensBekend;
        private double temperatuurWater;
        private double temperatuurOmgeving;
        /// <summary>
        /// When true, this overrides gegevensBekend for the loss data, so only stilstandverlies is
        /// read, checked and written.
        /// </summary>
        private bool stilstandverliesMeting;
        private double stilstandverlies;
        private double buitenOppervlakte;
        private double verliesFactor;
        private double inhoud;
        private bool middellijnVat;
        private VoorraadVatIsolatieDikte isolatieDikte;
        private int aantal;

        #endregion

        #region Constructie

        /// <summary>
        /// With both flags false, the default branch is the volume branch, and its default
        /// insulation zonder (1) passes Controle. Fields that LeesXml does not read keep these
        /// values.
        /// </summary>
        public VoorraadVat()
        {
            gegevensBekend = false ;
            temperatuurWater = 0;
            temperatuurOmgeving = 0;
            stilstandverliesMeting = false;
            stilstandverlies = 0;
            buitenOppervlakte = 0;
            verliesFactor = 0;
            inhoud = 0;
            middellijnVat = false;
            isolatieDikte = VoorraadVatIsolatieDikte.zonder;
            aantal = 0;
        }

        #endregion

        #region Xml handling

        /// <summary>
        /// The flags are read before the fields that depend on them, because the branch is chosen
        /// from their current values. A missing element leaves the field unchanged. Example:
        /// GegevensBekend true and StilstandverliesMeting false read both temperatures,
        /// BuitenOppervlakte, VerliesFactor and Aantal; Inhoud, MiddellijnVat and IsolatieDikte are
        /// ignored even if present.
        /// </summary>
        public bool LeesXml()
        {
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GegevensBekend))
            {
                gegevensBekend = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }

            if (gegevensBekend)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TemperatuurWater))
                {
                    temperatuurWater = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TemperatuurOmgeving))
                {
                    temperatuurOmgeving = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }

            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.StilstandverliesMeting))
            {
                stilstandverliesMeting = XmlParser.Parser.LeesBoolWaardeActieveElement();
            }
            // stilstandverliesMeting is tested after its own element is read. If the element is
            // missing, the constructor default false sends reading into the surface or volume
            // branch.
            if (stilstandverliesMeting)
            {
                if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Stilstandverlies))
                {
                    stilstandverlies = XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            else
            {
                if (gegevensBekend)
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.BuitenOppervlakte))
                    {
                        buitenOppervlakte = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.VerliesFactor))
                    {
                        verliesFactor = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                }
                else
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Inhoud))
                    {
                        inhoud = XmlParser.Parser.LeesRealWaardeActieveElement();
                    }
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.MiddellijnVat))
                    {
                        middellijnVat = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.IsolatieDikte))
                    {
                        // The cast has no range check; a value such as 7 is stored as is and
                        // rejected later by Controle.
                        isolatieDikte = (VoorraadVatIsolatieDikte)(XmlParser.Parser.LeesIntWaardeActieveElement());
                    }
                }
            }

            // Aantal is read whatever the flags, after every branch.
            if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Aantal))
            {
                aantal = XmlParser.Parser.LeesIntWaardeActieveElement();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Call this after LeesXml. Temperatures and losses are clamped into range, not reported.
        /// Example: water 25 becomes 30 and 120 becomes 100; ambient -5 becomes 0 and 35 becomes
        /// 30. Only an invalid insulation thickness adds a fatal error, which then makes this
        /// return false.
        /// </summary>
        public bool Controle()
        {
            if (gegevensBekend)
            {
                if (temperatuurWater < 30)
                {
                    temperatuurWater = 30;
                }
                if (temperatuurWater > 100)
                {
                    temperatuurWater = 100;
                }
                if (temperatuurOmgeving < 0)
                {
                    temperatuurOmgeving = 0;
                }
                if (temperatuurOmgeving > 30)
                {
                    temperatuurOmgeving = 30;
                }
            }

            // This follows the same branching as LeesXml, so fields of an unselected branch are
            // left unchecked, just as they are left unread and unwritten.
            if (stilstandverliesMeting)
            {
                if (stilstandverlies < 0)
                {
                    stilstandverlies = 0;
                }
            }
            else
            {
                if (gegevensBekend)
                {
                    if (buitenOppervlakte < 0)
                    {
                        buitenOppervlakte = 0;
                    }
                    if (verliesFactor < 0)
                    {
                        verliesFactor = 0;
                    }
                }
                else
                {
                    if (inhoud < 0)
                    {
                        inhoud = 0;
                    }
                    // This compares the underlying integer, because the cast in LeesXml can
                    // produce values outside the declared members. It runs only in the volume
                    // branch.
                    if ((int)isolatieDikte < 1 || (int)isolatieDikte > 4)
                    {
                        // The enum member's hash code is passed as the error number, which ties
                        // the message to TapwaterSysteem's numbering.
                        FoutAfhandeling.Instantie.Fouten.Add(new FoutMelding(FoutMelding.FoutType.fataal,
                            TapwaterSysteem.TapwaterSysteemFoutNummer.isolatievoorraad.GetHashCode(),
                            "Tapwater: isolatie warmwatervoorraadvaten voor warm tapwatersysteem niet goed opgegeven"));
                    }
                }
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The element order and branching mirror LeesXml, so data written here reads back into the
        /// same fields. Nothing is written if SchrijfElement fails.
        /// </summary>
        public bool SchrijfXml()
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.VoorraadVat))
            {
                // Both flags are always written when the element opens, so a reader can choose the
                // same branch before reaching the dependent elements.
                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GegevensBekend, gegevensBekend);

                if (gegevensBekend)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TemperatuurWater, temperatuurWater);
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TemperatuurOmgeving, temperatuurOmgeving);
                }

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.StilstandverliesMeting, stilstandverliesMeting);
                if (stilstandverliesMeting)
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Stilstandverlies, stilstandverlies);
                }
                else
                {
                    if (gegevensBekend)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.BuitenOppervlakte, buitenOppervlakte);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.VerliesFactor, verliesFactor);
                    }
                    else
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Inhoud, inhoud);
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.MiddellijnVat, middellijnVat);
                        // Written as an integer to match LeesIntWaardeActieveElement in LeesXml.
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.IsolatieDikte, (int)isolatieDikte);
                    }
                }

                XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Aantal, aantal);

                // This is reached only after SchrijfElement succeeded, so each opened VoorraadVat
                // element is paired with one return to its parent before the caller writes further
                // elements.
                XmlParser.Parser.MaakOuderActief();
            }

            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Read-only access to the values. They are in range only after Controle has run. A field
        /// outside the selected branch still holds its constructor default or an earlier value, so
        /// callers should check the flags first.
        /// </summary>
        public bool GegevensBekend
        {
            get { return gegevensBekend; }
        }
        public double TemperatuurWater
        {
            get { return temperatuurWater; }
        }
        public double TemperatuurOmgeving
        {
            get { return temperatuurOmgeving; }
        }
        public bool StilstandverliesMeting
        {
            get { return stilstandverliesMeting; }
        }
        public double Stilstandverlies
        {
            get { return stilstandverlies; }
        }
        public double BuitenOppervlakte
        {
            get { return buitenOppervlakte; }
        }
        public double VerliesFactor
        {
            get { return verliesFactor; }
        }
        public double Inhoud
        {
            get { return inhoud; }
        }
        public bool MiddellijnVat
        {
            get { return middellijnVat; }
        }
        public VoorraadVatIsolatieDikte IsolatieDikte
        {
            get { return isolatieDikte; }
        }
        public int Aantal
        {
            get { return aantal; }
        }

        #endregion
    }

}
