/*
 * Describes a hidden cluster that stacks three energy statistics tables in one column: rooms, then
 * AHUs, then the whole building. Each table is requested from the module through
 * GetOrCreateTableDefinition, with a factory to build it. The room table is given roomsFunc and
 * the AHU table ahusFunc. The building table gets only the module and no row function.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class TotalsEnergyStatisticsClusterDefinition : ClusterDefinitionBase
    {
        public TotalsEnergyStatisticsClusterDefinition(ModuleBase module,
            Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc,
            Func<DataContainerContext, IEnumerable<GroupBase>> ahusFunc)
        {
            var cluster = new ClusterLayer(ClusterLayerOrdering.Column);
            ClusterItem = cluster;

            // Room table definition
            var roomTableDefinition = module.GetOrCreateTableDefinition<TotalEnergyStatisticsRoomTableDefinition>(
                () => new TotalEnergyStatisticsRoomTableDefinition(module, roomsFunc));
            // The room table is first in the column, because items appear in the order they are
            // added.
            cluster.Items.Add(new ClusterContent(roomTableDefinition));

            // Ahu table definition
            var ahuTableDefinition =
                module.GetOrCreateTableDefinition<TotalEnergyStatisticsAhuTableDefinition>(
                    () => new TotalEnergyStatisticsAhuTableDefinition(module, ahusFunc));
            // ahusFunc is used only by this table; the room and building tables never see it.
            cluster.Items.Add(new ClusterContent(ahuTableDefinition));

            // Building table definition
            var buildingTableDefinition =
                module.GetOrCreateTableDefinition<TotalEnergyStatisticsBuildingTableDefinition>(() =>
                    new TotalEnergyStatisticsBuildingTableDefinition(module));
            // The building table is last, and its factory passes only the module.
            cluster.Items.Add(new ClusterContent(buildingTableDefinition));
        }

        public override Guid TypeId => new Guid("7432E1A8-FCEA-43EA-AE95-9A95450B4263");

        public override string Caption => Properties.Resources.EnergyStatisticsCaption;
    }
}
