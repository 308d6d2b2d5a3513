/*
 * Plugs a heat-loss calculation into the host. Init builds the module's calculation definition and
 * then registers KPI results, statistics tables and clusters, report actions, a formatted report
 * and an editable table. For KPI, statistics and the formatted report it picks the 2017 or 2023
 * variant from the current project's heat-loss calculation method. The data-source delegates
 * handed to those definitions filter the host's rooms and groups through CalculatedResolved, which
 * walks upward from room to building group to building-complex group. Project settings are read
 * afresh through the service locator on every access, but each Init* step reads them only once,
 * while Init runs.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.HostModules.HostOrganizationModule;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Guid("69D9B72F-80D6-46BC-9046-3992213CD15D")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "HeatLossCalculation_DisplayName")]
    public class HeatLossCalculationModule : ModuleBase
    {
        #region Fields

        /// <summary>
        /// Created in Init and returned by CalculationDefinition, so that property yields null
        /// until Init has run.
        /// </summary>
        private HeatLossCalculationDefinition _heatLossCalculationDefinition;

        public const CalculationModuleType ModuleType = CalculationModuleType.Calculation;

        public const string ModuleLicenseCode = "EL_WV";

        #endregion


        #region Public Methods

        /// <summary>
        /// base.Init receives the external definitions before any Init* step runs, and those steps
        /// look definitions up through GetExternalDefinition. The five steps are independent of
        /// each other, but each one reads the calculation-method setting at the moment it runs.
        /// </summary>
        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            base.Init(externalDefinitions);

            _heatLossCalculationDefinition = new HeatLossCalculationDefinition(this);

            InitKpiDashboard();
            InitStatistics();
            InitNativeReports();
            InitFormattedReport();
            InitEditableTables();
        }

        /// <summary>
        /// The module offers no definitions of its own to other modules; it only consumes the types
        /// listed in RequiredExternalDefinitionTypes.
        /// </summary>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            yield break;
        }

        /// <summary>
        /// Every type requested through GetExternalDefinition in this class appears in this list.
        /// It is an iterator, so the sequence is rebuilt on each enumeration.
        /// </summary>
        public override IEnumerable<Type> RequiredExternalDefinitionTypes
        {
            get
            {
                yield return typeof(BuildingPartAspectDefinition);
                yield return typeof(ConstructionAspectDefinition);
                yield return typeof(ConstructionLayerAspectDefinition);

                yield return typeof(ProjectGeneralValueListDefinition);
                yield return typeof(ProjectGeneralAspectDefinition);

                yield return typeof(PrincipalLogoImageDefinition);
                yield return typeof(PrincipalValueListDefinition);
                yield return typeof(PrincipalAspectDefinition);
                yield return typeof(PrincipalVisitAddressValueListDefinition);
                yield return typeof(PrincipalVisitAddressAspectDefinition);
                yield return typeof(PrincipalContactPersonValueListDefinition);
                yield return typeof(PrincipalContactPersonAspectDefinition);

                yield return typeof(ConsultantLogoImageDefinition);
                yield return typeof(ConsultantValueListDefinition);
                yield return typeof(ConsultantAspectDefinition);
                yield return typeof(ConsultantVisitAddressValueListDefinition);
                yield return typeof(ConsultantVisitAddressAspectDefinition);
                yield return typeof(ConsultantContactPersonValueListDefinition);
                yield return typeof(ConsultantContactPersonAspectDefinition);

                yield return typeof(EpgSpaceGroupDefinition);
                yield return typeof(BuildingGroupDefinition);
                yield return typeof(AhuGroupDefinition);
                
                yield return typeof(BuildingComplexGroupDefinition);

                yield return typeof(RoomOrganizationAspectDefinitionBase);
            }
        }

        public override CalculationDefinitionBase CalculationDefinition => _heatLossCalculationDefinition;

        /// <summary>
        /// No default report; the formatted report, when one is built, is added to
        /// ReportDefinitions in InitFormattedReport instead.
        /// </summary>
        public override ReportDefinitionBase DefaultReportDefinition => null;

        /// <summary>
        /// Decides whether an item counts as calculated for this module. The item must be
        /// calculated itself, and every enclosing level must be resolved too.
        /// </summary>
        public override bool CalculatedResolved(ICalculated calculated)
        {
            var buildingComplexGroupDefinition = GetExternalDefinition<BuildingComplexGroupDefinition>();
            var buildingGroupDefinition = GetExternalDefinition<BuildingGroupDefinition>();
            var epgSpaceGroupDefinition = GetExternalDefinition<EpgSpaceGroupDefinition>();

            switch (calculated)
            {
                // A room needs its own Calculated flag and must sit in a building group that
                // resolves. The first building group whose containers include the room is used. If
                // no building group contains it, group is null and the result is false. Example: a
                // calculated room in building B, with B in a complex whose Calculated is false,
                // gives false because B fails on its complex.
                case RoomBase room:
                {
                    var group = Host.Groups.FirstOrDefault(x =>
                        x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(room));
                    return room.Calculated && group?.CalculatedResolved(this) == true;
                }
                // A building-complex group is the top of the chain and resolves on its own
                // Calculated flag alone.
                case GroupBase groupBase when groupBase.GroupDefinitionId == buildingComplexGroupDefinition.TypeId:
                    return groupBase.Calculated;
                // A building group resolves only when it is calculated and its enclosing complex
                // group resolves. A building that belongs to no complex therefore never resolves.
                case GroupBase groupBase2 when groupBase2.GroupDefinitionId == buildingGroupDefinition.TypeId:
                {
                    var group = Host.Groups.FirstOrDefault(x =>
                        x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId && x.GetDataContainers().Contains(groupBase2));
                    return groupBase2.Calculated && group?.CalculatedResolved(this) == true;
                }
                // Zone groups of the EPG space definition always count as resolved. Their rooms
                // are filtered separately in GetZones.
                case GroupBase groupBase3 when groupBase3.GroupDefinitionId == epgSpaceGroupDefinition.TypeId:
                    return true;
            }

            // Any other item, including groups of other definitions such as AHU groups, does not
            // resolve.
            return false;
        }

        #endregion


        #region Private Methods - KPI Dashboard

        /// <summary>
        /// The 2023 method gets its own per-area result definition. Only one of the two is
        /// registered for a given Init.
        /// </summary>
        private void InitKpiDashboard()
        {
            if (IsCalculationMethod2023)
            {
                GetOrCreateResultDefinition<HeatLossPerAreaResultsDefinition2023>();
            }
            else
            {
                GetOrCreateResultDefinition<HeatLossPerAreaResultsDefinition>();
            }
        }

        #endregion


        #region Private Methods - Statistics

        /// <summary>
        /// Shared room source for the statistics room tables and the room repeat cluster. It
        /// returns every host room that passes CalculatedResolved, whatever context is passed.
        /// </summary>
        private IEnumerable<RoomBase> GetCalculatedRooms(DataContainerContext dataContainerContext)
        {
            return Host.Rooms.Where(x => x.CalculatedResolved(this));
        }

        private void InitStatistics()
        {
            if (IsCalculationMethod2023)
            {
                InitStatistics2023();
            }
            else
            {
                InitStatistics2017();
            }
        }

        /// <summary>
        /// The 2017 statistics have two levels: a building table and a room table, tied together in
        /// one cluster.
        /// </summary>
        private void InitStatistics2017()
        {
            var buildingTableDefinition = new BuildingTableDefinition(this);
            TableDefinitions.Add(buildingTableDefinition);
            var roomTableDefinition = new RoomTableDefinition(this, GetCalculatedRooms);
            TableDefinitions.Add(roomTableDefinition);
            var clusterDefinition = new StatisticsClusterDefinition(buildingTableDefinition, roomTableDefinition);
            ClusterDefinitions.Add(clusterDefinition);
        }

        /// <summary>
        /// The 2023 statistics add a building-complex level above buildings. The building table's
        /// delegate ignores its context argument and always lists the buildings that have at least
        /// one resolved room.
        /// </summary>
        private void InitStatistics2023()
        {
            var buildingComplexTableDefinition = new BuildingComplexTableDefinition(this, this.GetBuildingComplexes);
            TableDefinitions.Add(buildingComplexTableDefinition);
            var buildingTableDefinition = new BuildingTableDefinition2023(this, x => this.GetBuildings());
            TableDefinitions.Add(buildingTableDefinition);
            var roomTableDefinition = new RoomTableDefinition2023(this, GetCalculatedRooms);
            TableDefinitions.Add(roomTableDefinition);
            var clusterDefinition = new StatisticsClusterDefinition2023(buildingComplexTableDefinition, buildingTableDefinition, roomTableDefinition);
            ClusterDefinitions.Add(clusterDefinition);
        }

        /// <summary>
        /// Resolved through the service locator on every access, so it always reflects the project
        /// that is current at call time.
        /// </summary>
        private static ProjectSettings ProjectSettings => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProject.CurrentProjectVersion.Settings;

        /// <summary>
        /// The 2023 method always uses flexible reports. The project setting only matters under the
        /// older method.
        /// </summary>
        private static bool UseFlexibleReports => IsCalculationMethod2023 || ProjectSettings.EnableFlexibleReports;

        private static bool IsCalculationMethod2023 => ProjectSettings.HeatLossCalculationSettings.CalculationMethod == HeatLossCalculationMethod.Method2023;

        #endregion


        #region Private Methods - Reports

        /// <summary>
        /// The report result definition is always registered. The rich-text report action is
        /// offered only without flexible reports, while the plain-text action is always added.
        /// </summary>
        private void InitNativeReports()
        {
            GetOrCreateResultDefinition<HeatLossReportResultsDefinition>();
            if (!UseFlexibleReports)
            {
                ActionDefinitions.Add(new HeatLossRichTextReportActionDefinition());
            }

            ActionDefinitions.Add(new HeatLossPlainTextReportActionDefinition());
        }

        #endregion

        #region Private Methods - Formatted Report

        /// <summary>
        /// Only a non-null definition is added. The 2017 path returns null when flexible reports
        /// are off; the 2023 path always returns one.
        /// </summary>
        private void InitFormattedReport()
        {
            var reportDefinition = IsCalculationMethod2023 ? InitFormattedReport2023() : InitFormattedReport2017();

            if (reportDefinition != null)
            {
                ReportDefinitions.Add(reportDefinition);
            }
        }

        /// <summary>
        /// All component definitions are created before the flexible-report check. Registrations
        /// made along the way, such as the version result and the room and construction repeat
        /// clusters, therefore happen even when the method then returns null.
        /// </summary>
        private FormattedReportDefinition InitFormattedReport2017()
        {
            GetOrCreateResultDefinition<VersionResultDefinition>();

            var projectClusterDefinition = InitProjectCluster();
            var projectImagesDefinition = new ProjectImagesDefinition();
            var floorPlanImagesDefinition = new FloorPlanImagesDefinition();
            var zoneTable = InitZoneTable();
            var zoneRepeatClusterDefinition = InitZoneRepeatCluster();
            var roomRepeatClusterDefinition = InitRoomRepeatCluster();
            var constructionClusterDefinition = new ConstructionClusterDefinition(this, ConstructionsFunc);
            var constructionRepeatClusterDefinition = InitConstructionRepeatCluster();
            var principalClusterDefinition = InitPrincipalCluster();
            var consultantClusterDefinition = InitConsultantCluster();
            var explanationTextDefinition = new ExplanationTextDefinition();

            var reportClusterDefinition = new ReportClusterDefinition(projectClusterDefinition,
                projectImagesDefinition, floorPlanImagesDefinition, zoneTable, zoneRepeatClusterDefinition,
                roomRepeatClusterDefinition, constructionClusterDefinition, constructionRepeatClusterDefinition,
                principalClusterDefinition, consultantClusterDefinition, explanationTextDefinition);

            if (!UseFlexibleReports)
            {
                return null;
            }

            // Registered only when a formatted report is actually produced.
            var reportTextResultDefinition = GetOrCreateResultDefinition<ReportTextResultDefinition>();

            return new FormattedReportDefinition(reportClusterDefinition, reportTextResultDefinition);
        }

        private ProjectClusterDefinition InitProjectCluster()
        {
            var projectGeneralValueListDefinition = GetExternalDefinition<ProjectGeneralValueListDefinition>();
            return new ProjectClusterDefinition(this, projectGeneralValueListDefinition);
        }

        /// <summary>
        /// The zone table shares GetZones with the zone repeat cluster, so both list the same
        /// zones. The totals definition is attached to the same table.
        /// </summary>
        private ZoneTableWithShortHeadersDefinition InitZoneTable()
        {
            var zoneTotalsTableDefinition = new ZoneTotalsTableDefinition(this);
            return new ZoneTableWithShortHeadersDefinition(this, GetZones, zoneTotalsTableDefinition);
        }

        /// <summary>
        /// Replaces the 2017 zone table and zone and room repeat clusters with building and
        /// building-complex clusters and an AHU repeat cluster. The construction repeat cluster and
        /// the principal and consultant clusters are shared with the 2017 path.
        /// </summary>
        private FormattedReportDefinition InitFormattedReport2023()
        {
            GetOrCreateResultDefinition<VersionResultDefinition>();

            var projectClusterDefinition = InitProjectCluster2023();
            var projectImagesDefinition = new ProjectImagesDefinition();
            var floorPlanImagesDefinition = new FloorPlanImagesDefinition();
            var buildingCluster = InitBuildingCluster();
            var buildingRepeatClusterDefinition = InitBuildingRepeatCluster();
            var ahuRepeatClusterDefinition = new AhuRepeatClusterDefinition(this, x => GetUsedAhus(x));
            var constructionClusterDefinition = new ConstructionClusterDefinition2023(this, ConstructionsFunc);
            var constructionRepeatClusterDefinition = InitConstructionRepeatCluster();
            var principalClusterDefinition = InitPrincipalCluster();
            var consultantClusterDefinition = InitConsultantCluster();
            var explanationTextDefinition = new ExplanationTextDefinition2023();

            var reportClusterDefinition = new ReportClusterDefinition2023(projectClusterDefinition,
                projectImagesDefinition, floorPlanImagesDefinition, buildingCluster, buildingRepeatClusterDefinition,
                ahuRepeatClusterDefinition, constructionClusterDefinition, constructionRepeatClusterDefinition, principalClusterDefinition, consultantClusterDefinition, explanationTextDefinition);

            var reportTextResultDefinition = GetOrCreateResultDefinition<ReportTextResultDefinition>();

            return new FormattedReportDefinition(reportClusterDefinition, reportTextResultDefinition);
        }

        private ProjectClusterDefinition2023 InitProjectCluster2023()
        {
            var projectGeneralValueListDefinition = GetExternalDefinition<ProjectGeneralValueListDefinition>();
            return new ProjectClusterDefinition2023(this, projectGeneralValueListDefinition);
        }

        /// <summary>
        /// The cluster receives both the complex source and the building source, so it sees the
        /// same sets as the 2023 statistics tables.
        /// </summary>
        private BuildingClusterDefinition InitBuildingCluster()
        {
            return new BuildingClusterDefinition(this, this.GetBuildingComplexes, this.GetBuildings);
        }

        private ZoneRepeatClusterDefinition InitZoneRepeatCluster()
        {
            return new ZoneRepeatClusterDefinition(this, GetZones);
        }

        /// <summary>
        /// Returns zone groups that contain at least one resolved room. Cast requires every data
        /// container of such a group to be a RoomBase; any other element makes the enumeration
        /// throw.
        /// </summary>
        private IEnumerable<GroupBase> GetZones(DataContainerContext dataContainerContext)
        {
            var zoneGroupDefinition = GetExternalDefinition<EpgSpaceGroupDefinition>();
            return Host.Groups.Where(x => x.GroupDefinitionId == zoneGroupDefinition.TypeId &&
                                                            x.GetDataContainers()
                                                                .Cast<RoomBase>()
                                                                .Any(y => y.CalculatedResolved(this)));
        }

        private BuildingRepeatClusterDefinition InitBuildingRepeatCluster()
        {
            return new BuildingRepeatClusterDefinition(this, x => GetBuildings());
        }

        /// <summary>
        /// A complex is listed when it is a building-complex group whose own Calculated flag is
        /// set, since that is all CalculatedResolved checks at that level.
        /// </summary>
        private IEnumerable<GroupBase> GetBuildingComplexes(DataContainerContext dataContainerContext)
        {
            var buildingComplexGroupDefinition = GetExternalDefinition<BuildingComplexGroupDefinition>();
            return Host.Groups.Where(x => x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId)
                .Where(x => x.CalculatedResolved(this));
        }

        /// <summary>
        /// A building is listed when it contains a resolved room. A resolved room already implies
        /// that its building and that building's complex resolve. The same RoomBase cast rule as in
        /// GetZones applies to the group's containers.
        /// </summary>
        private IEnumerable<GroupBase> GetBuildings()
        {
            var buildingGroupDefinition = GetExternalDefinition<BuildingGroupDefinition>();
            return Host.Groups.Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId &&
                                          x.GetDataContainers()
                                              .Cast<RoomBase>()
                                              .Any(y => y.CalculatedResolved(this)));
        }

        private RoomRepeatClusterDefinition InitRoomRepeatCluster()
        {
            return GetOrCreateClusterDefinition<RoomRepeatClusterDefinition>(() =>
                new RoomRepeatClusterDefinition(this, GetCalculatedRooms));
        }

        /// <summary>
        /// Collects the distinct constructions used by the building parts of all resolved rooms,
        /// resolved for the context's calculation process. It runs through PLINQ, so the order of
        /// the result is not defined. The context must not be null here, unlike in GetUsedAhus.
        /// </summary>
        private IEnumerable<ConstructionBase> ConstructionsFunc(DataContainerContext dataContainerContext)
        {
            return Host.Rooms.AsParallel()
                .Where(x => x.CalculatedResolved(this))
                .SelectMany(x => x.GetBuildingParts())
                .Select(x => x.GetConstruction(dataContainerContext.CalculationProcess))
                .Distinct();
        }

        /// <summary>
        /// Lists the AHU groups that hold non-null AhuResultsDefinition result data for the active
        /// process. The result definition is obtained, or created, on each call.
        /// </summary>
        private IEnumerable<GroupBase> GetUsedAhus(DataContainerContext dataContainerContext)
        {
            var process = GetActiveProcess(dataContainerContext);
            var groupDefinition = GetExternalDefinition<AhuGroupDefinition>();
            var ahuResultsDefinition = GetOrCreateResultDefinition<AhuResultsDefinition>(() =>
                new AhuResultsDefinition(this));
            return Host.Groups.Where(x => x.GroupDefinitionId == groupDefinition.TypeId)
                .Where(x => x.TryGetResultData(ahuResultsDefinition, process, out var result) && result != null);
        }

        /// <summary>
        /// With no context, builds a new process for the current project variant so that results
        /// can still be looked up. Otherwise it uses the context's own process.
        /// </summary>
        private static CalculationProcessBase GetActiveProcess(DataContainerContext dataContainerContext)
        {
            return dataContainerContext == null
                ? new Elements.PluginHost.CalculationProcess(null, ProjectVersion.CurrentVariant, null, null)
                : dataContainerContext.CalculationProcess;
        }

        private static ProjectVersion ProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProject.CurrentProjectVersion;

        /// <summary>
        /// Narrows ConstructionsFunc to constructions for which TryGetLayers succeeds, so
        /// constructions without layers are left out of the repeat cluster.
        /// </summary>
        private ConstructionRepeatClusterDefinition InitConstructionRepeatCluster()
        {
            return GetOrCreateClusterDefinition<ConstructionRepeatClusterDefinition>(() =>
                new ConstructionRepeatClusterDefinition(this,
                    dataContainerContext => ConstructionsFunc(dataContainerContext)
                        .Where(x => x.TryGetLayers(out _))));
        }

        /// <summary>
        /// Combines the principal's logo, details, visit address and contact person, each from its
        /// own external definition.
        /// </summary>
        private PrincipalClusterDefinition InitPrincipalCluster()
        {
            var principalLogoImageDefinition = GetExternalDefinition<PrincipalLogoImageDefinition>();
            var principalValueListDefinition = GetExternalDefinition<PrincipalValueListDefinition>();
            var principalVisitAddressValueListDefinition =
                GetExternalDefinition<PrincipalVisitAddressValueListDefinition>();
            var principalContactPersonValueListDefinition =
                GetExternalDefinition<PrincipalContactPersonValueListDefinition>();
            return new PrincipalClusterDefinition(principalLogoImageDefinition, principalValueListDefinition,
                principalVisitAddressValueListDefinition, principalContactPersonValueListDefinition);
        }

        /// <summary>
        /// Built the same way as the principal cluster, from the four consultant definitions.
        /// </summary>
        private ConsultantClusterDefinition InitConsultantCluster()
        {
            var consultantLogoImageDefinition = GetExternalDefinition<ConsultantLogoImageDefinition>();
            var consultantValueListDefinition = GetExternalDefinition<ConsultantValueListDefinition>();
            var consultantVisitAddressValueListDefinition =
                GetExternalDefinition<ConsultantVisitAddressValueListDefinition>();
            var consultantContactPersonValueListDefinition =
                GetExternalDefinition<ConsultantContactPersonValueListDefinition>();
            return new ConsultantClusterDefinition(consultantLogoImageDefinition, consultantValueListDefinition,
                consultantVisitAddressValueListDefinition, consultantContactPersonValueListDefinition);
        }

        #endregion


        #region Private Methods - Editable Tables

        /// <summary>
        /// The room ventilation table is registered regardless of the calculation method.
        /// </summary>
        private void InitEditableTables()
        {
            GetOrCreateTableDefinition<RoomVentilationTableDefinition>(() => new RoomVentilationTableDefinition(this));
        }

        #endregion
    }
}
