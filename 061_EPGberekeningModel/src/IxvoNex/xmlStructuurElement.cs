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
    internal class xmlStructuurElement
    {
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

        /// <summary>
        /// A new element starts with no elements read and no current search position.
        /// </summary>
        public xmlStructuurElement(int nummer, string naam, int ouder, xmlElementStatus status)
        {
            this.elementNummer = nummer;
            this.elementNaam = naam;
            this.ouderElement = ouder;
            this.elementStatus = status;
            this.aantal = 0;
            this.huidig = null;
        }

        // identificatie van het element
        public int elementNummer;

        // de elementnaam
        public string elementNaam;

        // het nummer van de ouder
        public int ouderElement;

        // kenmerk geeft aan of het een element is die verplicht moet worden toegevoegd
        public xmlElementStatus elementStatus;

        // het aantal elementen dat is gelezen
        public int aantal;

        // verwijzing naar de huidige zoekpositie in de xml structuur
        public XmlNode huidig;

        // verwijzing naar een xmlVerwerking node om een event te gebruiken
        public xmlVerwerking verwerk;
    }
}
