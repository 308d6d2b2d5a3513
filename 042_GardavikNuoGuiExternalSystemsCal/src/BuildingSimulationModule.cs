/*
 * Registers a building-simulation calculation module with the plugin host. Init first builds the
 * module's calculation definition, then fills its tables, clusters, result definitions, actions
 * and reports. Most tables and report clusters get selector delegates instead of fixed data, so
 * rooms and groups are picked from Host only when a consumer enumerates them. The selectors share
 * GetActiveProcess to choose the calculation process, and CalculatedResolved to decide which rooms
 * count as calculated. The EnableFlexibleReports project setting is read during Init and decides
 * whether the rich-text report action or the formatted report is registered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Members below override ModuleBase; until Init has run, CalculationDefinition and the
    /// definition yielded by GetExposedDefinitions are null.
    /// </summary>
    [Guid("31D46E57-5465-4F40-9C4E-16192C1C6038")]
    [TypeName(ResourceType = typeof(NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources), Name = "BuildingSimulation_DisplayName")]
    public class BuildingSimulationModule : Gardavik.Plugin.Framework.ModuleBase
    {
        /// <summary>
        /// Created in Init and returned through CalculationDefinition; it is the module's only
        /// exposed definition.
        /// </summary>
        private BuildingSimulationCalculationDefinition _buildingSimulationCalculationDefinition;

        /// <summary>
        /// Public constants, so other code can name this module's calculation type and license code
        /// without an instance.
        /// </summary>
        public const CalculationModuleType ModuleType = CalculationModuleType.BuildingSimulation;
        public const string ModuleLicenseCode = "EL_GS";

        /// <summary>
        /// Order matters: base.Init receives the external definitions before any later step looks
        /// one up with GetExternalDefinition, and the calculation definition exists before any
        /// table, cluster or report is added.
        /// </summary>
        public override void Init(ReadOnlyObservableCollection<Gardavik.Plugin.Framework.DefinitionBase> externalDefinitions)
        {
            base.Init(externalDefinitions);

            // The definition is given this module as its owner.
            _buildingSimulationCalculationDefinition = new BuildingSimulationCalculationDefinition(this);

            InitKpiDashboard();
            InitEnergyStatistics();
            InitRoomStateTable();
            InitTemperatureStatistics();
            InitCharts();
            // InitNativeReports and InitFormattedReport both read EnableFlexibleReports at this
            // point, so which report path is registered is settled by the setting's value during
            // Init.
            InitNativeReports();
            InitFormattedReport();
            InitVarious();
            InitEditableTables();
        }

        /// <summary>
        /// Yields only the calculation definition; tables, clusters, actions and reports go into
        /// the base class lists instead.
        /// </summary>
        public override IEnumerable<Gardavik.Plugin.Framework.DefinitionBase> GetExposedDefinitions()
        {
            yield return CalculationDefinition;
        }

        /// <summary>
        /// Host-module definition types this module depends on. Each type this class later fetches
        /// with GetExternalDefinition appears here: the building and AHU groups, the
        /// project-general value list, and the principal and consultant definitions.
        /// </summary>
        public override IEnumerable<Type> RequiredExternalDefinitionTypes
        {
            get
            {
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConstructionAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConstructionLayerAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ProjectGeneralValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ProjectGeneralAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalLogoImageDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalVisitAddressValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalVisitAddressAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalContactPersonValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.PrincipalContactPersonAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantLogoImageDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantVisitAddressValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantVisitAddressAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantContactPersonValueListDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.ConsultantContactPersonAspectDefinition);
                yield return typeof(Gardavik.Plugin.HostModules.HostOrganizationModule.RoomOrganizationAspectDefinitionBase);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.BuildingPartAspectDefinition);
                yield return typeof(Gardavik.Elements.PluginHost.HostPluginModule.AhuGroupDefinition);
                yield return typeof(Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition);
            }
        }

        public override Gardavik.Plugin.Framework.CalculationDefinitionBase CalculationDefinition => _buildingSimulationCalculationDefinition;
        /// <summary>
        /// No default report; a report definition is added to ReportDefinitions only by
        /// InitFormattedReport, and only when flexible reports are enabled.
        /// </summary>
        public override Gardavik.Plugin.Framework.ReportDefinitionBase DefaultReportDefinition => null;

        /// <summary>
        /// Decides whether a room or group counts as calculated for this module. A room qualifies
        /// only if it is itself Calculated and the first building group containing it is resolved.
        /// For example, a calculated room that no building group contains returns false. A building
        /// group qualifies when its Calculated flag is set. Every other object, including AHU or
        /// year groups, returns false.
        /// </summary>
        public override bool CalculatedResolved(Gardavik.Plugin.Framework.ICalculated calculated)
        {
            var buildingGroupDefinition = GetExternalDefinition<Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition>();

            switch (calculated)
            {
                case Gardavik.Plugin.Framework.RoomBase room:
                    // Host.Groups is scanned again on each room call, and only the first building
                    // group holding the room is checked, even if several hold it.
                    var buildingGroup = Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(room));
                    return room.Calculated && buildingGroup != null && buildingGroup.CalculatedResolved(this);
                case Gardavik.Plugin.Framework.GroupBase group when group.GroupDefinitionId == buildingGroupDefinition.TypeId:
                    return group.Calculated;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Resolved through the service locator on every access, so it reflects whatever the
        /// project manager reports as current at the time of the call.
        /// </summary>
        private static NuoGui.DomainModel.ProjectManagementModel.ProjectVersion ProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProject.CurrentProjectVersion;

        private static NuoGui.DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings ProjectSettings => ProjectVersion.Settings;

        /// <summary>
        /// Selectors may be called without a context. In that case a new CalculationProcess is
        /// built for the current variant of the project version, with its other arguments null, and
        /// a fresh process object is created on each such call.
        /// </summary>
        private static Gardavik.Plugin.Framework.CalculationProcessBase GetActiveProcess(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            return dataContainerContext == null
                ? new CalculationProcess(null, ProjectVersion.CurrentVariant, null, null)
                : dataContainerContext.CalculationProcess;
        }

        private void InitKpiDashboard()
        {
            // KPI results use the parameterless GetOrCreateResultDefinition form. The AHU,
            // generation and similar results further down are created with an explicit factory
            // that takes this module.
            this.GetOrCreateResultDefinition<KpiRgdWeighedHoursAboveThresholdDefinition>();
            this.GetOrCreateResultDefinition<KpiRgdWeighedHoursBelowThresholdDefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideNprCr1752Co2ClassADefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideNprCr1752Co2ClassBDefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideNprCr1752Co2ClassCDefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideRadiationAsymmetryClassADefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideRadiationAsymmetryClassBDefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideRadiationAsymmetryClassCDefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideFloorTemperatureClassADefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideFloorTemperatureClassBDefinition>();
            this.GetOrCreateResultDefinition<KpiNumbersOfHoursOutsideFloorTemperatureClassCDefinition>();
        }

        private void InitEnergyStatistics()
        {
            // The three energy tables are each added to TableDefinitions and then combined into
            // one cluster. The building table gets no selector, while the AHU and room tables
            // enumerate through GetUsedAhus and GetCalculatedRooms.
            var buildingTableDefinition = new EnergyStatisticsBuildingTableDefinition(this);
            TableDefinitions.Add(buildingTableDefinition);
            EnergyStatisticsAhuTableDefinition ahuTableDefinition;
            TableDefinitions.Add(ahuTableDefinition = new EnergyStatisticsAhuTableDefinition(this, GetUsedAhus));
            EnergyStatisticsRoomTableDefinition roomTableDefinition;
            TableDefinitions.Add(roomTableDefinition = new EnergyStatisticsRoomTableDefinition(this, GetCalculatedRooms));
            ClusterDefinitions.Add(new EnergyStatisticsClusterDefinition(buildingTableDefinition, ahuTableDefinition, roomTableDefinition));
        }

        /// <summary>
        /// Lists AHU groups that have AHU results in the active process. The process is fixed when
        /// the method is called, but the Where clauses are deferred, so Host.Groups is read and
        /// TryGetResultData runs only when the caller enumerates. A group whose lookup succeeds
        /// with null data is left out.
        /// </summary>
        private IEnumerable<Gardavik.Plugin.Framework.GroupBase> GetUsedAhus(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            var process = GetActiveProcess(dataContainerContext);
            var ahuGroupDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.AhuGroupDefinition>();
            var ahuResultsDefinition = GetOrCreateResultDefinition<AhuResultsDefinition>(() => new AhuResultsDefinition(this));
            return Host.Groups.Where(x => x.GroupDefinitionId == ahuGroupDefinition.TypeId).Where(x => x.TryGetResultData(ahuResultsDefinition, process, out var data) && data != null);
        }

        /// <summary>
        /// Same filter as GetUsedAhus, except that the PV panel group definition comes from
        /// GetOrCreateGroupDefinition on this module rather than from an external definition.
        /// </summary>
        private IEnumerable<Gardavik.Plugin.Framework.GroupBase> GetUsedPvPanels(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            var process = GetActiveProcess(dataContainerContext);
            var pvPanelGroupDefinition = GetOrCreateGroupDefinition<PvPanelGroupDefinition>();
            var pvPanelResultsDefinition = GetOrCreateResultDefinition<PvPanelResultsDefinition>(() => new PvPanelResultsDefinition(this));
            return Host.Groups.Where(x => x.GroupDefinitionId == pvPanelGroupDefinition.TypeId).Where(x => x.TryGetResultData(pvPanelResultsDefinition, process, out var data) && data != null);
        }

        /// <summary>
        /// Rooms pass through the room case of CalculatedResolved. The context is ignored, so the
        /// result does not depend on the active calculation process.
        /// </summary>
        private IEnumerable<Gardavik.Plugin.Framework.RoomBase> GetCalculatedRooms(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            return Host.Rooms.Where(x => x.CalculatedResolved(this));
        }

        private void InitRoomStateTable()
        {
            // The room state table lists only rooms for which CalculatedResolved is true.
            GetOrCreateTableDefinition<RoomTableDefinition>(() => new RoomTableDefinition(this, GetCalculatedRooms));
        }

        private void InitTemperatureStatistics()
        {
            // Temperature statistics and the charts below are exposed as actions, not as tables or
            // result definitions.
            ActionDefinitions.Add(new BuildingSimulationTemperatureStatisticsActionDefinition());
        }

        private void InitCharts()
        {
            ActionDefinitions.Add(new BuildingSimulationComfortChartActionDefinition());
            ActionDefinitions.Add(new BuildingSimulationLoadDurationCurveActionDefinition());
            ActionDefinitions.Add(new BuildingSimulationEnergyDemandProfileActionDefinition());
            ActionDefinitions.Add(new BuildingSimulationDailyResultsChartActionDefinition());
            ActionDefinitions.Add(new BuildingSimulationTemperatureFrequencyDistributionActionDefinition());
            ActionDefinitions.Add(new BuildingSimulationProductivityChartActionDefinition());
        }

        private void InitNativeReports()
        {
            GetOrCreateResultDefinition<BuildingSimulationReportResultsDefinition>();
            // The rich-text report action is offered only when flexible reports are off; the
            // plain-text action is added in both cases.
            if (!ProjectSettings.EnableFlexibleReports)
                ActionDefinitions.Add(new BuildingSimulationRichTextReportActionDefinition());
            ActionDefinitions.Add(new BuildingSimulationPlainTextReportActionDefinition());
        }

        private void InitFormattedReport()
        {
            // The version result definition is registered whatever the flexible-report setting is.
            GetOrCreateResultDefinition<VersionResultDefinition>();
            var projectClusterDefinition = InitProjectCluster();
            var projectImagesDefinition = new ProjectImagesDefinition();
            var floorPlanImagesDefinition = new FloorPlanImagesDefinition();
            var totalsClusterDefinition = InitTotalsCluster();
            // The three project images all get the same two numeric arguments.
            var energyDemandProfileImageDefinition = new EnergyDemandProfileImageDefinition(this, 1d, 1.5);
            var loadDurationCurveProjectImageDefinition = new LoadDurationCurveProjectImageDefinition(this, 1d, 1.5);
            var dailyResultsProjectImageDefinition = new DailyGraphProjectImageDefinition(this, 1d, 1.5);
            var roomRepeatClusterDefinition = InitRoomRepeatCluster();
            var distributionNetRepeatClusterDefinition = InitDistributionNetRepeatClusterDefinition();
            var ahuRepeatClusterDefinition = InitAhuRepeatClusterDefinition();
            var yearRepeatClusterDefinition = InitYearRepeatClusterDefinition();
            // The input cluster receives all five group and room selectors, so its content follows
            // the same result-based filtering as the standalone tables.
            var inputClusterDefinition = new InputClusterDefinition(this, GetUsedGenerations, GetUsedDistributionNets, GetUsedAhus, GetUsedPvPanels, GetCalculatedRooms);
            var constructionClusterDefinition = new ConstructionClusterDefinition(this, ConstructionsFunc);
            var constructionLayersClusterDefinition = InitConstructionLayersCluster();
            var principalClusterDefinition = InitPrincipalCluster();
            var consultantClusterDefinition = InitConsultantCluster();

            // Every part is built before the flexible-report check below. The GetOrCreate calls
            // inside the helpers, such as the one for the room repeat cluster, therefore run even
            // when the formatted report is not registered.
            var reportClusterDefinition = new ReportClusterDefinition(projectClusterDefinition,
                                                                      projectImagesDefinition,
                                                                      floorPlanImagesDefinition,
                                                                      totalsClusterDefinition,
                                                                      energyDemandProfileImageDefinition,
                                                                      loadDurationCurveProjectImageDefinition,
                                                                      dailyResultsProjectImageDefinition,
                                                                      roomRepeatClusterDefinition,
                                                                      distributionNetRepeatClusterDefinition,
                                                                      ahuRepeatClusterDefinition,
                                                                      yearRepeatClusterDefinition,
                                                                      inputClusterDefinition,
                                                                      constructionClusterDefinition,
                                                                      constructionLayersClusterDefinition,
                                                                      principalClusterDefinition,
                                                                      consultantClusterDefinition);

            // With flexible reports off, the assembled cluster is not registered and the report
            // text result definition is not requested. InitNativeReports has then added the
            // rich-text action instead.
            if (!ProjectSettings.EnableFlexibleReports)
                return;

            var reportTextResultDefinition = GetOrCreateResultDefinition<ReportTextResultDefinition>();

            ReportDefinitions.Add(new FormattedReportDefinition(reportClusterDefinition, reportTextResultDefinition));
        }

        /// <summary>
        /// Generation groups with non-null generation results in the active process, using the same
        /// deferred filtering as GetUsedAhus.
        /// </summary>
        private IEnumerable<Gardavik.Plugin.Framework.GroupBase> GetUsedGenerations(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            var process = GetActiveProcess(dataContainerContext);
            var generationGroupDefinition = GetOrCreateGroupDefinition<GenerationGroupDefinition>();
            var generationResultsDefinition = GetOrCreateResultDefinition<GenerationResultsDefinition>(() => new GenerationResultsDefinition(this));
            return Host.Groups.Where(x => x.GroupDefinitionId == generationGroupDefinition.TypeId).Where(x => x.TryGetResultData(generationResultsDefinition, process, out var data) && data != null);
        }

        private ProjectClusterDefinition InitProjectCluster()
        {
            var projectGeneralValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.ProjectGeneralValueListDefinition>();
            // The project cluster combines the external project-general value list with the
            // generation and AHU selectors.
            return new ProjectClusterDefinition(this, projectGeneralValueListDefinition, GetUsedGenerations, GetUsedAhus);
        }

        private TotalsClusterDefinition InitTotalsCluster()
        {
            return new TotalsClusterDefinition(this, GetCalculatedRooms, GetUsedAhus);
        }

        private RoomRepeatClusterDefinition InitRoomRepeatCluster()
        {
            // Obtained through GetOrCreateClusterDefinition, unlike the distribution-net, AHU and
            // year repeat clusters, which are constructed directly.
            return GetOrCreateClusterDefinition<RoomRepeatClusterDefinition>(() => new RoomRepeatClusterDefinition(this, GetCalculatedRooms));
        }

        private IEnumerable<Gardavik.Plugin.Framework.GroupBase> GetUsedDistributionNets(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            var process = GetActiveProcess(dataContainerContext);
            var distributionNetGroupDefinition = GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();
            // Asks for the same DetailedDistributionNetResultsDefinition type that InitVarious
            // registers, using an identical factory.
            var distributionNetResultsDefinition = GetOrCreateResultDefinition<DetailedDistributionNetResultsDefinition>(() => new DetailedDistributionNetResultsDefinition(this));
            return Host.Groups.Where(x => x.GroupDefinitionId == distributionNetGroupDefinition.TypeId).Where(x => x.TryGetResultData(distributionNetResultsDefinition, process, out var data) && data != null);
        }

        private DistributionNetRepeatClusterDefinition InitDistributionNetRepeatClusterDefinition()
        {
            return new DistributionNetRepeatClusterDefinition(this, GetUsedDistributionNets);
        }

        private AhuRepeatClusterDefinition InitAhuRepeatClusterDefinition()
        {
            return new AhuRepeatClusterDefinition(this, GetUsedAhus);
        }

        private YearRepeatClusterDefinition InitYearRepeatClusterDefinition()
        {
            // Year selector: keeps only year groups for which at least one room-month group tagged
            // with that year's ObjectId has non-null RoomMonthData in the context's process. The
            // context must be non-null here, since its process is read directly.
            return new YearRepeatClusterDefinition(this, dataContainerContext =>
            {
                var process = dataContainerContext.CalculationProcess;
                var yearGroupDefinition = GetOrCreateGroupDefinition<YearGroupDefinition>();

                // Scans all host groups once per year, parsing the tag only of room-month groups
                // and comparing its first item with the year's ObjectId. With 3 year groups and
                // 500 host groups, that is up to 1500 group checks; Any stops at the first
                // non-null result.
                bool hasRoomMonthResults(Gardavik.Plugin.Framework.GroupBase year)
                {
                    var roomMonthGroupDefinition = GetOrCreateGroupDefinition<RoomMonthGroupDefinition>();
                    return Host.Groups.Where(x => x.GroupDefinitionId == roomMonthGroupDefinition.TypeId && RoomMonthGroupDefinition.ParseTag(x.Tag).Item1 == year.ObjectId).Select(x => x.GetResultData<RoomMonthData>(process)).Any(x => x != null);
                }

                return Host.Groups.Where(x => x.GroupDefinitionId == yearGroupDefinition.TypeId && hasRoomMonthResults(x));
            }, GetCalculatedRooms, GetUsedAhus);
        }

        /// <summary>
        /// Collects the constructions of all building parts of calculated rooms for the context's
        /// process. PLINQ checks rooms in parallel, so the order of the result is not fixed.
        /// Distinct drops a construction shared by several building parts. The context must be
        /// non-null.
        /// </summary>
        private IEnumerable<Gardavik.Plugin.Framework.ConstructionBase> ConstructionsFunc(Gardavik.Plugin.Framework.DataContainerContext dataContainerContext)
        {
            return Host.Rooms.AsParallel()
                              .Where(x => x.CalculatedResolved(this))
                              .SelectMany(x => x.GetBuildingParts())
                              .Select(x => x.GetConstruction(dataContainerContext.CalculationProcess))
                              .Distinct();
        }

        private ConstructionLayersClusterDefinition InitConstructionLayersCluster()
        {
            // Shares ConstructionsFunc with the construction cluster built in InitFormattedReport,
            // so both work from the same set of constructions.
            return new ConstructionLayersClusterDefinition(this, ConstructionsFunc);
        }

        /// <summary>
        /// The four principal definitions are passed in the order logo, value list, visit address,
        /// contact person; InitConsultantCluster follows the same pattern for the consultant.
        /// </summary>
        private PrincipalClusterDefinition InitPrincipalCluster()
        {
            var principalLogoImageDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.PrincipalLogoImageDefinition>();
            var principalValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.PrincipalValueListDefinition>();
            var principalVisitAddressValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.PrincipalVisitAddressValueListDefinition>();
            var principalContactPersonValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.PrincipalContactPersonValueListDefinition>();
            return new PrincipalClusterDefinition(principalLogoImageDefinition, principalValueListDefinition, principalVisitAddressValueListDefinition, principalContactPersonValueListDefinition);
        }

        private ConsultantClusterDefinition InitConsultantCluster()
        {
            var consultantLogoImageDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.ConsultantLogoImageDefinition>();
            var consultantValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.ConsultantValueListDefinition>();
            var consultantVisitAddressValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.ConsultantVisitAddressValueListDefinition>();
            var consultantContactPersonValueListDefinition = GetExternalDefinition<Gardavik.Elements.PluginHost.HostPluginModule.ConsultantContactPersonValueListDefinition>();
            return new ConsultantClusterDefinition(consultantLogoImageDefinition, consultantValueListDefinition, consultantVisitAddressValueListDefinition, consultantContactPersonValueListDefinition);
        }

        private void InitVarious()
        {
            // Of these result definitions, only the detailed distribution-net results are also
            // requested elsewhere in this class, by GetUsedDistributionNets.
            GetOrCreateResultDefinition<CentralTotalsResultsDefinition>();
            GetOrCreateResultDefinition<DetailedDistributionNetResultsDefinition>(() => new DetailedDistributionNetResultsDefinition(this));
            GetOrCreateResultDefinition<AggregatedResultsPerRoomDefinition>();
            GetOrCreateResultDefinition<AggregatedComfortResultsDefinition>();
        }

        private void InitEditableTables()
        {
            // The three editable room tables are built from the module alone, with no row
            // selector, unlike the room state table.
            GetOrCreateTableDefinition<RoomVentilationTableDefinition>(() => new RoomVentilationTableDefinition(this));
            GetOrCreateTableDefinition<RoomEmissionPowerTableDefinition>(() => new RoomEmissionPowerTableDefinition(this));
            GetOrCreateTableDefinition<RoomEmissionSetpointTableDefinition>(() => new RoomEmissionSetpointTableDefinition(this));
        }
    }
}
