/*
 * Builds a "ProjectData" XML element with Dutch element names from a project's name, description
 * and reference number, and adds the visit address, sign-out protocol and data-recording details
 * of a building when one is available. Each constructor fills one building source: a building
 * group with its calculation process, or a project version's calculated building.
 * GetProjectDataSection reads the saved file name from UserSettings, which it gets from the
 * service locator. It then adds the building fields and appends principal and consultant sections,
 * each with an optional contact person. Missing strings are written as empty text, booleans as 1
 * or 0, and the ownership enum as a numeric code.
 */
using System;
using System.IO;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Properties;
using Gardavik.Plugin.Framework;
using System.Xml.Linq;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    public class ProjectDataExport
    {
        private readonly string _projectName;
        private readonly string _projectDescription;
        /// <summary>
        /// Set only by the group constructor, together with _calculationProcess; the
        /// project-version constructor leaves both null.
        /// </summary>
        private readonly GroupBase _buildingGroup;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ProjectData _projectData;
        /// <summary>
        /// Set only by the project-version constructor; when it is non-null it takes precedence
        /// over _buildingGroup in GetProjectDataSection.
        /// </summary>
        private readonly DomainModel.ProjectModel.Building _building;
        

        public ProjectDataExport(ProjectBase project, GroupBase buildingGroup, CalculationProcessBase calculationProcess)
        {
            _projectName = project.Name;
            _projectDescription = project.Description;
            // ProjectData comes from the NativeProjectData aspect stored for the given calculation
            // process, not from the project directly.
            _projectData = project.GetAspectData<NativeProjectData>(calculationProcess).ProjectData;
            _buildingGroup = buildingGroup;
            _calculationProcess = calculationProcess;
        }

        /// <summary>The project data of a project version, with the building data of its calculated building.</summary>
        public ProjectDataExport(ProjectVersion projectVersion)
        {
            _projectName = projectVersion.Name;
            _projectDescription = projectVersion.Description;
            _projectData = projectVersion.Project.ProjectData;
            // _buildingGroup and _calculationProcess stay null here, so GetProjectDataSection
            // reads every building field from this building.
            _building = projectVersion.CalculatedBuilding;
        }


        public XElement GetProjectDataSection()
        {
            var projectFilename = UserSettings.CurrentProject;
            // For example, a project named "plan.tmp", or an empty current project, is treated as
            // unsaved, and Bestandsnaam gets the ProjectHasNotBeenSaved resource text instead of a
            // file name.
            var hasSavedProject = !string.IsNullOrEmpty(projectFilename) && !projectFilename.EndsWith(".tmp");

            var projectDataNode = new XElement("ProjectData");

            // As a hack for VMP-19361, we put the building data inside the resulting projectdata node. 
            // In this way we do not need to change any API signature or reporting report artefacts.
            // This hack allows us to export the building data while keeping focus on the core issue.

            if (_buildingGroup != null || _building != null)
            {
                // When only _building is set, this evaluates to null, but the three ternaries
                // below then pick the _building values, so it is never dereferenced.
                var nativeBuildingData = _buildingGroup?.GetAspectData<NativeBuildingData>(_calculationProcess);
                var visitAddress = _building != null ? _building.VisitAddress : nativeBuildingData.VisitAddress;
                var dataRecording = _building != null ? _building.BuildingDataRecording : nativeBuildingData.DataRecording;
                var signOutProtocol = _building != null ? _building.BuildingSignOutProtocol : nativeBuildingData.SignOutProtocol;

                // The first four elements match the else branch exactly, and the building elements
                // follow them.
                projectDataNode.Add(new XElement("Bestandsnaam", (hasSavedProject) ? Path.GetFileName(projectFilename) : Resources.ProjectHasNotBeenSaved));
                projectDataNode.Add(new XElement("Projectnaam", _projectName));
                projectDataNode.Add(new XElement("Projectnummer", _projectData.ReferenceNumber));
                projectDataNode.Add(new XElement("Omschrijving", _projectDescription));
                // A null string is written as an empty element, so every tag is always present.
                // The postal code is read through its Value, so visitAddress and PostalCode must
                // be non-null.
                projectDataNode.Add(new XElement("Adres", visitAddress.Street ?? string.Empty));
                projectDataNode.Add(new XElement("Nummer", visitAddress.Number ?? string.Empty));
                projectDataNode.Add(new XElement("Toevoeging", visitAddress.Postfix ?? string.Empty));
                projectDataNode.Add(new XElement("Postcode", visitAddress.PostalCode.Value ?? string.Empty));
                projectDataNode.Add(new XElement("Plaats", visitAddress.City ?? string.Empty));
                projectDataNode.Add(new XElement("Provincie", visitAddress.ProvinceCountyState ?? string.Empty));
                projectDataNode.Add(new XElement("Land", visitAddress.Country ?? string.Empty));
                projectDataNode.Add(new XElement("BAGPandId", visitAddress.BuildingId ?? string.Empty));
                projectDataNode.Add(new XElement("BAGVerblijfsobjectId", visitAddress.ResidenceId ?? string.Empty));
                projectDataNode.Add(new XElement("Bouwjaar", signOutProtocol.YearOfBuilding));
                // Booleans are written as 1 or 0. RenovatieJaar is written whatever HasRenovation
                // holds.
                projectDataNode.Add(new XElement("RenovatieGebouw", signOutProtocol.HasRenovation ? 1 : 0));
                projectDataNode.Add(new XElement("RenovatieJaar", signOutProtocol.YearOfRenovation));
                projectDataNode.Add(new XElement("SBICode", signOutProtocol.ClassificationCode ?? string.Empty));
                projectDataNode.Add(new XElement("PubliekeFunctie", signOutProtocol.HasPublicFunction ? 1 : 0));
                // Only the three known ownership values map to a code. Any other value throws, and
                // the whole section fails.
                projectDataNode.Add(new XElement("Eigendom", GetOwner(signOutProtocol.Ownership)));
                // The recording date is split into three separate integer elements for year, month
                // and day.
                projectDataNode.Add(new XElement("OpnameDatumJaar", dataRecording.RecordingDate.Year));
                projectDataNode.Add(new XElement("OpnameDatumMaand", dataRecording.RecordingDate.Month));
                projectDataNode.Add(new XElement("OpnameDatumDag", dataRecording.RecordingDate.Day));
                projectDataNode.Add(new XElement("OpnameBestek", dataRecording.IsBasedOnSpecificationsOrDrawings ? 1 : 0));
                projectDataNode.Add(new XElement("OpnameObservatie", dataRecording.IsBasedOnObservation ? 1 : 0));
                projectDataNode.Add(new XElement("OpnameGebouweigenaar", dataRecording.IsBasedOnInformationProvidedByOwner ? 1 : 0));
            }
            else
            {
                // Without a building source, only the four project elements are written, before
                // the optional sections.
                projectDataNode.Add(new XElement("Bestandsnaam", (hasSavedProject) ? Path.GetFileName(projectFilename) : Resources.ProjectHasNotBeenSaved));
                projectDataNode.Add(new XElement("Projectnaam", _projectName));
                projectDataNode.Add(new XElement("Projectnummer", _projectData.ReferenceNumber));
                projectDataNode.Add(new XElement("Omschrijving", _projectDescription));
            }

            // Principal and consultant sections are appended after the building data, in that
            // order, and only when present.
            if (_projectData.Principal != null)
            {
                projectDataNode.Add(GetPrincipalSection());
            }

            if (_projectData.Consultant != null)
            {
                projectDataNode.Add(GetConsultantSection());
            }

            return projectDataNode;
        }

        /// <summary>
        /// Maps PrivateOwner to 1, SocialHousing to 2 and PrivateRental to 3. Any other value,
        /// including an undefined cast, throws ArgumentOutOfRangeException.
        /// </summary>
        private static int GetOwner(BuildingOwnership ownership)
        {
            switch (ownership)
            {
                case BuildingOwnership.PrivateOwner: return 1;
                case BuildingOwnership.SocialHousing: return 2;
                case BuildingOwnership.PrivateRental: return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ownership));
            }
        }

        /// <summary>
        /// Builds the Opdrachtgever element with contact fields and then the address. VisitAddress
        /// and the Telephone, Fax, Email and WebSite wrappers are dereferenced, so they must be
        /// non-null. The contact person is appended last, and only when it is set.
        /// </summary>
        private XElement GetPrincipalSection()
        {
            var principal = _projectData.Principal;
            var visitAddress = principal.VisitAddress;
            var contactPerson = principal.ContactPerson;

            var principalNode = new XElement("Opdrachtgever",
                new XElement("Naam", principal.Name ?? string.Empty),
                new XElement("Telefoon", principal.Telephone.Value ?? string.Empty),
                new XElement("Fax", principal.Fax.Value ?? string.Empty),
                new XElement("Email", principal.Email.Value ?? string.Empty),
                new XElement("Website", principal.WebSite.Value ?? string.Empty),
                new XElement("Adres", visitAddress.Street ?? string.Empty),
                new XElement("Nummer", visitAddress.Number ?? string.Empty),
                new XElement("Toevoeging", visitAddress.Postfix ?? string.Empty),
                new XElement("Postcode", visitAddress.PostalCode.Value ?? string.Empty),
                new XElement("Plaats", visitAddress.City ?? string.Empty),
                new XElement("Provincie", visitAddress.ProvinceCountyState ?? string.Empty),
                new XElement("Land", visitAddress.Country ?? string.Empty)
                );

            if (contactPerson != null)
            {
                principalNode.Add(GetContactPersonSection(contactPerson));
            }

            return principalNode;
        }

        /// <summary>
        /// Same layout as the principal section, plus KvkNummer between Website and the address
        /// fields.
        /// </summary>
        private XElement GetConsultantSection()
        {
            var consultant = _projectData.Consultant;
            var visitAddress = consultant.VisitAddress;
            var contactPerson = consultant.ContactPerson;

            var consultantNode = new XElement("Adviseur",
                new XElement("Naam", consultant.Name ?? string.Empty),
                new XElement("Telefoon", consultant.Telephone.Value ?? string.Empty),
                new XElement("Fax", consultant.Fax.Value ?? string.Empty),
                new XElement("Email", consultant.Email.Value ?? string.Empty),
                new XElement("Website", consultant.WebSite.Value ?? string.Empty),
                new XElement("KvkNummer", consultant.ChamberOfCommerceNumber ?? string.Empty),
                new XElement("Adres", visitAddress.Street ?? string.Empty),
                new XElement("Nummer", visitAddress.Number ?? string.Empty),
                new XElement("Toevoeging", visitAddress.Postfix ?? string.Empty),
                new XElement("Postcode", visitAddress.PostalCode.Value ?? string.Empty),
                new XElement("Plaats", visitAddress.City ?? string.Empty),
                new XElement("Provincie", visitAddress.ProvinceCountyState ?? string.Empty),
                new XElement("Land", visitAddress.Country ?? string.Empty)
                );

            if (contactPerson != null)
            {
                consultantNode.Add(GetContactPersonSection(contactPerson));
            }

            return consultantNode;
        }

        /// <summary>
        /// Shared by both sections, so a change here alters the Contactpersoon element under both
        /// Opdrachtgever and Adviseur.
        /// </summary>
        private XElement GetContactPersonSection(ContactPerson contactPerson)
        {
            return new XElement("Contactpersoon",
                    new XElement("Naam", contactPerson.Name ?? string.Empty),
                    new XElement("Afdeling", contactPerson.Department ?? string.Empty),
                    new XElement("Telefoon", contactPerson.Telephone.Value ?? string.Empty),
                    new XElement("Email", contactPerson.Email.Value ?? string.Empty),
                    new XElement("ExamenNummer", contactPerson.ExamNumber ?? string.Empty),
                    new XElement("RegistratieCode", contactPerson.RegistrationNumber ?? string.Empty)
                );
        }

        /// <summary>
        /// Gets the user settings.
        /// </summary>
        /// <value>
        /// The user settings.
        /// </value>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();
    }
}
