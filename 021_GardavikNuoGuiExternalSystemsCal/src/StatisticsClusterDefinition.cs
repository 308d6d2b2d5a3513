/*
 * Defines a table cluster that places the building table and the room table in one layer ordered
 * as a row. The building table gets a 0.2 share and the room table 0.8.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.Table)]
    public class StatisticsClusterDefinition : ClusterDefinitionBase
    {
        public StatisticsClusterDefinition(
            BuildingTableDefinition buildingTableDefinition,
            RoomTableDefinition roomTableDefinition)
        {
            var layer = new ClusterLayer(ClusterLayerOrdering.Row);
            layer.Items.Add(new ClusterContent(0.2d, buildingTableDefinition));
            layer.Items.Add(new ClusterContent(0.8d, roomTableDefinition));
            ClusterItem = layer;
        }

        /// <summary>
        /// A new Guid is built on each read, but always from the same fixed text, so the type
        /// identity never changes.
        /// </summary>
        public override Guid TypeId => new Guid("F5C8ECA4-5AE3-414B-BE92-6C87354C6703");

        public override string Caption => Resources.HeatLossCalculation_Statistics;
    }
}
