using System.Xml;

namespace IxvoNex
{
    using System;

    /// <summary>
    /// Occurrence rule per element: eenmalig exactly once, mineenmalig at least once, maxeenmalig
    /// at most once, willekeurig any number.
    /// </summary>
    enum xmlElementStatus
    {
        geenstatus,
        eenmalig,
        mineenmalig,
        maxeenmalig,
        willekeurig
    };

    /// <summary>
    /// Processing states of one structure entry, stepped through in this order by
    /// AutoVerwerkElementInStructuur.
    /// </summary>
    enum xmlVerwerking
    {
        geenstatus,
        starten,
        initialiseren,
        verwerken,
        controleren,
        volgende,
        klaar
    };

    /// <summary>
    /// beschrijf met een vaste opbouw de structuur van een xml document
    /// </summary>
    class xmlStructuurElement
    {
        public String elementNaam;
        public int elementNummer;
        public int ouderElement;
        public xmlElementStatus elementStatus;
        public int aantal;
        public xmlVerwerking verwerk;
        public XmlNode huidig;

        public xmlStructuurElement()
        {
            this.elementNaam = String.Empty;
            // -1 means not yet numbered; ouderElement at most 0 marks an entry without a parent.
            this.elementNummer = -1;
            this.ouderElement = -1;
            this.elementStatus = xmlElementStatus.geenstatus;
            this.verwerk = xmlVerwerking.geenstatus;
            this.huidig = null;
        }
    }
}
