/*
 * Keeps a company's name, contact details, visiting address and contact person as strings, all
 * starting empty, and maps them to and from XML through the shared IxvoNex parser cursor. The
 * company fields and the address are read and written at the level of whichever element is active
 * when the methods are called. The contact person sits in its own Contactpersoon child. Reading
 * and writing visit the fields in the same order, and both hand the address to AdresGegevens.
 */
namespace EPGberekeningModel
{
    class Bedrijf
    {
        public class EigenschapNamen
        {
            /// <summary>
            /// The contact person's Naam, Telefoon and Email share tag names with the company's own
            /// fields. They are told apart only because they are read and written inside the
            /// Contactpersoon element.
            /// </summary>
            public const string Naam = "Naam";
            public const string Telefoon = "Telefoon";
            public const string Fax = "Fax";
            public const string Email = "Email";
            public const string Website = "Website";
            public const string Contactpersoon = "Contactpersoon";
            public const string NaamContactpersoon = "Naam";
            public const string AfdelingContactpersoon = "Afdeling";
            public const string TelefoonContactpersoon = "Telefoon";
            public const string EmailContactpersoon = "Email";
        }

        private string naam;
        private string telefoon;
        private string fax;
        private string email;
        private string website;
        private AdresGegevens bezoekAdres;
        private string naamContact;
        private string afdelingContact;
        private string telefoonContact;
        private string emailContact;

        public Bedrijf()
        {
            // Fields start as empty strings rather than null. An element missing from the XML
            // therefore leaves an empty value, which SchrijfXml writes back as an empty element.
            naam = "";
            telefoon = "";
            fax = "";
            email = "";
            website = "";
            naamContact = "";
            afdelingContact = "";
            telefoonContact = "";
            emailContact = "";
            // The address object exists from construction, so LeesXml and SchrijfXml can call into
            // it directly.
            bezoekAdres = new AdresGegevens();
        }

        public bool LeesXml()
        {
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Naam))
            {
                naam = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Telefoon))
            {
                telefoon = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Fax))
            {
                fax = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Email))
            {
                email = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.Website))
            {
                website = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
            }
            // The address is read at company level, before descending into the contact person.
            bezoekAdres.LeesXml();
            // Unlike the other lookups, this one activates the child, so the following reads
            // search inside Contactpersoon; MaakOuderActief then restores the company level. If
            // the child is missing, the contact fields keep their current values.
            if (IxvoNex.XmlParser.Parser.KindElementMetActivatie(EigenschapNamen.Contactpersoon))
            {
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.NaamContactpersoon))
                {
                    naamContact = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.AfdelingContactpersoon))
                {
                    afdelingContact = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.TelefoonContactpersoon))
                {
                    telefoonContact = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
                if (IxvoNex.XmlParser.Parser.KindElementWaardeZonderActivatie(EigenschapNamen.EmailContactpersoon))
                {
                    emailContact = IxvoNex.XmlParser.Parser.LeesStringWaardeActieveElement();
                }
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
            // The result reflects any fatal error held by the shared handler, not only problems
            // from this read.
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes every field even when empty, with no enclosing element of its own; the caller
        /// must already have the company element active.
        /// </summary>
        public bool SchrijfXml()
        {
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Naam, naam);
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Telefoon, telefoon);
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Fax, fax);
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Email, email);
            IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.Website, website);
            bezoekAdres.SchrijfXml();
            // Nests the contact fields under Contactpersoon and closes it again with
            // MaakOuderActief, mirroring LeesXml.
            if (IxvoNex.XmlParser.Parser.SchrijfElement(EigenschapNamen.Contactpersoon))
            {
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.NaamContactpersoon, naamContact);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.AfdelingContactpersoon, afdelingContact);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.TelefoonContactpersoon, telefoonContact);
                IxvoNex.XmlParser.Parser.SchrijfElementMetWaardeZonderActivatie(EigenschapNamen.EmailContactpersoon, emailContact);
                IxvoNex.XmlParser.Parser.MaakOuderActief();
            }
            if (Fouten.FoutAfhandeling.Instantie.IsFataleFout())
            {
                return false;
            }

            return true;
        }

        public string Naam
        {
            get { return naam; }
            set { naam = value; }
        }
        public string Telefoon
        {
            get { return telefoon; }
            set { telefoon = value; }
        }
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public string Website
        {
            get { return website; }
            set { website = value; }
        }
        /// <summary>
        /// The setter replaces the address object itself, which the XML methods then use.
        /// </summary>
        public AdresGegevens BezoekAdres
        {
            get { return bezoekAdres; }
            set { bezoekAdres = value; }
        }
        public string NaamContact
        {
            get { return naamContact; }
            set { naamContact = value; }
        }
        public string AfdelingContact
        {
            get { return afdelingContact; }
            set { afdelingContact = value; }
        }
        public string TelefoonContact
        {
            get { return telefoonContact; }
            set { telefoonContact = value; }
        }
        public string EmailContact
        {
            get { return emailContact; }
            set { emailContact = value; }
        }
    }
}
