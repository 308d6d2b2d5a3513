/*
 * Describes a hidden totals cluster laid out in one column: the room temperature statistics table,
 * then the energy statistics cluster. roomsFunc is given to both parts, while ahusFunc goes only
 * to the energy cluster.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class TotalsClusterDefinition : ClusterDefinitionBase
    {
        public TotalsClusterDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc,
            Func<DataContainerContext, IEnumerable<GroupBase>> ahusFunc)
        {
            var cluster = new ClusterLayer(ClusterLayerOrdering.Column);
            // ClusterItem is assigned before items are added, because the same layer object is
            // filled afterwards.
            ClusterItem = cluster;

            // Room table definition
            var roomTableDefinition = module.GetOrCreateTableDefinition<TotalsTemperatureStatisticsTableDefinition>(
                () => new TotalsTemperatureStatisticsTableDefinition(module, roomsFunc));
            // The temperature table is requested through GetOrCreateTableDefinition with a factory
            // that builds it from module and roomsFunc.
            cluster.Items.Add(new ClusterContent(roomTableDefinition));

            // Room and Ahu energy table definitions
            var energyDefinition = new TotalsEnergyStatisticsClusterDefinition(module, roomsFunc, ahusFunc);
            // Unlike the table above, the energy cluster is created directly with new each time.
            cluster.Items.Add(new ClusterContent(energyDefinition));
        }

        public override Guid TypeId => new Guid("12146ED7-E156-438C-8B2A-B064BA6D062E");

        public override string Caption => Properties.Resources.TotalsCaption;
    }
}
