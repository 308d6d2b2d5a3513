namespace EPGberekeningModel
{
    /// <summary>
    /// Cooling distribution of the building: whether a coolant is used, whether the pump has speed
    /// control, and how cold is carried to the functions.
    /// </summary>
    class DistributieKoeling
    {
        #region eigenschappen
        /// <summary>
        /// xml eigenschap namen
        /// </summary>
        public class EigenschapNamen
        {
            /// <summary>
            /// xml element naam distributie koeling
            /// </summary>
            public const string DistributieKoeling = "CoolingDistribution";
            /// <summary>
            /// eigenschap: koelmiddel in gebouw ja/nee
            /// </summary>
            public const string Koelmiddel = "Koelmiddel";
            /// <summary>
            /// eigenschap: pomp met toerenregeling ja/nee
            /// </summary>
            public const string Toerenregeling = "PompMetToerenregeling";
            /// <summary>
            /// eigenschap: koeltransport
            /// </summary>
            public const string KoelTransport = "KoelTransport";
        }
        #endregion


        private bool koelmiddel;
        private bool toerenRegeling;
        private Rekenzone.Transport koelTransport;
        // berekende waarde
        private double nCdis;                   // aantal keer circulatie in distributienet (1/jaar)


        #region properties
        /// <summary>
        /// koelmiddel in gebouw ja/nee
        /// </summary>
        public bool Koelmiddel
        {
            get
            {
                return koelmiddel;
            }
        }
        /// <summary>
        /// pomp met toerenregeling ja/nee
        /// </summary>
        public bool ToerenRegeling
        {
            get { return toerenRegeling; }
        }
        /// <summary>
        /// soort transport van koude naar de gebruiksfuncties
        /// </summary>
        public Rekenzone.Transport KoelTransport
        {
            get
            {
                return koelTransport;
            }
            set
            {
                koelTransport = value;
            }
        }
        /// <summary>
        /// aantal keer circulatie in distributienet
        /// </summary>
        public double NCdis
        {
            get { return nCdis; }
            set { nCdis = value; }
        }
        #endregion


        #region functies openbaar
        /// <summary>
        /// maakt de distributie koeling aan
        /// </summary>
        public DistributieKoeling()
        {
            koelmiddel = false;
            // Speed control defaults to true, so a file without this element gives a pump with
            // speed control.
            toerenRegeling = true;
            // nvt is the default and is reported as local systems in the text output.
            koelTransport = Rekenzone.Transport.nvt;
            nCdis = 0.0;
        }
        /// <summary>
        /// inlezen van distributie koeling uit een xml document
        /// </summary>
        /// <param name="typeGebouw">type gebouw te weten woning, utiliteit (incl. nieuwbouw) of bestaande bouw</param>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool LeesXml(Gebouw.GebouwType typeGebouw)
        {
            // Fields are only read when the CoolingDistribution element exists; otherwise all
            // constructor defaults stay.
            if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.DistributieKoeling))
            {
                // The coolant flag only exists for utility and combination buildings; for other
                // building types it stays false.
                if (typeGebouw == Gebouw.GebouwType.utiliteit ||
                    typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Koelmiddel))
                        koelmiddel = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                }

                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Toerenregeling))
                    toerenRegeling = IxvoNex.XmlParser.Parser.LeesBoolWaardeActieveElement();
                // Returns the parser to the parent element so the caller continues reading where
                // it was.
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// controleer de invoergegevens van de distributie koeling
        /// </summary>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool Controle()
        {
            // Performs no checks of its own; it only passes on whether the shared error list
            // already holds a fatal error.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// schrijf distributie koeling in een xml document
        /// </summary>
        /// <param name="typeGebouw">type gebouw te weten woning, utiliteit (incl. nieuwbouw) of bestaande bouw</param>
        /// <returns>false als een fatale fout is opgetreden anders true</returns>
        public bool SchrijfXml(Gebouw.GebouwType typeGebouw)
        {
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.DistributieKoeling))
            {
                // Same building-type condition as in LeesXml, so the coolant flag is only stored
                // where it is read back.
                if (typeGebouw == Gebouw.GebouwType.utiliteit ||
                   typeGebouw == Gebouw.GebouwType.combinatie)
                {
                    IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Koelmiddel, koelmiddel);
                }
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Toerenregeling, toerenRegeling);

                // The transport type is stored as its integer value.
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.KoelTransport, (int)koelTransport);
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }

            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
                return false;
            return true;
        }
        /// <summary>
        /// schrijft de gegevens van de distributie koeling naar de tekstuitvoer
        /// </summary>
        /// <param name="gebruik">gebouwtype te weten wonig, utiliteit, etc.</param>
        /// <param name="writer">stream writer die naar het bestand schrijft</param>
        /// <param name="culture">gebruikte culture</param>
        /// <returns>altijd true</returns>
        public bool SchrijfTekstUitvoer(Gebouw.GebouwType gebruik, System.IO.StreamWriter writer, System.Globalization.CultureInfo culture)
        {
            // Dwellings get no line at all; for other building types a transport value outside the
            // four cases also writes nothing.
            if (gebruik != Gebouw.GebouwType.woning)
            {
                switch (koelTransport)
                {
                    case Rekenzone.Transport.nvt:
                        writer.WriteLine("    lokale systemen");
                        break;
                    case Rekenzone.Transport.water:
                        writer.WriteLine("    koeltransport door water");
                        break;
                    case Rekenzone.Transport.lucht:
                        writer.WriteLine("    koeltransport door lucht");
                        break;
                    case Rekenzone.Transport.waterenlucht:
                        writer.WriteLine("    koeltransport door water en lucht");
                        break;
                }
            }
            return true;
        }
        #endregion
    }
}
