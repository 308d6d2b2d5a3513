/*
 * Holds one luminaire's installed power, either in W or in W/m2 together with the usable floor
 * area it applies to, and moves it between XML, validation and a text report. The area is only
 * read, checked and written in W/m2 mode. BepaalGegevens later caps the area at the calculation
 * zone's floor area. pn is written to XML as Pn but is set only through its property.
 */
using System.IO;

namespace EPGberekeningModel
{
    class Armatuur
    {
        /// <summary>
        /// The values 1 and 2 are the range Controle accepts and the integers stored in XML.
        /// </summary>
        public enum ArmatuurEenheidVermogen
        {
            watt = 1,                       
            wattm2 = 2                      
        }
        private double vermogen;
        private ArmatuurEenheidVermogen eenheidVermogen;
        /// <summary>
        /// Usable floor area that a W/m2 power is multiplied with; unused in W mode.
        /// </summary>
        private double ag;
        private double pn;

        public class EigenschapNamen
        {
            public const string Vermogen = "GeinstalleerdVermogen";
            public const string EenheidVermogen = "GeinstalleerdVermogenEenheid";
            public const string GebruiksOppervlakte = "GebruiksOppervlakte";
            public const string Armatuur = "Armature";
        }

        public Armatuur()
        {
            vermogen = 0.0;                         
            eenheidVermogen = ArmatuurEenheidVermogen.watt;
            ag = 0.0;                               
            pn = 0.0;                               
        }

        public bool LeesXml()
        {
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Vermogen))
            {
                vermogen = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
            }
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.EenheidVermogen))
            {
                // Casting an int to an enum accepts any number, so out-of-range units can land
                // here; Controle reports values outside 1..2.
                eenheidVermogen = (ArmatuurEenheidVermogen)IxvoNex.XmlParser.Parser.LeesIntWaardeActieveElement();
            }
            // The area is only read in W/m2 mode; in W mode ag keeps its current value.
            if (eenheidVermogen == ArmatuurEenheidVermogen.wattm2)
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.GebruiksOppervlakte))
                {
                    ag = IxvoNex.XmlParser.Parser.LeesRealWaardeActieveElement();
                }
            }
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }
            return true;
        }

        public bool Controle()
        {
            // A negative power, and in W/m2 mode a negative area, is set to 0 without a message;
            // only an invalid unit is fatal.
            if (vermogen < 0.0) vermogen = 0.0;
            if ((eenheidVermogen < ArmatuurEenheidVermogen.watt) || (eenheidVermogen > ArmatuurEenheidVermogen.wattm2))
            {
                // The error code comes from the lighting class's error enum, not one of this
                // class.
                Fouten.FoutAfhandeling.Instantie.Fouten.Add(
                    new Fouten.FoutMelding(Fouten.FoutMelding.FoutType.fataal,
                        (int)VerlichtingClass.VerlichtingFoutNummer.eenheid, "eenheid vermogen armaturen niet goed opgegeven"));
            }
            if (eenheidVermogen == ArmatuurEenheidVermogen.wattm2)
            {
                if (ag < 0.0) ag = 0.0;
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfXml()
        {
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Armatuur))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Vermogen, vermogen);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EenheidVermogen, (int)eenheidVermogen);
                if (eenheidVermogen == ArmatuurEenheidVermogen.wattm2)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.GebruiksOppervlakte, ag);
                }
                // Pn is written in both modes.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie("Pn", pn);

                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfTekstUitvoer(System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            {
                writer.Write("        {0} ",
                    vermogen.ToString("#0.#0", culture));

                // A unit outside the two cases writes only the number, with no unit text.
                switch (eenheidVermogen)
                {
                    case ArmatuurEenheidVermogen.watt:
                        {
                            writer.Write("{0}",
                                "W");
                        }
                        break;
                    case ArmatuurEenheidVermogen.wattm2:
                        {
                            writer.Write("{0}  x  {1}  m2",
                                "W/m2",
                                ag.ToString("#0.#0", culture));
                        }
                        break;
                }
                writer.WriteLine();
            }

            return true;
        }

        /// <summary>
        /// Example: 120 m2 in a 100 m2 zone becomes 100; W-mode luminaires and areas within the
        /// zone are left unchanged. Always returns true.
        /// </summary>
        public bool BepaalGegevens(double agRekenzone)
        {
            if (eenheidVermogen == ArmatuurEenheidVermogen.wattm2)
            {
                if (ag > agRekenzone)
                {
                    ag = agRekenzone;
                }
            }
            return true;
        }

        public double Vermogen
        {
            get { return vermogen; }
            set { vermogen = value; }
        }
        public ArmatuurEenheidVermogen EenheidVermogen
        {
            get { return eenheidVermogen; }
            set { eenheidVermogen = value; }
        }
        public double Ag
        {
            get { return ag; }
            set { ag = value; }
        }
        public double Pn
        {
            get { return pn; }
            set { pn = value; }
        }
    }
}
