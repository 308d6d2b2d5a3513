namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    using System.Linq;

    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
    using Gardavik.Plugin.Framework;
    using Gardavik.Plugin.HostModules.HostBuildingModule;

    /// <summary>
    /// Exporter for all modeling input.
    /// </summary>
    internal class GeometryExport
    {
        /// <summary>
        /// Reference to model export class.
        /// </summary>
        private readonly ModelExport _modelExport;

        /// <summary>
        /// Reference to results import class.
        /// </summary>
        private readonly ResultsImport _resultsImport;

        /// <summary>
        /// Reference to the calling calculation type.
        /// </summary>
        private readonly CalculationModuleType _callingCalculationType;

        /// <summary>
        /// Contains the project to use.
        /// </summary>
        private readonly ProjectBase _project;

        /// <summary>
        /// <see cref="UniqueNumbers"/>
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Contains the absolute folder to write to (can not be persisted to avoid 32-64 bit problems).
        /// </summary>
        private readonly string _engineDirectory;

        /// <summary>
        /// Defines progress for <see cref="GeometryExport.Export"/>
        /// </summary>
        private readonly CalculationProgress _calculationProgress;

        /// <summary>
        /// Calculation process instance.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// CancelationToken to check if the calculation has been cancelled.
        /// </summary>
        private readonly CancelationToken _cancelationToken;

        /// <summary>
        /// Calculation module instance.
        /// </summary>
        private readonly ModuleBase _module;

        /// <summary>
        /// Vertices exporter.
        /// </summary>
        private VerticesExport _verticesExport;

        /// <summary>
        /// Rooms exporter.
        /// </summary>
        private RoomsExport _roomsExport;

        /// <summary>
        /// Shading exporter.
        /// </summary>
        private ShadingExport _shadingExport;

        /// <summary>
        /// PV exporter.
        /// </summary>
        private PvExport _pvExport;

        /// <summary>
        /// Allocation data exporter.
        /// </summary>
        private AllocationDataExport _allocationDataExport;

        /// <summary>
        /// Project settings export.
        /// </summary>
        private ProjectSettingsExport _projectSettingsExport;

        /// <summary>
        /// Sun position export.
        /// </summary>
        private SunPositionExport _sunPositionExport;

        /// <summary>
        /// Caching variable for rooms.
        /// </summary>
        private RoomBase[] _cachedCalculatedRooms;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryExport"/> class.
        /// </summary>
        /// <param name="modelExport">Reference to model export class.</param>
        /// <param name="resultsImport">Reference to results import class.</param>
        /// <param name="callingCalculationType">Attribute of the calling calculation type.</param>
        /// <param name="project">The module project.</param>
        /// <param name="uniqueNumbers">Unique numbers.</param>
        /// <param name="engineDirectory">Containing the engine directory.</param>
        /// <param name="calculationProgress">Progress for this class.</param>
        /// <param name="cancelationToken">Defines the cancelation for this class.</param>
        /// <param name="module">The calculation module instance.</param>
        /// <param name="calculationProcess">Calculation process instance.</param>
        public GeometryExport(
            ModelExport modelExport,
            ResultsImport resultsImport,
            CalculationModuleType callingCalculationType,
            ProjectBase project,
            UniqueNumbers uniqueNumbers,
            string engineDirectory,
            CalculationProgress calculationProgress,
            CancelationToken cancelationToken,
            ModuleBase module,
            CalculationProcessBase calculationProcess)
        {
            this._modelExport = modelExport;
            this._resultsImport = resultsImport;
            this._callingCalculationType = callingCalculationType;
            this._project = project;
            this._uniqueNumbers = uniqueNumbers;
            this._engineDirectory = engineDirectory;
            this._calculationProgress = calculationProgress;
            this._cancelationToken = cancelationToken;
            this._module = module;
            this._calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Retrieves all visible and calculateable rooms present in the project.
        /// </summary>
        /// <returns>Array of rooms.</returns>
        private RoomBase[] GetCalculatedRooms() =>
            this._cachedCalculatedRooms ?? (this._cachedCalculatedRooms = this._module.Host.Rooms.Where(x =>x.CalculatedResolved(this._module)).OrderBy(x => x.TagNumber, new AlphanumericStringComparer()).ThenBy(x => x.Name, new AlphanumericStringComparer()).ToArray());

        /// <summary>
        /// Performs the model export.
        /// </summary>
        /// <param name="cultureName">Culture name (e.g. nl-NL).</param>
        public void Export(string cultureName)
        {
            var projectData = this._project.GetAspectData<NativeProjectData>(this._calculationProcess);

            // The vertices exporter is created first but written only after rooms, shading and PV
            // panels, since those exporters hand it their vertices.
            this._verticesExport = new VerticesExport(this._modelExport, projectData, this._uniqueNumbers);

            this._roomsExport = new RoomsExport(this.GetCalculatedRooms(), this._modelExport, this._verticesExport, this._callingCalculationType, this._uniqueNumbers, projectData.Settings, this._calculationProgress, this._cancelationToken, this._module, this._calculationProcess);
            var exportRoomsResult = this._roomsExport.Export();
            var error = exportRoomsResult.Item1;
            // When the room export reports an error, nothing further is exported.
            if (error)
            {
                return;
            }

            this._shadingExport = new ShadingExport(this._modelExport, this._uniqueNumbers, this._callingCalculationType, projectData, this.GetCalculatedRooms(), this._module, this._calculationProcess);
            // The building count returned here is passed on to the allocation data export.
            var buildingsCounter = this._shadingExport.Export();

            var buildings = this.GetBuildingGroups();
            // Only panels whose building group is one of the calculated building groups are
            // exported; the same filtered set is later used for the allocation data.
            var pvPanels = projectData.PvPanels.Where(p => buildings.Contains(projectData.GetPvPanelBuildingGroup(p))).ToArray();

            this._pvExport = new PvExport(this._modelExport, this._uniqueNumbers, pvPanels);
            this._pvExport.Export();

            // Cancellation is checked only between stages; a stage that has started runs to
            // completion.
            if (this._cancelationToken.IsCancelationPending())
            {
                return;
            }

            // This must run after the rooms, shading and PV exports, which register the vertices
            // it writes.
            this._verticesExport.Export();

            if (this._cancelationToken.IsCancelationPending())
            {
                return;
            }

            this._projectSettingsExport = new ProjectSettingsExport(this._verticesExport, this._modelExport, this._resultsImport, this._callingCalculationType, this._uniqueNumbers, this._project, this.GetCalculatedRooms(), this._engineDirectory, this._calculationProcess);
            this._projectSettingsExport.Export(cultureName);

            if (this._cancelationToken.IsCancelationPending())
            {
                return;
            }

            // The allocation data depends on the shading export, the room export result, the
            // building count and the filtered PV panels, so it has to come after all of them.
            this._allocationDataExport = new AllocationDataExport(this._modelExport, this._shadingExport, this._callingCalculationType, this._uniqueNumbers, this.GetCalculatedRooms(), exportRoomsResult.Item2, buildingsCounter, pvPanels, this._calculationProcess);
            this._allocationDataExport.Export();

            if (this._cancelationToken.IsCancelationPending())
            {
                return;
            }

            this._sunPositionExport = new SunPositionExport(this._modelExport, this._callingCalculationType);
            this._sunPositionExport.Export();
        }

        /// <summary>
        /// Retrieves groups leading to the building.
        /// </summary>
        /// <returns>Groups representing the building.</returns>
        private GroupBase[] GetBuildingGroups()
        {
            var buildingGroupDefinition = this._module.GetExternalDefinition<BuildingGroupDefinition>();
            // Unlike the check in GeometryExportCalculation, all calculated building groups are
            // returned here, not only the first.
            return this._module.Host.Groups.Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId).Where(group => group.CalculatedResolved(this._module)).ToArray();
        }
    }
}
