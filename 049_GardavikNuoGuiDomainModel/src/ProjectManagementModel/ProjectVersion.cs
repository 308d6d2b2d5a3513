/*
 * Holds one version of a project: its settings, environment, calendar, libraries, templates,
 * geometry, buildings, rooms, building parts, variants, and module aspect, result, settings and
 * KPI data. Every piece of state lives in a named DomainProperty wrapper, and each public property
 * reads and writes through its wrapper. The constructor gives each version a fresh Guid, a
 * Geometry that points back at it, and a single base variant that is also the current one.
 * LoadPropertiesWithCompositionRelation walks the owned objects in a fixed order before the base
 * class runs. The class also acts as a container: it finds collections by element type, lists data
 * containers per ContainerLevel, creates calculation info per definition on first request, and
 * gathers module aspects, results and settings into one applied-data list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel {
    /// <summary>
    /// Implements several container interfaces, so the same instance answers type lookups, clone
    /// lookups and data-container queries for the objects it owns.
    /// </summary>
    [Serializable]
    public class ProjectVersion : DomainObject, IDomainObjectContainer, IContainerOfObjectsWithHashCode, IDataContainer, IUniqueObject {
        /// <summary>
        /// The Results property below reads and writes this wrapper directly.
        /// </summary>
        private readonly DomainProperty<Gardavik.NuoGui.DomainModel.ResultsModel.Results> _results = new DomainProperty<Gardavik.NuoGui.DomainModel.ResultsModel.Results>("Results", true);

        public virtual Gardavik.NuoGui.DomainModel.ResultsModel.Results Results
        {
            get { return _results.Value; }
            set { _results.Value = value; }
        }

        /// <summary>
        /// These five wrappers have no initializer and are assigned only in the
        /// ProjectVersion(Project) constructor. The parameterless constructor chains to it, so they
        /// are set on every construction path.
        /// </summary>
        private readonly DomainProperty<Guid> _objectId;
        private readonly DomainProperty<Variant> _currentVariant;
        private readonly DomainProperty<IAssociationCollection<Variant>> _variants;
        private readonly DomainProperty<Project> _project;
        private readonly DomainProperty<Geometry> _geometry;

        /// <summary>
        /// Passes a null project. Name then returns the ProjectNameUnknown resource text and
        /// TagNumber returns an empty string until Project is assigned.
        /// </summary>
        public ProjectVersion() : this(null) {
        }

        /// <summary>
        /// This wrapper and the ones that follow get only a name and a flag here, with no starting
        /// value. Their contents come from the property setters or whatever DomainProperty
        /// supplies.
        /// </summary>
        private readonly DomainProperty<IAssociationCollection<Group>> _groups = new DomainProperty<IAssociationCollection<Group>>("Groups", true);

        private readonly DomainProperty<IAssociationCollection<CalculationInfo>> _calculationInfoCollection = new DomainProperty<IAssociationCollection<CalculationInfo>>("CalculationInfoCollection", true);

        private readonly DomainProperty<IAssociationCollection<TableConfiguration>> _tableConfigurations = new DomainProperty<IAssociationCollection<TableConfiguration>>("TableConfigurations", true);

        private readonly DomainProperty<IAssociationCollection<ClusterConfiguration>> _clusterConfigurations = new DomainProperty<IAssociationCollection<ClusterConfiguration>>("ClusterConfigurations", true);

        private readonly DomainProperty<IAssociationCollection<DistributionNetControlRoom>> _distributionNetControlRooms = new DomainProperty<IAssociationCollection<DistributionNetControlRoom>>("DistributionNetControlRooms", true);

        private readonly DomainProperty<IAssociationCollection<AhuControlRoom>> _ahuControlRooms = new DomainProperty<IAssociationCollection<AhuControlRoom>>("AhuControlRooms", true);

        private readonly DomainProperty<ProjectVersionData> _projectVersionData = new DomainProperty<ProjectVersionData>("ProjectVersionData", true);
        
        private readonly DomainProperty<ProjectSettings> _settings = new DomainProperty<ProjectSettings>("Settings", true);

        private readonly DomainProperty<Environment> _environment = new DomainProperty<Environment>("Environment", true);

        private readonly DomainProperty<Calendar> _calendarLibraryItem = new DomainProperty<Calendar>("CalendarLibraryItem", true);

        private readonly DomainProperty<Templates> _templates = new DomainProperty<Templates>("Templates", true);

        private readonly DomainProperty<Libraries> _libraries = new DomainProperty<Libraries>("Libraries", true);

        private readonly DomainProperty<IAssociationCollection<AspectTemplate>> _moduleAspectTemplates = new DomainProperty<IAssociationCollection<AspectTemplate>>("ModuleAspectTemplates", true);

        private readonly DomainProperty<IAssociationCollection<Building>> _buildings = new DomainProperty<IAssociationCollection<Building>>("Buildings", true);

        private readonly DomainProperty<IAssociationCollection<Room>> _rooms = new DomainProperty<IAssociationCollection<Room>>("Rooms", true);

        private readonly DomainProperty<IAssociationCollection<BuildingPart>> _buildingParts = new DomainProperty<IAssociationCollection<BuildingPart>>("BuildingParts", true);

        private readonly DomainProperty<IAssociationCollection<ThermalBridge>> _thermalBridge = new DomainProperty<IAssociationCollection<ThermalBridge>>("ThermalBridges", true);

        private readonly DomainProperty<IAssociationCollection<ShadingPart>> _shadingParts = new DomainProperty<IAssociationCollection<ShadingPart>>("ShadingParts", true);

        private readonly DomainProperty<IAssociationCollection<EpgSpace>> _epgSpaces = new DomainProperty<IAssociationCollection<EpgSpace>>("EpgSpaces", true);

        private readonly DomainProperty<IAssociationCollection<ProjectAspect>> _moduleAspects = new DomainProperty<IAssociationCollection<ProjectAspect>>("ModuleAspects", true);

        private readonly DomainProperty<IAssociationCollection<ProjectResult>> _moduleResults = new DomainProperty<IAssociationCollection<ProjectResult>>("ModuleResults", true);

        private readonly DomainProperty<IAssociationCollection<KpiResultData>> _kpiResultDataCollection = new DomainProperty<IAssociationCollection<KpiResultData>>("KpiResultDataCollection", true);

        private readonly DomainProperty<IAssociationCollection<KpiThemeResultData>> _kpiThemeResultDataCollection = new DomainProperty<IAssociationCollection<KpiThemeResultData>>("KpiThemeResultDataCollection", true);

        private readonly DomainProperty<IAssociationCollection<SettingsData>> _moduleSettings = new DomainProperty<IAssociationCollection<SettingsData>>("ModuleSettings", true);

        private readonly DomainProperty<IAssociationCollection<ReportPartState>> _reportPartStates = new DomainProperty<IAssociationCollection<ReportPartState>>("ReportPartStates", true);

        /// <summary>
        /// project may be null. Each call creates a new ObjectId, so two versions built this way
        /// never share an id unless the ObjectId setter is used afterwards.
        /// </summary>
        public ProjectVersion(Project project) {
            _objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
            _project = new DomainProperty<Project>("Project", false, project);
            // The Geometry is handed this instance, so the geometry is tied to the version that
            // creates it.
            _geometry = new DomainProperty<Geometry>("Geometry", true, new Geometry(this));
            // There is no variations code in versions prior to 3.2, so there is no way to automagically 
            // convert old versions to be compatible with this version.
            // We will simply create a single variation for our version.
            var baseVariant = new Variant(Properties.Resources.ProjectVersion_BaseVariant);
            // The variants collection starts with exactly one member, and CurrentVariant is set to
            // that same instance. Right after construction the current variant is therefore always
            // an element of Variants.
            _variants = new DomainProperty<IAssociationCollection<Variant>>(@"Variants", true,
                new AssociationCollection<Variant>(new List<Variant> { baseVariant }));
            _currentVariant = new DomainProperty<Variant>(@"CurrentVariant", false, baseVariant);
        }

        /// <summary>
        /// The setter can replace the Guid generated in the constructor.
        /// </summary>
        public virtual Guid ObjectId {
            get { return _objectId.Value; }
            set { _objectId.Value = value; }
        }

        /// <summary>
        /// NOTE: On purpose not connected to the domain model!
        /// </summary>
        [Persistence(false)]
        public virtual Project Project {
            get { return _project.Value; }
            set { _project.Value = value; }
        }

        public virtual ProjectVersionData ProjectVersionData {
            get { return _projectVersionData.Value; }
            set { _projectVersionData.Value = value; }
        }

        public virtual ProjectSettings Settings {
            get { return _settings.Value; }
            set { _settings.Value = value; }
        }

        public virtual Environment Environment {
            get { return _environment.Value; }
            set { _environment.Value = value; }
        }

        public virtual Calendar CalendarLibraryItem {
            get { return _calendarLibraryItem.Value; }
            set { _calendarLibraryItem.Value = value; }
        }

        public virtual Templates Templates {
            get { return _templates.Value; }
            set { _templates.Value = value; }
        }

        public virtual Libraries Libraries {
            get { return _libraries.Value; }
            set { _libraries.Value = value; }
        }

        public virtual IAssociationCollection<AspectTemplate> ModuleAspectTemplates {
            get { return _moduleAspectTemplates.Value; }
            set { _moduleAspectTemplates.Value = value; }
        }
        
        /// <summary>
        /// Both GetContainerByType and FindClone go through this property, so replacing the
        /// Geometry changes what those lookups return.
        /// </summary>
        public virtual Geometry Geometry {
            get { return _geometry.Value; }
            set { _geometry.Value = value; }
        }

        public virtual IAssociationCollection<Building> Buildings {
            get { return _buildings.Value; }
            set { _buildings.Value = value; }
        }

        /// <summary>
        /// NOTE: Not meant to be called as this collection is still editable and combers changed visible/useincalc which is not allowed!
        /// </summary>
        public virtual IAssociationCollection<Room> Rooms {
            get { return _rooms.Value; }
            set { _rooms.Value = value; }
        }

        /// <summary>
        /// Like the other collections with a protected setter, outside code can add or remove items
        /// but cannot swap the collection itself.
        /// </summary>
        public virtual IAssociationCollection<BuildingPart> BuildingParts {
            get { return _buildingParts.Value; }
            protected set { _buildingParts.Value = value; }
        }

        public virtual IAssociationCollection<ThermalBridge> ThermalBridges {
            get { return _thermalBridge.Value; }
            protected set { _thermalBridge.Value = value; }
        }

        public virtual IAssociationCollection<ShadingPart> ShadingParts {
            get { return _shadingParts.Value; }
            protected set { _shadingParts.Value = value; }
        }

        public virtual IAssociationCollection<EpgSpace> EpgSpaces {
            get { return _epgSpaces.Value; }
            protected set { _epgSpaces.Value = value; }
        }

        /// <summary>Adds a new, numbered EPG space to the project.</summary>
        public virtual EpgSpace CreateEpgSpace() {
            var epgSpace = new EpgSpace();
            epgSpace.SetNumberedName(EpgSpaces);
            EpgSpaces.Add(epgSpace);
            return epgSpace;
        }

        public virtual Building CalculatedBuilding {
            // Returns the first building in collection order whose UseInCalculations is set. Any
            // later flagged buildings are ignored, and the result is null when none is flagged or
            // Buildings is empty.
            get { return Buildings.FirstOrDefault(x => x.UseInCalculations); }
        }

        public virtual IAssociationCollection<ProjectAspect> ModuleAspects {
            get { return _moduleAspects.Value; }
            protected set { _moduleAspects.Value = value; }
        }

        public virtual IAssociationCollection<ProjectResult> ModuleResults {
            get { return _moduleResults.Value; }
            protected set { _moduleResults.Value = value; }
        }

        public virtual IAssociationCollection<KpiResultData> KpiResultDataCollection {
            get { return _kpiResultDataCollection.Value; }
            protected set { _kpiResultDataCollection.Value = value; }
        }

        public virtual IAssociationCollection<KpiThemeResultData>
            KpiThemeResultDataCollection {
            get { return _kpiThemeResultDataCollection.Value; }
            protected set { _kpiThemeResultDataCollection.Value = value; }
        }
        
        public virtual IAssociationCollection<Variant> Variants {
            get { return _variants.Value; }
            protected set { _variants.Value = value; }
        }

        /// <summary>
        /// GetVariantCalculationInfo falls back to this value when it is passed a null variant.
        /// </summary>
        public virtual Variant CurrentVariant {
            get { return _currentVariant.Value; }
            set { _currentVariant.Value = value; }
        }
        
        public virtual IAssociationCollection<Group> Groups {
            get { return _groups.Value; }
            set { _groups.Value = value; }
        }

        public virtual IAssociationCollection<CalculationInfo> CalculationInfoCollection {
            get { return _calculationInfoCollection.Value; }
            protected set { _calculationInfoCollection.Value = value; }
        }

        public virtual IAssociationCollection<TableConfiguration> TableConfigurations {
            get { return _tableConfigurations.Value; }
            protected set { _tableConfigurations.Value = value; }
        }

        public virtual IAssociationCollection<ClusterConfiguration> ClusterConfigurations {
            get { return _clusterConfigurations.Value; }
            protected set { _clusterConfigurations.Value = value; }
        }

        public virtual IAssociationCollection<DistributionNetControlRoom> DistributionNetControlRooms {
            get { return _distributionNetControlRooms.Value; }
            set { _distributionNetControlRooms.Value = value; }
        }

        public virtual IAssociationCollection<AhuControlRoom> AhuControlRooms {
            get { return _ahuControlRooms.Value; }
            set { _ahuControlRooms.Value = value; }
        }

        public virtual IAssociationCollection<SettingsData> ModuleSettings {
            get { return _moduleSettings.Value; }
            protected set { _moduleSettings.Value = value; }
        }

        /// <summary>
        /// Describes the state of the parts in the project reports.
        /// 
        /// NB: this state is for display uses only (i.e. not persisted during calculations).
        /// </summary>
        public virtual IAssociationCollection<ReportPartState> ReportPartStates {
            get { return _reportPartStates.Value; }
            protected set { _reportPartStates.Value = value; }
        }

        public override string ToString() {
            // Name never returns null because it maps null to an empty string. This check
            // therefore only falls through to base.ToString() when the project's name, or the
            // unknown-name resource, is empty.
            if (!string.IsNullOrEmpty(Name))
                return Name;
            return base.ToString();
        }

        /// <summary>
        /// Each owned object or collection loads before the base implementation runs. Single
        /// objects such as Settings, Environment and Geometry are dereferenced directly, so a null
        /// one causes a NullReferenceException here. Collections are passed to TreeLoader, which
        /// handles their items.
        /// </summary>
        public override void LoadPropertiesWithCompositionRelation() {
            Settings.LoadPropertiesWithCompositionRelation();

            ProjectVersionData.LoadPropertiesWithCompositionRelation();

            TreeLoader.LoadItemPropertiesWithCompositionRelation(Variants);

            TreeLoader.LoadItemPropertiesWithCompositionRelation(ModuleAspects);

            Environment.LoadPropertiesWithCompositionRelation();
            
            CalendarLibraryItem.LoadPropertiesWithCompositionRelation();

            Libraries.LoadPropertiesWithCompositionRelation();

            TreeLoader.LoadItemPropertiesWithCompositionRelation(ModuleAspectTemplates);

            Templates.LoadPropertiesWithCompositionRelation();

            TreeLoader.LoadItemPropertiesWithCompositionRelation(ShadingParts);

            Geometry.LoadPropertiesWithCompositionRelation();

            TreeLoader.LoadItemPropertiesWithCompositionRelation(ThermalBridges);
            TreeLoader.LoadItemPropertiesWithCompositionRelation(EpgSpaces);

            TreeLoader.LoadItemPropertiesWithCompositionRelation(BuildingParts);

            TreeLoader.LoadItemPropertiesWithCompositionRelation(Rooms);
            TreeLoader.LoadItemPropertiesWithCompositionRelation(Buildings);

            TreeLoader.LoadItemPropertiesWithCompositionRelation(Groups);

            base.LoadPropertiesWithCompositionRelation();
        }

        [Persistence(false)]
        public virtual string TagNumber {
            get {
                // Gives an empty string when there is no project. Otherwise it returns the
                // project's ProjectData.ReferenceNumber.
                if (Project == null) return string.Empty;
                return Project.ProjectData.ReferenceNumber;
            }
        }

        public virtual string Name {
            get {
                // The resource text is used only when Project is null. A project whose Name is
                // null yields an empty string.
                string res = (Project != null ? Project.Name : Properties.Resources.ProjectNameUnknown);
                return res ?? "";
            }
        }

        public virtual string Description {
            // Unlike Name, this has no null coalescing, so a project with a null Description
            // yields null.
            get { return Project != null ? Project.Description : Properties.Resources.ProjectNameUnknown; }
        }

        public virtual string Version {
            // Read through ProjectVersionData, so that property must be set before Version is
            // read.
            get { return ProjectVersionData.Version; }
        }

        // isResidential en isNonResidential kunnen hetzelfde antwoord geven, als er bijvoorbeeld 1 utilitair
        // pand en 2 woningen zijn. Omdat kiezen voor 3 waarden: resi, non-resi en gemixed dan wel wat overkill is
        // hebben we het ook maar uitgesplitst.
        public virtual bool IsResidential(Variant variant) {
            // With no buildings both IsResidential and IsNonResidential return false, because Any
            // over an empty collection is false.
            return Buildings.Any(x => x.IsResidential(variant));
        }

        public virtual bool IsNonResidential(Variant variant) {
            return Buildings.Any(x => x.IsNonResidential(variant));
        }

        /// <summary>
        /// For each template kind, the helper chooses a default. When the matching template
        /// collection is empty the helper returns null, and the building's existing template data
        /// and IsOverriden flag are left as they were.
        /// </summary>
        public virtual void SetDefaultTemplates(Building building) {
            if (building == null) throw new ArgumentNullException("building");

            ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate defaultBuildingRequirementsTemplate =
                GetDefaultTemplateOrNull(Templates.BuildingRequirementsTemplates);
            if (defaultBuildingRequirementsTemplate != null) {
                building.Requirements.TemplateData = defaultBuildingRequirementsTemplate;
                // IsOverriden is cleared only when a template was actually assigned.
                building.Requirements.IsOverriden = false;
            }

            ProjectModel.BuildingControlModel.BuildingControlTemplate defaultBuildingControlTemplate =
                GetDefaultTemplateOrNull(Templates.BuildingControlTemplates);
            if (defaultBuildingControlTemplate != null) {
                building.Control.TemplateData = defaultBuildingControlTemplate;
                building.Control.IsOverriden = false;
            }
        }

        /// <summary>
        /// Applies the same rule as the building overload to six room parts: Emission, Ventilation,
        /// Organisation, RoomRequirements, Architectural and EmissionDhw. Each part is handled on
        /// its own, so an empty collection for one kind skips only that part.
        /// </summary>
        public virtual void SetDefaultTemplates(Room room) {
            if (room == null) throw new ArgumentNullException("room");

            ProjectModel.EmissionModel.EmissionTemplate defaultEmissionTemplate =
                GetDefaultTemplateOrNull(Templates.EmissionTemplates);
            if (defaultEmissionTemplate != null) {
                room.Emission.TemplateData = defaultEmissionTemplate;
                room.Emission.IsOverriden = false;
            }

            ProjectModel.VentilationModel.VentilationTemplate defaultVentilationTemplate =
                GetDefaultTemplateOrNull(Templates.VentilationTemplates);
            if (defaultVentilationTemplate != null) {
                room.Ventilation.TemplateData = defaultVentilationTemplate;
                room.Ventilation.IsOverriden = false;
            }

            OrganizationTemplate defaultOrganisationTemplate =
                GetDefaultTemplateOrNull(Templates.OrganisationTemplates);
            if (defaultOrganisationTemplate != null) {
                room.Organisation.TemplateData = defaultOrganisationTemplate;
                room.Organisation.IsOverriden = false;
            }

            RoomRequirementsTemplate defaultRoomRequirementsTemplate =
                GetDefaultTemplateOrNull(Templates.RoomRequirementsTemplates);
            if (defaultRoomRequirementsTemplate != null) {
                room.RoomRequirements.TemplateData = defaultRoomRequirementsTemplate;
                room.RoomRequirements.IsOverriden = false;
            }

            ArchitecturalTemplate defaultArchitecturalTemplate =
                GetDefaultTemplateOrNull(Templates.ArchitecturalTemplates);
            if (defaultArchitecturalTemplate != null) {
                room.Architectural.TemplateData = defaultArchitecturalTemplate;
                room.Architectural.IsOverriden = false;
            }

            ProjectModel.EmissionModel.EmissionDhwTemplate defaultDHWEmissionTemplate =
                GetDefaultTemplateOrNull(Templates.EmissionDhwTemplates);
            if (defaultDHWEmissionTemplate != null) {
                room.EmissionDhw.TemplateData = defaultDHWEmissionTemplate;
                room.EmissionDhw.IsOverriden = false;
            }
        }

        /// <summary>
        /// Picks the single template flagged IsDefaultTemplate, otherwise the first template in the
        /// collection. Examples: [A, B(default)] gives B; [A, B] with no default gives A; [] gives
        /// null. [A(default), B(default)] makes SingleOrDefault throw InvalidOperationException.
        /// </summary>
        private static TTemplate GetDefaultTemplateOrNull<TTemplate>(IAssociationCollection<TTemplate> templates)
            where TTemplate : class, ITemplateItem {
            TTemplate defaultTemplate = templates.SingleOrDefault(x => x.IsDefaultTemplate);
            if (defaultTemplate == null) {
                defaultTemplate = templates.FirstOrDefault();
            }
            return defaultTemplate;
        }

        /// <summary>
        /// Every ContainerLevel value is visited. None contributes nothing, and Project contributes
        /// this version, so the version's own IsUsed is part of the check. Any stops at the first
        /// container that reports use.
        /// </summary>
        public virtual bool IsUsedInAnyDataContainer(AspectTemplate aspectTemplate) {
            return
                ((ContainerLevel[]) Enum.GetValues(typeof (ContainerLevel))).SelectMany(
                    GetDataContainers).Any(dc => dc.IsUsed(aspectTemplate));
        }

        /// <summary>
        /// Returns a lazy sequence. The per-level lists are built only when it is enumerated, and
        /// any enum value the switch does not handle throws ArgumentOutOfRangeException at that
        /// point.
        /// </summary>
        public virtual IEnumerable<IDataContainer> GetAllDataContainers() {
            return ((ContainerLevel[]) Enum.GetValues(typeof (ContainerLevel))).SelectMany(GetDataContainers);
        }

        /// <summary>
        /// Each case builds a new list, so later changes to Rooms, Groups or the libraries do not
        /// show up in a list already returned.
        /// </summary>
        public virtual IEnumerable<IDataContainer> GetDataContainers(ContainerLevel containerLevel) {
            switch (containerLevel) {
                case ContainerLevel.None:
                    return new List<IDataContainer>();
                case ContainerLevel.Project:
                    // Returns ThisOrProxy cast to IDataContainer rather than this.
                    return new List<IDataContainer> {(IDataContainer) ThisOrProxy};
                case ContainerLevel.Room:
                    return Rooms.Cast<IDataContainer>().ToList();
                case ContainerLevel.Group:
                    return Groups.Cast<IDataContainer>().ToList();
                case ContainerLevel.BuildingPart:
                    return BuildingParts.Cast<IDataContainer>().ToList();
                case ContainerLevel.Construction:
                    // Construction returns every construction in the library. ConstructionLayer
                    // returns only the layers of constructions that are layered.
                    return Libraries.ConstructionLibrary.Cast<IDataContainer>().ToList();
                case ContainerLevel.ConstructionLayer:
                    return
                        GetConstructionLayers(Libraries.ConstructionLibrary).Cast
                            <IDataContainer>().ToList();
                default:
                    throw new ArgumentOutOfRangeException("containerLevel");
            }
        }

        /// <summary>
        /// A lazy iterator. Constructions for which TryGetLayeredConstruction returns false are
        /// skipped, and the remaining layers are yielded in construction order, then layer order.
        /// </summary>
        private static IEnumerable<ConstructionLayer> GetConstructionLayers(IAssociationCollection<Construction> constructions) {
            foreach (Construction construction in constructions) {
                LayeredConstruction layeredConstruction;
                if (construction.TryGetLayeredConstruction(out layeredConstruction)) {
                    IAssociationCollection<ConstructionLayer> layers = layeredConstruction.Layers;
                    foreach (ConstructionLayer constructionLayer in layers) {
                        yield return constructionLayer;
                    }
                }
            }
        }

        /// <summary>
        /// Works as get-or-create. The first request for a definition id adds a new CalculationInfo
        /// to CalculationInfoCollection, so this call can change state. SingleOrDefault throws if
        /// two entries share the same CalculationDefinitionId.
        /// </summary>
        public virtual VariantCalculationInfo GetVariantCalculationInfo(Guid calculationDefinitionId, Variant variant) {
            CalculationInfo calculationInfo =
                CalculationInfoCollection.SingleOrDefault(ci => ci.CalculationDefinitionId == calculationDefinitionId);
            if (calculationInfo == null) {
                calculationInfo = new CalculationInfo(calculationDefinitionId);
                CalculationInfoCollection.Add(calculationInfo);
            }

            // if the variant is not passed in, the CurrentVariant is used by default
            return variant == null
                ? calculationInfo.GetVariantCalculationInfo(CurrentVariant)
                : calculationInfo.GetVariantCalculationInfo(variant);
        }

        /// <summary>
        /// Same result as calling GetVariantCalculationInfo with a null variant.
        /// </summary>
        public virtual VariantCalculationInfo GetCurrentVariantCalculationInfo(Guid calculationDefinitionId) {
            return GetVariantCalculationInfo(calculationDefinitionId, CurrentVariant);
        }

        /// <summary>
        /// The Where is deferred, so the filter runs again against Groups each time the result is
        /// enumerated.
        /// </summary>
        public virtual IEnumerable<Group> GetGroups(Guid groupDefinitionGuid) {
            return Groups.Where(g => g.DefinitionId == groupDefinitionGuid);
        }

        /// <summary>
        /// Libraries is asked first, then Templates, and only then the fixed type list, so a type
        /// either of them claims never reaches that list. Matching uses exact type equality, so a
        /// derived type does not match its base entry. Unknown types give null.
        /// </summary>
        public virtual IContainerOfObjectsWithHashCode GetContainerByType(Type type) {
            IContainerOfObjectsWithHashCode container = Libraries.GetContainerByType(type) ??
                                                        Templates.GetContainerByType(type);
            if (container == null) {
                if (type == typeof (Room))
                    container = Rooms;
                else if (type == typeof (Cell))
                    container = Geometry.Cells;
                else if (type == typeof (Building))
                    container = Buildings;
                else if (type == typeof (EpgSpace))
                    container = EpgSpaces;
                else if (type == typeof (Group))
                    container = Groups;
                else if (type == typeof (ProjectVersion))
                    container = this;
                else if (type == typeof (Geometry))
                    container = this;
                else if (type == typeof (BuildingPart))
                    container = BuildingParts;
                else if (type == typeof (ShadingFace))
                    container = Geometry.ShadingFaces;
                else if (type == typeof (Vertex))
                    container = Geometry.Vertices;
                else if (type == typeof (AspectTemplate))
                    container = ModuleAspectTemplates;
            }
            return container;
        }

        /// <summary>
        /// The hash string is not used. Only the two types of which a version has exactly one
        /// instance resolve, and everything else gives null.
        /// </summary>
        public virtual DomainObject FindObjectWithHashCode(Type objectType, string propertyValuesHashCode) {
            if (objectType == typeof (ProjectVersion)) return this;
            if (objectType == typeof (Geometry)) return Geometry;
            return null;
        }

        public virtual void AddObject(DomainObject domainObject) {
            // not supported (not needed either)
            throw new NotImplementedException();
        }

        /// <summary>
        /// ProxyAwareType is compared so that a proxy matches by its underlying type. Any Geometry
        /// resolves to this version's own Geometry instance.
        /// </summary>
        public virtual DomainObject FindClone(DomainObject domainObject) {
            if (domainObject == null) throw new ArgumentNullException("domainObject");
            if (domainObject.ProxyAwareType == typeof (ProjectVersion)) return this;
            if (domainObject.ProxyAwareType == typeof (Geometry)) return Geometry;
            return null;
        }

        /// <summary>
        /// Always throws, so a version cannot be copied through the generic domain-copy path.
        /// CopyAllItems covers only Libraries and Templates.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy) {
            throw new InvalidOperationException(
                "Cloning through the domain model is not supported due to undesirable side effects");
        }

        /// <summary>
        /// Copies library items first, then template items, and returns both result lists joined in
        /// that order.
        /// </summary>
        public virtual List<CopiedType> CopyAllItems(IDomainObjectContainer destination,
                                                     IDomainObjectContainer subDestination) {
            var internalCopied = new List<CopiedType>();

            List<CopiedType> copied = Libraries.CopyAllItems(destination, subDestination);
            internalCopied.AddRange(copied);

            copied = Templates.CopyAllItems(destination, subDestination);
            internalCopied.AddRange(copied);

            return internalCopied;
        }

        #region IDataContainer Members

        /// <summary>
        /// Matches the Project case of GetDataContainers, which returns this version as the only
        /// container at that level.
        /// </summary>
        public virtual ContainerLevel ContainerLevel {
            get { return ContainerLevel.Project; }
        }

        #endregion

        #region IModuleContainer

        /// <summary>
        /// Items are gathered in a fixed order: aspects, then results, then settings. The result is
        /// an array returned as IList, so it is fixed-size and Add or Remove on it throws
        /// NotSupportedException.
        /// </summary>
        public virtual IList<IAppliedData> GetAppliedDataList() {
            IList<AppliedAspectBase> moduleAspects = GetModuleAspects();
            IEnumerable<IAppliedData> moduleResults = GetModuleResults();
            IEnumerable<IAppliedData> moduleSettings = GetModuleSettings();
            var data = new List<IAppliedData>();
            data.AddRange(moduleAspects);
            data.AddRange(moduleResults);
            data.AddRange(moduleSettings);
            return data.ToArray();
        }

        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer { get; set; }

        private IList<AppliedAspectBase> GetModuleAspects() {
            return ModuleAspects.Cast<AppliedAspectBase>().ToList();
        }

        /// <summary>
        /// Matches on the template's Data.DefinitionId and returns the first hit, or null when none
        /// matches.
        /// </summary>
        public virtual AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId) {
            return
                ModuleAspectTemplates.FirstOrDefault(
                    template => template.Data.DefinitionId == aspectDefinitionId);
        }

        /// <summary>
        /// Does not check for an existing aspect built from the same template, so repeated calls
        /// add repeated ProjectAspect entries.
        /// </summary>
        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate) {
            if (aspectTemplate == null) {
                throw new ArgumentNullException("aspectTemplate");
            }
            ProjectAspect instance = new ProjectAspect(aspectTemplate);
            ModuleAspects.Add(instance);
            return instance;
        }

        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData) {
            if (customAspectData == null) {
                throw new ArgumentNullException("customAspectData");
            }
            ProjectAspect instance = new ProjectAspect(customAspectData);
            ModuleAspects.Add(instance);
            return instance;
        }

        /// <summary>
        /// True when any module aspect reports that it uses the template. It is false when
        /// ModuleAspects is empty.
        /// </summary>
        public virtual bool IsUsed(AspectTemplate aspectTemplate) {
            if (aspectTemplate == null) {
                throw new ArgumentNullException("aspectTemplate");
            }

            return ModuleAspects.Any(aspect => aspect.IsUsed(aspectTemplate));
        }

        private IList<ResultBase> GetModuleResults() {
            return ModuleResults.Cast<ResultBase>().ToList();
        }

        /// <summary>
        /// Each call appends a new ProjectResult, even if a result with the same definition id
        /// already exists.
        /// </summary>
        public virtual ResultBase AddNewResult(Guid definitionId) {
            ProjectResult newResult = new ProjectResult(definitionId);
            ModuleResults.Add(newResult);
            return newResult;
        }

        /// <summary>
        /// Uses the first entry with a matching DefinitionId. The out value is null whenever the
        /// method returns false.
        /// </summary>
        public virtual bool TryGetKpiResultData(Guid kpiDefinitionId, out KpiResultData kpiResultData) {
            kpiResultData =
                KpiResultDataCollection.FirstOrDefault(d => d.DefinitionId == kpiDefinitionId);
            return kpiResultData != null;
        }

        /// <summary>
        /// A null argument is ignored. A non-null one is added even if an entry with the same
        /// DefinitionId already exists.
        /// </summary>
        public virtual void AddKpiResultData(KpiResultData kpiResultData) {
            if (kpiResultData != null) {
                KpiResultDataCollection.Add(kpiResultData);
            }
        }

        /// <summary>
        /// Theme is compared with string equality, which is ordinal and case-sensitive. A null
        /// theme matches entries whose Theme is null.
        /// </summary>
        public virtual bool TryGetKpiThemeResultData(string theme, out KpiThemeResultData kpiThemeResultData) {
            kpiThemeResultData =
                KpiThemeResultDataCollection.FirstOrDefault(d => d.Theme == theme);
            return kpiThemeResultData != null;
        }

        /// <summary>
        /// As with KPI result data, null is ignored and duplicates by Theme are not checked.
        /// </summary>
        public virtual void AddKpiThemeResultData(KpiThemeResultData kpiThemeResultData) {
            if (kpiThemeResultData != null) {
                KpiThemeResultDataCollection.Add(kpiThemeResultData);
            }
        }

        /// <summary>
        /// Returns a new list, so callers can change it without affecting ModuleSettings.
        /// </summary>
        private IList<SettingsData> GetModuleSettings() {
            return ModuleSettings.ToList();
        }

        /// <summary>
        /// Unlike the KPI adders, there is no null filter here, so the argument goes straight to
        /// the collection.
        /// </summary>
        public virtual void AddNewSettings(SettingsData settingsData) {
            ModuleSettings.Add(settingsData);
        }

        #endregion
    }
}
