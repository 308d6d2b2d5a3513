using System;

namespace EPGberekeningModel
{
    /// <summary>
    /// Holds twelve monthly values per quantity for one building part in a calculation zone; all
    /// arrays are created with twelve slots and never resized, so every valid month index is always
    /// readable.
    /// </summary>
    class RekenzoneAO
    {
        private int aoNummer;   // Verwijzing naar het gebouwdeel met dezelfde index (voor eenvoudige lookup)
        private Gebouwdeel.GebouwdeelType type;

        private Double[] bH;    // gemiddeld reductiefactor voor de gebouwdelen met buitenlucht voor het gewijzigde hoofdgetal (verschil tussen Hiu en Hue)
        private Double[] bC;    // Idem buitenlucht = koud (verschil tussen Hiu en Hue)

        // De correctiefactor voor warmte/koude naar stilstaande lucht als tussenstap
        private Double[] bHss;  
        private Double[] bCss; 

        // Opslag van central berekende waardes Hiu en Hue
        private Double[] hiu;    // gewijzigd hoofdgetal van de gebouwdelen in de zone met uitwendige lucht
        private Double[] hue;    // gewijzigd hoofdgetal van de gebouwdelen in de zone met onverwarmde ruimte

        #region Constructors


        public RekenzoneAO(int aonr, Gebouwdeel.GebouwdeelType aotype)
        {
            aoNummer = aonr;
            type = aotype;
            bH = new Double[12];
            bC = new Double[12];
            bHss = new Double[12];
            bCss = new Double[12];
            hiu = new Double[12];
            hue = new Double[12];

            // The arrays already start at 0.0 in C#; this loop only makes the unset default
            // explicit, so a month never set reads as 0.0.
            for (int i = 0; i < 12; i++)
            {
                bH[i] = 0.0;
                bC[i] = 0.0;
                bHss[i] = 0.0;
                bCss[i] = 0.0;
                hiu[i] = 0.0;
                hue[i] = 0.0;
            }
        }
        #endregion

        #region Functions

        public double GetReductiefactorB(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            Double bx = 0.0;
            int imaand = (int)rmaand;
            // Months are taken by their enum integer value; anything outside 0..11 is not an error
            // but yields 0.0, so callers cannot tell an out-of-range month from a stored zero.
            if (imaand >= 0 && imaand < 12)
            {
                // Only warmte selects the heating array; every other RekenzoneBehoefte value falls
                // through to the cooling array.
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    bx = bH[imaand];
                }
                else
                {
                    bx = bC[imaand];
                }
            }
            return bx;
        }    // GetReductiefactorB()

        public double GetCorrectiefactorBss(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte)
        {
            Double bssx = 0.0;
            int imaand = (int)rmaand;
            if (imaand >= 0 && imaand < 12)
            {
                // Same split as the reduction factor: warmte reads bHss, any other need reads
                // bCss.
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    bssx = bHss[imaand];
                }
                else
                {
                    bssx = bCss[imaand];
                }
            }
            return bssx;
        }    // GetCorrectiefactorBss()

        public double GetHiu(Rekenzone.RekenzoneMaand rmaand)
        {
            double hiux = 0.0;
            int imaand = (int)rmaand;
            if (imaand >= 0 && imaand < 12)
            {
                hiux = hiu[imaand];
            }
            return hiux;
        }    // GetHiu()

        public double GetHue(Rekenzone.RekenzoneMaand rmaand)
        {
            double huex = 0.0;
            int imaand = (int)rmaand;
            if (imaand >= 0 && imaand < 12)
            {
                huex = hue[imaand];
            }
            return huex;
        }    // GetHue()

        public void SetReductiefactorB(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte, double b)
        {
            int imaand = (int)rmaand;
            // Writes for months outside 0..11 are silently dropped, matching the getters, which
            // return 0.0 for those months.
            if (imaand >= 0 && imaand < 12)
            {
                // Any need other than warmte overwrites the cooling value, so a new need type
                // added later would land in bC.
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    bH[imaand] = b;
                }
                else
                {
                    bC[imaand] = b;
                }
            }
        }  // SetReductiefactorB()

        public void SetCorrectiefactorBss(Rekenzone.RekenzoneMaand rmaand, Rekenzone.RekenzoneBehoefte behoefte, double bss)
        {
            int imaand = (int)rmaand;
            if (imaand >= 0 && imaand < 12)
            {
                // Any need other than warmte is stored in bCss.
                if (behoefte == Rekenzone.RekenzoneBehoefte.warmte)
                {
                    bHss[imaand] = bss;
                }
                else
                {
                    bCss[imaand] = bss;
                }
            }
        }  // SetCorrectiefactorBss()

        public void SetHiu(Rekenzone.RekenzoneMaand rmaand, double Hiu)
        {
            int imaand = (int)rmaand;
            // Out-of-range months are ignored, so a later GetHiu for that month still returns 0.0.
            if (imaand >= 0 && imaand < 12)
            {
                hiu[imaand] = Hiu;
            }
        }    // SetHiu()

        public void SetHue(Rekenzone.RekenzoneMaand rmaand, double Hue)
        {
            int imaand = (int)rmaand;
            // Out-of-range months are ignored, matching GetHue.
            if (imaand >= 0 && imaand < 12)
            {
                hue[imaand] = Hue;
            }
        }  // SetHue()

        #endregion

        #region Properties

        /// <summary>
        /// Index terug verwijzend naar de overeenkomende index in het AnalyseObject's gebouwdelenlijst.
        /// </summary>
        public int AoNummer
        {
            get
            {
                return aoNummer;
            }

            // Nothing checks that the new number still matches an index in the building part list
            // it refers to.
            set
            {
                aoNummer = value;
            }
        }    // AoNummer

        /// <summary>
        /// Type gebouwdeel (uitwendige lucht of onverwarmde ruimte of particulier maatwerk)
        /// Redundant & hier voor alleen voor debug- en informationele doeleinden opgenomen.
        /// </summary>
        public Gebouwdeel.GebouwdeelType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }    // Type

        #endregion
    }
}
