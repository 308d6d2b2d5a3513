/*
 * Combines the building and room tables into one statistics cluster: a single layer with column
 * ordering, holding the building table with weight 0.2 and then the room table with weight 0.8.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    [Icon(IconType = IconType.Table)]
    public class StatisticsClusterDefinition : ClusterDefinitionBase
    {
        public StatisticsClusterDefinition(
            BuildingTableDefinition buildingTableDefinition,
            RoomTableDefinition roomTableDefinition)
        {
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            clusterLayer.Items.Add(new ClusterContent(0.2, buildingTableDefinition));
            clusterLayer.Items.Add(new ClusterContent(0.8, roomTableDefinition));
            ClusterItem = clusterLayer;
        }

        public override Guid TypeId => new Guid("767004A1-DAC9-4AD5-A734-D1FCB287A38A");

        public override string Caption => Properties.Resources.CoolingNeedCalculation_Statistics;
    }
}
