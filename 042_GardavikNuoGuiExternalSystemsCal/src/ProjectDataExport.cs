/*
 * Writes the project data used for reporting to the project file. Export opens the file and writes
 * a header, then blocks in a fixed order: general project data, the building's visit address, the
 * principal and the consultant. Every text value goes through CleanText, which turns null into an
 * empty string, keeps only the first line and escapes XML special characters. The project's aspect
 * data is fetched once in the constructor, while the building group's data is read during export.
 * A company block always writes a 0/1 flag and adds details only when the company has a name.
 */
using System;
using System.IO;
using System.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using log4net;
using Gardavik.Elements.Config;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class ProjectDataExport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectDataExport));

        private readonly ModelExport _modelExport;
        private readonly ProjectBase _project;
        private readonly NativeProjectData _projectData;
        private readonly GroupBase _buildingGroup;
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// Resolved from the service container on each access, so CurrentProject reflects the
        /// setting at the moment of export.
        /// </summary>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        public ProjectDataExport(ModelExport modelExport, ProjectBase project, GroupBase buildingGroup, CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport ?? throw new ArgumentNullException("modelExport");
            _project = project;
            // The project's aspect data is read right away, so a project must be passed even
            // though only modelExport is checked for null.
            _projectData = project.GetAspectData<NativeProjectData>(calculationProcess);
            _buildingGroup = buildingGroup;
            _calculationProcess = calculationProcess;
        }

        public void Export()
        {
            using (var fw = new FormattedWriter(_modelExport.GetNameOfPrjFile(true, false)))
            {
                fw.WriteLine("File {0} - met projectgegevens voor de rapportage", _modelExport.GetNameOfPrjFile(false, true));
                ExportGeneralData(fw);
                ExportBuildingData(fw);
                ExportPrincipalData(fw);
                ExportConsultantData(fw);
            }
        }

        private void ExportGeneralData(FormattedWriter fw)
        {
            var projectFileName = UserSettings.CurrentProject;
            // The project counts as saved only when a path is set and it does not end in ".tmp".
            // For example "house.prj" in some folder is written as just "house.prj", but
            // "work.tmp" makes the resource text be written instead of a file name.
            var projectHasBeenSaved = !string.IsNullOrEmpty(projectFileName) && !projectFileName.EndsWith(".tmp");
            fw.WriteCommentAndDataLine("Naam van het projectbestand",
                projectHasBeenSaved ? CleanText(Path.GetFileName(projectFileName)) : Resources.ProjectHasNotBeenSaved);
            fw.WriteCommentAndDataLine("Naam van het project", CleanText(_project.Name));
            fw.WriteCommentAndDataLine("Nummer van het project", CleanText(_projectData.ProjectData.ReferenceNumber));
            fw.WriteCommentAndDataLine("Omschrijving van het project", CleanText(_project.Description));
        }

        private void ExportBuildingData(FormattedWriter fw)
        {
            Address address = _buildingGroup.GetAspectData<NativeBuildingData>(_calculationProcess).VisitAddress;
            ExportAddress(fw, address);
        }

        private static void ExportAddress(FormattedWriter fw, Address address)
        {
            // Only the street goes on the address line; number and postfix get their own lines
            // below.
            string addressLine = address.Street;
            fw.WriteCommentAndDataLine("Adres", CleanText(addressLine));
            fw.WriteCommentAndDataLine("Nummer", CleanText(address.Number));
            fw.WriteCommentAndDataLine("Toevoeging", CleanText(address.Postfix));
            fw.WriteCommentAndDataLine("Postcode", CleanText(address.PostalCode.Value));
            fw.WriteCommentAndDataLine("Plaats", CleanText(address.City));
            fw.WriteCommentAndDataLine("Provincie", CleanText(address.ProvinceCountyState));
            fw.WriteCommentAndDataLine("Land", CleanText(address.Country));
        }

        private void ExportPrincipalData(FormattedWriter fw)
        {
            Principal principal = _projectData.ProjectData.Principal;

            fw.WriteLine("Gegevens opdrachtgever");
            ExportCompanyData(fw, principal);
        }

        private void ExportConsultantData(FormattedWriter fw)
        {
            Consultant consultant = _projectData.ProjectData.Consultant;

            fw.WriteLine("Gegevens adviseur");
            ExportCompanyData(fw, consultant);
        }

        private static void ExportCompanyData(FormattedWriter fw, Company company)
        {
            // A company with a null or empty name is treated as not entered: only the flag 0 is
            // written and the remaining lines are skipped. A name such as "Acme" gives flag 1
            // followed by the full block.
            bool isAssignment = !string.IsNullOrEmpty(company.Name);
            fw.WriteCommentAndDataLine("Opgave (0=nee, 1=ja)", isAssignment ? 1 : 0);

            if (isAssignment)
            {
                fw.WriteCommentAndDataLine("Naam", CleanText(company.Name));
                fw.WriteCommentAndDataLine("Telefoon", CleanText(company.Telephone.Value));
                fw.WriteCommentAndDataLine("Fax", CleanText(company.Fax.Value));
                fw.WriteCommentAndDataLine("Email", CleanText(company.Email.Value));
                fw.WriteCommentAndDataLine("Website", CleanText(company.WebSite.Value));
                ExportAddress(fw, company.VisitAddress);
                ExportContactPersonData(fw, company.ContactPerson);
            }
        }

        private static void ExportContactPersonData(FormattedWriter fw, ContactPerson contactPerson)
        {
            fw.WriteLine("Gegevens contactpersoon");
            // When contactPerson is null, the null-conditional chains yield null and CleanText
            // turns that into an empty string, so all four lines are still written.
            fw.WriteCommentAndDataLine("Naam", CleanText(contactPerson?.Name));
            fw.WriteCommentAndDataLine("Afdeling", CleanText(contactPerson?.Department));
            fw.WriteCommentAndDataLine("Telefoon", CleanText(contactPerson?.Telephone.Value));
            fw.WriteCommentAndDataLine("Email", CleanText(contactPerson?.Email.Value));
        }

        private static string CleanText(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }

            // The text is cut to its first line before escaping. For example "A & B\nC" becomes "A
            // &amp; B".
            return ReplaceSpecialXmlCharacters(GetFirstLine(text));
        }

        private static string ReplaceSpecialXmlCharacters(string text)
        {
            var builder = new System.Text.StringBuilder(text);
            // The ampersand is replaced first so that the ampersands added by the later
            // replacements are not escaped again; doing it later would turn "<" into "&amp;lt;".
            builder.Replace("&", "&amp;");
            builder.Replace("<", "&lt;");
            builder.Replace(">", "&gt;");
            builder.Replace("\"", "&quot;");
            builder.Replace("'", "&apos;");
            return builder.ToString();
        }

        private static string GetFirstLine(string text)
        {
            // Split always returns at least one element, so First does not throw; empty text stays
            // empty. Text that starts with a line break yields an empty string, and "\r\n" ends
            // the first line at the '\r'.
            return text.Split(new [] { '\n', '\r' }).First();
        }
    }
}
