/*
 * Builds a hidden repeat cluster, coupled at room level, that repeats a column of room sections
 * for each container from the supplied function. For each container it offers a
 * RoomHeaderTextDefinition as heading, and that heading reads the current room from the context.
 * As an ISettingsProvider it exposes the module's RoomRepeatClusterSettingsDefinition but provides
 * no separate settings render definition.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true, InsertContainerPageBreak = true, SuppressFirstContainerPageBreak = true)]
    public class RoomRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
    {
        /// <summary>
        /// One header instance is created in the constructor and returned for every container,
        /// which works because it keeps no per-room state.
        /// </summary>
        private readonly RoomHeaderTextDefinition _roomHeaderTextDefinition;
        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;

        public RoomRepeatClusterDefinition([NotNull] ModuleBase module,
            System.Func<DataContainerContext, System.Collections.Generic.IEnumerable<DataContainerBase>> roomsFunc)
            : base(roomsFunc)
        {
            // The module is needed for every child definition and for the settings definition, so
            // a null module is rejected before any of them is created.
            if (module == null)
            {
                throw new System.ArgumentNullException(nameof(module));
            }

            // The coupling is built from CouplingLevel.Room directly, not from a group definition
            // as in the Ahu repeat cluster.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            _roomHeaderTextDefinition = new RoomHeaderTextDefinition();

            // The value-list table goes through GetOrCreateTableDefinition with a factory lambda,
            // which leaves construction of RoomValueListDefinition to the module. The other
            // children are created anew on each constructor call.
            var roomValueListDefinition = module.GetOrCreateTableDefinition(() => new RoomValueListDefinition(module));
            var roomTemperatureStatisticsDefinition = new RoomTemperatureStatisticsTextDefinition(module);
            var roomEnergyStatisticsTextDefinition = new RoomEnergyStatisticsTextDefinition(module);
            var loadDurationCurveRoomImageDefinition = new LoadDurationCurveRoomImageDefinition(module, 1, 2);
            var roomComfortClusterDefinition = new RoomComfortClusterDefinition(module);
            var frequencyDistributionChartImageDefinition = new FrequencyDistributionChartImageDefinition(module, 1, 2);
            var productivityChartRoomImageDefinition = new ProductivityChartRoomImageDefinition(module, 1, 2);
            var dailyGraphRoomImageDefinition = new DailyGraphRoomImageDefinition(module, 1, 2);
            var buildingPartClusterDefinition = new BuildingPartClusterDefinition(module);

            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            // ClusterItem is set before the children are added, and the Add calls then fill this
            // layer's Items in column order.
            ClusterItem = clusterLayer;
            clusterLayer.Items.Add(new ClusterContent(roomValueListDefinition));
            clusterLayer.Items.Add(new ClusterContent(roomTemperatureStatisticsDefinition));
            clusterLayer.Items.Add(new ClusterContent(roomEnergyStatisticsTextDefinition));
            clusterLayer.Items.Add(new ClusterContent(loadDurationCurveRoomImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(roomComfortClusterDefinition));
            clusterLayer.Items.Add(new ClusterContent(frequencyDistributionChartImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(productivityChartRoomImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(dailyGraphRoomImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(buildingPartClusterDefinition));

            // The settings definition is fetched last and kept for the SettingsDefinition
            // property.
            _settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
        }

        public override System.Guid TypeId => new System.Guid("971797CE-CB2D-4840-91E3-F918799523FD");

        public override string Caption => PublicResources.Report_RoomRepeatCluster;

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            // Unlike the Ahu repeat cluster, this returns true with the shared header, so each
            // room container can be headed by its room's name.
            definition = _roomHeaderTextDefinition;
            return true;
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            // Returning false with null signals that no separate definition exists for rendering
            // the settings.
            settingsRenderDefinition = null;
            return false;
        }
    }
}
