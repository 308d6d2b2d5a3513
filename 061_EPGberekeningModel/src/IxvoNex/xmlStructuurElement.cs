using System.Xml;

namespace IxvoNex
{
    internal class xmlStructuurElement
    {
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
