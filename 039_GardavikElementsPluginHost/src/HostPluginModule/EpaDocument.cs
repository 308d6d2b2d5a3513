/*
 * Builds the export XML document and checks it against a schema embedded in the resources. The
 * constructor finds the one calculated building complex in the host and its buildings, then hands
 * them, with the construction dictionary, to the objects element. Create assembles the root: the
 * version and backup values, a general section for project, principal and consultant, an empty
 * systems section, then the constructions and objects elements. Validate reports each schema
 * message through DocumentHelper. Settings held by DocumentHelper decide whether principal and
 * consultant come from project data or from blank objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule.Dialog;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  internal class EpaDocument
  {
    /// <summary>
    /// Written verbatim as the text of the XmlVersie element in every created document.
    /// </summary>
    private const string DocumentVersion = "79.00";

    private readonly HostBase _host;
    private readonly ModuleBase _module;
    private readonly CalculationProcessBase _calculationProcess;
    /// <summary>
    /// Set only by GetExports, so it stays null when the module has no host, and ObjectsElement
    /// then receives null.
    /// </summary>
    private GroupBase _complex;
    /// <summary>
    /// Deferred Cast sequence over the complex's data containers, so it is re-enumerated each time
    /// it is read.
    /// </summary>
    private IEnumerable<GroupBase> _buildings;

    public EpaDocument(ModuleTraceSource logger, CalculationProcessBase calculationProcess, ModuleBase module, Settings settings): this(module, calculationProcess, new DocumentHelper(logger, settings))
    {
    }

    private EpaDocument(ModuleBase module, CalculationProcessBase calculationProcess, DocumentHelper documentHelper) : this(module, calculationProcess, documentHelper, new ConstructionsElement(documentHelper, calculationProcess))
    {
    }

    /// <summary>
    /// Both other constructors end here. A test can pass its own helper and constructions element
    /// through this one.
    /// </summary>
    internal EpaDocument(ModuleBase module, CalculationProcessBase calculationProcess, DocumentHelper documentHelper, ConstructionsElement constructionsElement)
    {
      _module = module;
      _calculationProcess = calculationProcess;
      _host = module.Host;
      DocumentHelper = documentHelper;

      // Without a host there is nothing to export from, and complex and buildings stay null.
      if (_host != null)
      {
        GetExports();
      }

      // Dummy resolution call to ensure dependency will still be there when loaded from project file. ;-)
      _module.GetExternalDefinition<EpgSpaceGroupDefinition>();

      // ConstructionsElement must be built before this line because its dictionary is shared with
      // the objects element.
      ObjectsElement = new ObjectsElement(documentHelper, calculationProcess, _module, _complex, _buildings, constructionsElement.ConstructionDictionary);
      ConstructionsElement = constructionsElement;
    }

    /// <summary>
    /// Filters host groups to those of the complex definition that the module reports as
    /// calculated-resolved. For example, with two resolved complexes, or none, the count is not 1
    /// and the export stops with a DiagnosticException.
    /// </summary>
    private void GetExports()
    {
      var complexGroupDefinition = _module.GetExternalDefinition<BuildingComplexGroupDefinition>();
      var complexGroups = _module.Host.Groups.Where(x => x.GroupDefinitionId == complexGroupDefinition.TypeId
                                             && x.CalculatedResolved(_module)).ToList();
      if (complexGroups.Count != 1)
      {
        throw new DiagnosticException(ErrorKey.CanNotExportNtaInputFileWithMultipleBuildingComplexGroups);
      }

      _complex = complexGroups.First();
      // Cast throws InvalidCastException on enumeration if any data container is not a GroupBase.
      _buildings = _complex.GetDataContainers().Cast<GroupBase>();
    }

    internal DocumentHelper DocumentHelper { get; }
    internal ObjectsElement ObjectsElement { get; }
    internal ConstructionsElement ConstructionsElement { get; }

    /// <summary>
    /// The handler runs for every schema error and warning alike, and each is reported at Error
    /// level and makes the result false. The captured flag stays true only when no event fires.
    /// </summary>
    public virtual bool Validate(XDocument document)
    {
      var schemaSet = new XmlSchemaSet();
      string schemaString = Resources.EPA_NTA_8800_schema;
      using (var sr = new StringReader(schemaString))
      using (var reader = XmlReader.Create(sr))
      {
        // Empty string as target namespace, so the schema applies to elements with no namespace.
        schemaSet.Add(string.Empty, reader);
        var isValid = true;
        document.Validate(schemaSet, (sender, args) =>
        {
          DocumentHelper.NotifyUser(TraceEventType.Error, args.Message);
          isValid = false;
        });
        return isValid;
      }
    }

    public virtual XDocument Create()
    {
      return CreateDocument();
    }

    private XDocument CreateDocument()
    {
      // Built before the root so that its work runs ahead of the root's arguments, which C# then
      // evaluates left to right from the index attribute down to the constructions element.
      XElement objectsElement = ObjectsElement.Create();
      var document = new XDocument(
        new XElement("EPA-W",
          DocumentHelper.CreateIndexAttribute(),
          DocumentHelper.CreateGuidElement(),
          new XElement("XmlVersie", DocumentVersion),
          new XElement("Backup", DocumentHelper.GetBoolAsInt(false)),
          CreateGeneralElement(),
          CreateSystemsElement(),
          ConstructionsElement.Create(),
          objectsElement));
      return document;
    }

    private XElement CreateGeneralElement()
    {
      var generalElement = new XElement("Algemeen",
        DocumentHelper.CreateIndexAttribute(),
        DocumentHelper.CreateGuidElement(),
        CreateProjectElement(),
        CreatePrincipalElement(),
        CreateConsultantElement());
      return generalElement;
    }

    private XElement CreateProjectElement()
    {
      ProjectBase project = _host.Project;
      // One requirements record per building, in complex order, combined with the project general
      // data into a single classification for the whole project.
      var buildingRequirementsDataPerBuilding = _buildings.Select(building => building.GetAspectData<BuildingRequirementsData>(_calculationProcess)).ToList();
      AggregationTools.CommonClassificatieData commonClassificatie =
        AggregationTools.CreateCommonClassificatie(project.GetAspectData<ProjectGeneralData>(_calculationProcess), buildingRequirementsDataPerBuilding);

      XElement projectElement = new XElement("Projectgegevens",
        DocumentHelper.CreateIndexAttribute(),
        DocumentHelper.CreateGuidElement(),
        new XElement("Objecttype", commonClassificatie.Objecttype),
        new XElement("Bouwfase", commonClassificatie.Bouwfase),
        new XElement("Opname", commonClassificatie.Opname),
        new XElement("uWaardeRaamMetOmtrekEnOppervlakte", DocumentHelper.GetBoolAsInt(true)),
        new XElement("Naam", project.Name),
        new XElement("ProjectNr", project.TagNumber),
        new XElement("OpnameDatum", DocumentHelper.GetDateAsText(DateTime.MinValue)),
        new XElement("RapportDatum", DocumentHelper.GetDateAsText(DateTime.Today)),
        new XElement("Omschrijving", project.Description),
        new XElement("IsMaatwerk", DocumentHelper.GetBoolAsInt(false)),
        new XElement("IsGroepen", DocumentHelper.GetBoolAsInt(true)),
        new XElement("IsComplexMaatwerk", DocumentHelper.GetBoolAsInt(false)),
        new XElement("IsMeenemenInSync", DocumentHelper.GetBoolAsInt(true)));
      return projectElement;
    }

    private XElement CreatePrincipalElement()
    {
      // With IsAdvancedExport off, a freshly constructed principal is used, so no project data is
      // read.
      var principal = DocumentHelper.Settings.IsAdvancedExport ? _host.Project.GetAspectData<NativeProjectData>(_calculationProcess).ProjectData.Principal : new Gardavik.NuoGui.DomainModel.ProjectManagementModel.Principal();
      // A non-numeric house number such as "12a" fails to parse and leaves nr at 0, which is then
      // written.
      int.TryParse(principal.VisitAddress.Number, out var nr);

      XElement principalElement = new XElement("Opdrachtgever",
        DocumentHelper.CreateIndexAttribute(),
        DocumentHelper.CreateGuidElement(),
        new XElement("Bedrijf", principal.Name),
        new XElement("Persoon", principal.ContactPerson.Name),
        new XElement("Afdeling", principal.ContactPerson.Department),
        new XElement("Straat", principal.VisitAddress.Street),
        new XElement("Nummer", nr),
        new XElement("Extensie", principal.VisitAddress.Postfix),
        new XElement("Postcode", principal.VisitAddress.PostalCode.Value),
        new XElement("Plaats", principal.VisitAddress.City),
        new XElement("Telefoon", principal.ContactPerson.Telephone.Value),
        new XElement("Email", principal.ContactPerson.Email.Value));
      return principalElement;
    }

    private XElement CreateConsultantElement()
    {
      // Same switch as for the principal: project data only in advanced export, otherwise a new
      // empty consultant.
      var consultant = DocumentHelper.Settings.IsAdvancedExport ? _host.Project.GetAspectData<NativeProjectData>(_calculationProcess).ProjectData.Consultant : new Gardavik.NuoGui.DomainModel.ProjectManagementModel.Consultant();

      XElement consultantElement = new XElement("Adviseur",
        DocumentHelper.CreateIndexAttribute(),
        DocumentHelper.CreateGuidElement(),
        new XElement("Bedrijf"),
        new XElement("Persoon", consultant.ContactPerson.Name),
        new XElement("Adres", consultant.VisitAddress.Street + " " + consultant.VisitAddress.Number + " " + consultant.VisitAddress.Postfix),
        new XElement("Postcode", consultant.VisitAddress.PostalCode.Value),
        new XElement("Plaats", consultant.VisitAddress.City),
        new XElement("Telefoon", consultant.ContactPerson.Telephone.Value),
        new XElement("Email", consultant.ContactPerson.Email.Value));
      return consultantElement;
    }

    private XElement CreateSystemsElement()
    {
      // Holds only the index attribute and guid, with no child systems.
      XElement systemsElement = new XElement("Installaties_Nta", DocumentHelper.CreateIndexAttribute(), DocumentHelper.CreateGuidElement());
      return systemsElement;
    }
  }
}
