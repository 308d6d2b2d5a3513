/*
 * Holds the XML element names as string constants. Their values match the element names that
 * ProjectDataExport writes: the root, the project and building fields, and the Opdrachtgever,
 * Adviseur and Contactpersoon sections with their children. Names such as Naam, Telefoon, Adres
 * and Nummer are used in more than one section, so each is declared only once.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    public class ProjectDataKeys
    {
        /// <summary>
        /// Root element name; the keys down to OpnameGebouweigenaarKey are its direct children.
        /// </summary>
        public const string ProjectDataKey = "ProjectData";
        public const string BestandsnaamKey = "Bestandsnaam";
        public const string ProjectnaamKey = "Projectnaam";
        public const string ProjectnummerKey = "Projectnummer";
        public const string OmschrijvingKey = "Omschrijving";
        public const string AdresKey = "Adres";
        public const string NummerKey = "Nummer";
        public const string ToevoegingKey = "Toevoeging";
        public const string PostcodeKey = "Postcode";
        public const string PlaatsKey = "Plaats";
        public const string ProvincieKey = "Provincie";
        public const string LandKey = "Land";
        public const string BagVerblijfsobjectIdKey = "BAGVerblijfsobjectId";
        public const string BagPandIdKey = "BAGPandId";
        public const string BouwjaarKey = "Bouwjaar";
        public const string RenovatieGebouwKey = "RenovatieGebouw";
        public const string RenovatieJaarKey = "RenovatieJaar";
        public const string SbiCodeKey = "SBICode";
        public const string PubliekeFunctieKey = "PubliekeFunctie";
        public const string EigendomKey = "Eigendom";
        public const string OpnameDatumJaarKey = "OpnameDatumJaar";
        public const string OpnameDatumMaandKey = "OpnameDatumMaand";
        public const string OpnameDatumDagKey = "OpnameDatumDag";
        public const string OpnameBestekKey = "OpnameBestek";
        public const string OpnameObservatieKey = "OpnameObservatie";
        public const string OpnameGebouweigenaarKey = "OpnameGebouweigenaar";

        /// <summary>
        /// Principal section name, followed by contact field names that the consultant and
        /// contact-person sections also use.
        /// </summary>
        public const string OpdrachtgeverKey = "Opdrachtgever";
        public const string NaamKey = "Naam";
        public const string TelefoonKey = "Telefoon";
        public const string FaxKey = "Fax";
        public const string EmailKey = "Email";
        public const string WebsiteKey = "Website";

        /// <summary>
        /// The consultant section reuses the principal's keys and adds KvkNummer.
        /// </summary>
        public const string AdviseurKey = "Adviseur";
        public const string KvkNummerKey = "KvkNummer";

        /// <summary>
        /// The contact person section adds Afdeling, ExamenNummer and RegistratieCode to the shared
        /// Naam, Telefoon and Email keys.
        /// </summary>
        public const string ContactpersoonKey = "Contactpersoon";
        public const string AfdelingKey = "Afdeling";
        public const string ExamenNummerKey = "ExamenNummer";
        public const string RegistratieCodeKey = "RegistratieCode";
    }
}
