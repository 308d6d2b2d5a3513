/*
 * Registers the building simulation plug-in's aspect, result, report, table and cluster
 * definitions with the framework during Init. It also answers host queries about required external
 * definitions, the calculation definition, and whether calculated rooms and building groups are
 * resolved. Init fills the aspect and result collections first. It then builds the statistics
 * cluster from the yearly and building energy result definitions, and the input cluster from the
 * setup and energy aspect definitions, so both helpers depend on the earlier additions. No
 * definitions are exposed to other plug-ins.
 */
namespace Gardavik.Plugin.BuildingSimulation
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.InteropServices;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Plugin.BuildingSimulation.Properties;
    using Gardavik.Plugin.BuildingSimulation.Reports;
    using Gardavik.Plugin.Framework;
    using Gardavik.Plugin.HostModules.HostAccess;
    using Gardavik.Plugin.HostModules.HostBuildingModule;
    using Gardavik.Plugin.HostModules.HostCalculations;
    using Gardavik.Plugin.HostModules.HostControlModule;
    using Gardavik.Plugin.BuildingSimulation.Results;
    using Gardavik.Plugin.BuildingSimulation.KpiDashboard;

    /// <summary>
    /// Building Simulation module
    /// </summary>
    [Guid("3B524645-E7D0-40F1-B957-82D386E5906B")]
    [TypeName(ResourceType = typeof(PublicResources), Name = nameof(PublicResources.GardavikBuildingSimulationPlugin))]
    public class Module : ModuleBase, IHostAccessProvider
    {
        /// <summary>
        /// Set in Init to the same instances that AddStatisticsCluster later finds again by type in
        /// ResultDefinitions.
        /// </summary>
        private YearlyBuildingResultsDefinition _yearlyBuildingResultsDefinition;
        private BuildingEnergyResultsDefinition _buildingEnergyResultsDefinition;
        /// <summary>
        /// Created in AddStatisticsCluster and shared between TableDefinitions and the statistics
        /// cluster.
        /// </summary>
        private YearlyResultsTableDefinition _yearlyResultsTableDefinition;
        private BuildingResultsTableDefinition _buildingResultsTableDefinition;
        /// <summary>
        /// Initializes the plug-in with an array of <see cref="DefinitionBase"/> instances.
        /// </summary>
        /// <param name="externalDefinitions">Externally defined plug-in definitions.</param>
        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            base.Init(externalDefinitions);

            // AddInputCluster looks up the first five of these by type with Single, so each type
            // must be added exactly once; a missing or duplicate entry makes Single throw.
            AspectDefinitions.Add(new BuildingSimulationSetupDefinition());
            AspectDefinitions.Add(new EnergyGeneratorsDefinition());
            AspectDefinitions.Add(new DomesticHotWaterDefinition());
            AspectDefinitions.Add(new UnregulatedEnergyUseDefinition());
            AspectDefinitions.Add(new ElectricityGenerationDefinition());
            AspectDefinitions.Add(new VariationEquationDefinition());

            ResultDefinitions.Add(new EnergyCostsPerM2Definition());
            ResultDefinitions.Add(new Co2EmissionPerM2Definition());
            ResultDefinitions.Add(new ElectricityPerM2Definition());
            ResultDefinitions.Add(new GasPerM2Definition());
            ResultDefinitions.Add(new EnergyUsePerM2Definition());
            ResultDefinitions.Add(new PrimaryEnergyPerM2Definition());
            // Two different PaybackTimeDefinition types are registered, this one and the Results
            // one below, and the namespace prefixes keep them apart.
            ResultDefinitions.Add(new KpiDashboard.PaybackTimeDefinition());
            ResultDefinitions.Add(new NotProductivityHoursPerM2Definition());
            ResultDefinitions.Add(new SimulatedCostSavingProductivityPerM2Definition());

            // These two result definitions receive the module itself, and AddStatisticsCluster
            // finds them again by type, so it must run after they are added.
            _yearlyBuildingResultsDefinition = new YearlyBuildingResultsDefinition(this);
            ResultDefinitions.Add(_yearlyBuildingResultsDefinition);

            _buildingEnergyResultsDefinition = new BuildingEnergyResultsDefinition(this);
            ResultDefinitions.Add(_buildingEnergyResultsDefinition);
            ResultDefinitions.Add(new BuildingEnergyDefinition());
            ResultDefinitions.Add(new CalibrationDefinition());
            ResultDefinitions.Add(new Results.PaybackTimeDefinition());


            // Every report definition is constructed with the module instance.
            ReportDefinitions.Add(new EnergyUseBarChartReportDefinition(this));
            ReportDefinitions.Add(new EnergyUsePieChartReportDefinition(this));
            ReportDefinitions.Add(new EnergyUseMonthChartReportDefinition(this));
            ReportDefinitions.Add(new PaybackTimeChartReportDefinition(this));
            
            // Both helpers read definitions added above, so they must stay after those additions;
            // the statistics cluster is added to ClusterDefinitions before the input cluster.
            AddStatisticsCluster();
            AddInputCluster();
        }

        /// <summary>
        /// Retrieves the plug-in definitions which are ought to be exposed for external use.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            // An empty array, so other plug-ins see no definitions from this module.
            return new DefinitionBase[0];
        }

        /// <summary>
        /// Retrieves the plug-in specific external library definitions which are required by this plug-in.
        /// </summary>
        public override IEnumerable<System.Type> RequiredExternalDefinitionTypes
        {
            // An iterator that yields four types on each enumeration; CalculatedResolved asks for
            // the first one through GetExternalDefinition.
            get
            {
                yield return typeof(BuildingGroupDefinition);
                yield return typeof(BuildingAspectDefinitionBase);
                yield return typeof(BuildingPhotovoltaicAspectDefinitionBase);
                yield return typeof(BuildingSimulationCalculationDefinitionBase);
            }
        }

        /// <summary>
        /// Adds the input cluster.
        /// </summary>
        private void AddInputCluster()
        {
            // Single throws if the type is absent or present more than once, which ties this
            // method to the registrations in Init.
            var setup = AspectDefinitions.OfType<BuildingSimulationSetupDefinition>().Single();
            var energyGenerators = AspectDefinitions.OfType<EnergyGeneratorsDefinition>().Single();
            var domesticHotWater = AspectDefinitions.OfType<DomesticHotWaterDefinition>().Single();
            var unregulatedEnergyUse = AspectDefinitions.OfType<UnregulatedEnergyUseDefinition>().Single();
            var electricityGeneration = AspectDefinitions.OfType<ElectricityGenerationDefinition>().Single();

            // The rates and conversion factor tables are both built from the setup aspect, while
            // the other energy items table combines the four energy aspects.
            var energyRatesTableDefinition = new EnergyRatesTableDefinition(setup);
            TableDefinitions.Add(energyRatesTableDefinition);

            var conversionFactorsTableDefinition = new ConversionFactorsTableDefinition(setup);
            TableDefinitions.Add(conversionFactorsTableDefinition);

            var otherEnergyItemsTableDefinition = new OtherEnergyItemsTableDefinition(energyGenerators, domesticHotWater, unregulatedEnergyUse, electricityGeneration);
            TableDefinitions.Add(otherEnergyItemsTableDefinition);

            // The input summary cluster groups the three tables that were just added to
            // TableDefinitions.
            var inputClusterDefinition = new InputSummaryClusterDefinition(energyRatesTableDefinition, conversionFactorsTableDefinition, otherEnergyItemsTableDefinition);
            ClusterDefinitions.Add(inputClusterDefinition);
        }

        /// <summary>
        /// Adds the statistics cluster.
        /// </summary>
        private void AddStatisticsCluster()
        {
            // Single requires exactly one YearlyBuildingResultsDefinition among the results, which
            // holds because Init adds one before calling this method.
            var yearlyResultsDefinition = ResultDefinitions.OfType<YearlyBuildingResultsDefinition>().Single();
            _yearlyResultsTableDefinition = new YearlyResultsTableDefinition(yearlyResultsDefinition);
            TableDefinitions.Add(_yearlyResultsTableDefinition);

            var buildingResultsDefinition = ResultDefinitions.OfType<BuildingEnergyResultsDefinition>().Single();
            _buildingResultsTableDefinition = new BuildingResultsTableDefinition(buildingResultsDefinition);
            TableDefinitions.Add(_buildingResultsTableDefinition);

            // The statistics cluster combines the yearly and building result tables stored in the
            // fields above.
            var statisticsClusterDefinition = new StatisticsClusterDefinition(_yearlyResultsTableDefinition, _buildingResultsTableDefinition);
            ClusterDefinitions.Add(statisticsClusterDefinition);
        }

        /// <summary>
        /// Gets the calculation definition.
        /// </summary>
        /// <value>
        /// The calculation definition.
        /// </value>
        public override CalculationDefinitionBase CalculationDefinition => new BuildingSimulationCalculationDefinition(this);

        /// <summary>
        /// Gets the default report definition.
        /// </summary>
        /// <value>
        /// The default report definition.
        /// </value>
        public override ReportDefinitionBase DefaultReportDefinition => null;

        /// <summary>
        /// Are the calculated group result definitions resolved?
        /// </summary>
        /// <param name="calculated"></param>
        /// <returns></returns>
        public override bool CalculatedResolved(ICalculated calculated)
        {
            // The TypeId of this external definition identifies which host groups are building
            // groups.
            var buildingGroupDefinition = GetExternalDefinition<BuildingGroupDefinition>();

            switch (calculated)
            {
                case RoomBase room:
                {
                    // First throws if no building group contains the room. The lookup runs before
                    // the room's own Calculated flag is checked, so it also happens for rooms that
                    // are not calculated.
                    var buildingGroup = Host.Groups.First(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.GetDataContainers().Contains(room));
                    // A room is resolved only when it is calculated and its building group reports
                    // resolved for this module. For example, a calculated room in an unresolved
                    // group gives false, and an uncalculated room gives false without asking the
                    // group.
                    return room.Calculated ? buildingGroup.CalculatedResolved(this) : false;
                }
                // Only groups of the building group definition reach this case; other groups fall
                // through to the default.
                case GroupBase group when group.GroupDefinitionId == buildingGroupDefinition.TypeId:
                {
                    return group.Calculated;
                }
                default:
                    // Any other calculated item, including groups of other definitions, counts as
                    // unresolved.
                    return false;
            }
        }

        /// <summary>
        /// Settable from outside; nothing in this class reads it.
        /// </summary>
        public CalculationHostBase CalculationHost { get; set; }
    }
}
