/*
 * Builds the project-description block of a building-simulation XML report and appends it under
 * the report's project-information node. AddProjectData locates that node and adds what
 * GetProjectDataSection returns. That section holds the saved file name, project identifiers and
 * the building's visit address, followed by principal and consultant sub-sections built by the
 * private helpers. Every address and contact field with a null value is written as an empty
 * element, so the element set stays the same whatever data is filled in.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
	internal class ProjectDataImport {
		/// <summary>
		/// Source of all exported values; it is read again on every call, so each call reflects the
		/// project's current state.
		/// </summary>
		private readonly Project _project;

		public ProjectDataImport(Project project) {
			_project = project;
		}

		/// <summary>
		/// The report must already contain the ProjectInformation path. XPathSelectElement returns
		/// null when it is absent, and Add would then fail on null. Each call appends another
		/// ProjectData element, so calling twice writes the section twice.
		/// </summary>
		public void AddProjectData(XDocument xmlReport) {
			var resultsElement = xmlReport.XPathSelectElement("/BuildingSimulation/OutputOfInput/GeneralInformation/ProjectInformation");
			var projectDataSection = GetProjectDataSection();
			resultsElement.Add(projectDataSection);
		}

		public XElement GetProjectDataSection() {
			
			var currentProject = _project.ProjectData;
			var calculatedBuilding = _project.CurrentProjectVersion.CalculatedBuilding;
			var visitAddress = calculatedBuilding.VisitAddress;

			var projectPath = UserSettings.CurrentProject;
			// A project counts as saved only when a path is set and it is not a ".tmp" path. For
			// example, a path ending in ".tmp" gives the not-saved resource text instead of a file
			// name. Otherwise only the file-name part of the path is written, not its folder.
			bool isProjectSaved = !string.IsNullOrEmpty(projectPath) && !projectPath.EndsWith(".tmp");
			// The `?? string.Empty` on each field keeps every child element present even when the
			// value is missing.
			var pd = new XElement(
				"ProjectData",
				new XElement("Bestandsnaam", isProjectSaved ? Path.GetFileName(projectPath) : Resources.ProjectHasNotBeenSaved),
				new XElement("Projectnaam", _project.Name),
				new XElement("Projectnummer", currentProject.ReferenceNumber),
				new XElement("Omschrijving", _project.Description),
				new XElement("Adres", visitAddress.Street ?? string.Empty),
				new XElement("Nummer", visitAddress.Number ?? string.Empty),
				new XElement("Toevoeging", visitAddress.Postfix ?? string.Empty),
				new XElement("Postcode", visitAddress.PostalCode.Value ?? string.Empty),
				new XElement("Plaats", visitAddress.City ?? string.Empty),
				new XElement("Provincie", visitAddress.ProvinceCountyState ?? string.Empty),
				new XElement("Land", visitAddress.Country ?? string.Empty));
			// Principal is added before consultant, and XML child order follows this Add order.
			pd.Add(GetPrincipalSection());
			pd.Add(GetConsultantSection());

			return pd;
		}

		/// <summary>
		/// Same field layout as the consultant section, read from the principal's own visit
		/// address.
		/// </summary>
		private XElement GetPrincipalSection() {
			var principal = _project.ProjectData.Principal;
			var opVisitAddress = principal.VisitAddress;
			var contactPerson = principal.ContactPerson;

			var elPrincipal = new XElement(
				"Opdrachtgever",
				new XElement("Naam", principal.Name ?? string.Empty),
				new XElement("Telefoon", principal.Telephone.Value ?? string.Empty),
				new XElement("Fax", principal.Fax.Value ?? string.Empty),
				new XElement("Email", principal.Email.Value ?? string.Empty),
				new XElement("Website", principal.WebSite.Value ?? string.Empty),
				new XElement("Adres", opVisitAddress.Street ?? string.Empty),
				new XElement("Nummer", opVisitAddress.Number ?? string.Empty),
				new XElement("Toevoeging", opVisitAddress.Postfix ?? string.Empty),
				new XElement("Postcode", opVisitAddress.PostalCode.Value ?? string.Empty),
				new XElement("Plaats", opVisitAddress.City ?? string.Empty),
				new XElement("Provincie", opVisitAddress.ProvinceCountyState ?? string.Empty),
				new XElement("Land", opVisitAddress.Country ?? string.Empty)
			);
			// The contact-person element is left out entirely rather than written empty when no
			// contact person is set.
			if (contactPerson != null) {
				elPrincipal.Add(GetContactPersonSection(contactPerson));
			}
			return elPrincipal;
		}

		/// <summary>
		/// Mirrors GetPrincipalSection field by field for the consultant.
		/// </summary>
		private XElement GetConsultantSection() {
			var consultant = _project.ProjectData.Consultant;
			var advVisitAddress = consultant.VisitAddress;
			var contactPerson = consultant.ContactPerson;

			var elConsultant = new XElement(
				"Adviseur",
				new XElement("Naam", consultant.Name ?? string.Empty),
				new XElement("Telefoon", consultant.Telephone.Value ?? string.Empty),
				new XElement("Fax", consultant.Fax.Value ?? string.Empty),
				new XElement("Email", consultant.Email.Value ?? string.Empty),
				new XElement("Website", consultant.WebSite.Value ?? string.Empty),
				new XElement("Adres", advVisitAddress.Street ?? string.Empty),
				new XElement("Nummer", advVisitAddress.Number ?? string.Empty),
				new XElement("Toevoeging", advVisitAddress.Postfix ?? string.Empty),
				new XElement("Postcode", advVisitAddress.PostalCode.Value ?? string.Empty),
				new XElement("Plaats", advVisitAddress.City ?? string.Empty),
				new XElement("Provincie", advVisitAddress.ProvinceCountyState ?? string.Empty),
				new XElement("Land", advVisitAddress.Country ?? string.Empty)
			);
			if (contactPerson != null) {
				elConsultant.Add(GetContactPersonSection(contactPerson));
			}
			return elConsultant;
		}

		/// <summary>
		/// Only called with a non-null contact person; its null fields are written as empty
		/// elements.
		/// </summary>
		private XElement GetContactPersonSection(ContactPerson contactPerson) {
			return new XElement("Contactpersoon",
				new XElement("Naam", contactPerson.Name ?? string.Empty),
				new XElement("Afdeling", contactPerson.Department ?? string.Empty),
				new XElement("Telefoon", contactPerson.Telephone.Value ?? string.Empty),
				new XElement("Email", contactPerson.Email.Value ?? string.Empty)
			);
		}

		/// <summary>
		/// Resolved from the service container on each access instead of being cached in a field.
		/// </summary>
		private static UserSettings UserSettings {
			get { return ServiceLocator.Container.Resolve<UserSettings>(); }
		}

	}
}
