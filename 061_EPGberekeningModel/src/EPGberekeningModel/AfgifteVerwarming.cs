/*
 * Holds the heat supply settings of a building: two flags for regeling and individual metering, a
 * list of AfgifteSysteemVerwarming objects and an efficiency value set from outside. LeesXml reads
 * only the two flags, and only for woning or combinatie. SchrijfXml writes them under the same
 * conditions and then has each system in the list write itself under HeatSupplySystems. Controle
 * lets each listed system check itself and reports success from the shared FoutAfhandeling state.
 */
using System.Collections.Generic;
using Fouten;
using IxvoNex;

namespace EPGberekeningModel
{
    /// <summary>
    /// Gegevens afgifte warmte
    /// </summary>
    class AfgifteVerwarming
    {
        public class EigenschapNamen
        {
            public const string AfgifteVerwarming = "HeatSupply";

            public const string Regeling = "RegelingWarmteAfgifte";

            public const string Bemetering = "IndividueleBemetering";

            public const string AfgifteSystemenVerwarming = "HeatSupplySystems";

        }

        /// <summary>
        /// Only read and written for a collective system, that is, when individueelSysteem is
        /// false.
        /// </summary>
        private bool individueleBemetering;

        /// <summary>
        /// boolean die aangeeft of regeling bij afgifte aanwezig is.
        /// </summary>
        private bool regelingAfgifte;

        /// <summary>
        /// Lijst met afgifte systemen
        /// </summary>
        private List<AfgifteSysteemVerwarming> lijstAfgifteSystemen;

        /// <summary>
        /// NHI-verwarming
        /// </summary>
        private double nHem;

        public AfgifteVerwarming()
        {
            individueleBemetering = false;
            regelingAfgifte = false;
            // The list starts empty and nothing here adds to it; items can only be added through
            // the list the AfgifteSystemen property returns.
            lijstAfgifteSystemen = new List<AfgifteSysteemVerwarming>();
            nHem = 0.0;
        }

        public bool LeesXml(Gebouw.GebouwType typeGebouw, bool individueelSysteem)
        {
            if (XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.AfgifteVerwarming))
            {
                if ((typeGebouw == Gebouw.GebouwType.woning) || (typeGebouw == Gebouw.GebouwType.combinatie))
                {
                    if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Regeling))
                    {
                        regelingAfgifte = XmlParser.Parser.LeesBoolWaardeActieveElement();
                    }
                    if (!individueelSysteem)
                    {
                        // Berekening met collectief systeem
                        if (XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Bemetering))
                        {
                            individueleBemetering = XmlParser.Parser.LeesBoolWaardeActieveElement();
                        }
                    }
                }
                // MaakOuderActief stays inside the activated block, so each successful activation
                // is paired with one return to the parent, also for utiliteit where nothing is
                // read.
                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;

        }

        public bool Controle()
        {
            // The results of the per-system Controle calls are not used; a fatal error counts only
            // through the shared FoutAfhandeling state checked below.
            foreach (AfgifteSysteemVerwarming afgifte in lijstAfgifteSystemen)
            {
                afgifte.Controle();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public bool SchrijfXml(Gebouw.GebouwType typeGebouw, bool individueelSysteem)
        {
            if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteVerwarming))
            {
                if ((typeGebouw == Gebouw.GebouwType.woning) || (typeGebouw == Gebouw.GebouwType.combinatie))
                {
                    XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Regeling, regelingAfgifte);
                    if (!individueelSysteem)
                    {
                        XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Bemetering, individueleBemetering);
                    }
                }

                // The HeatSupplySystems wrapper is written for every building type, even when the
                // list is empty.
                if (XmlParser.Parser.SchrijfElement(EigenschapNamen.AfgifteSystemenVerwarming))
                {
                    foreach (AfgifteSysteemVerwarming afgifte in lijstAfgifteSystemen)
                    {
                        afgifte.SchrijfXml();
                    }
                    XmlParser.Parser.MaakOuderActief();
                }

                XmlParser.Parser.MaakOuderActief();
            }
            if (FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Eigenschap individueleBemetering
        /// </summary>
        public bool IndividueleBemetering
        {
            get
            {
                return individueleBemetering;
            }
            set
            {
                individueleBemetering = value;
            }
        }

        /// Eigenschap regelingAfgifte

        public bool RegelingAfgifte
        {
            get
            {
                return regelingAfgifte;
            }
        }

        /// Eigenschap lijstAfgifteSystemen

        public List<AfgifteSysteemVerwarming> AfgifteSystemen
        {
            // Returns the list itself, not a copy, so callers add and remove systems directly.
            get
            {
                return lijstAfgifteSystemen;
            }
        }

        /// Eigenschap nHem

        public double NHem
        {
            // nHem is neither read nor written by this class; it is only stored through this
            // property.
            get
            {
                return nHem;
            }
            set
            {
                nHem = value;
            }
        }


    }

}
