/*
 * Groups the building-complex, building and room result tables side by side in one row-ordered
 * layer, weighting them 0.2, 0.3 and 0.5. The weights add up to 1.0, so the room table gets half.
 * No Visible(false) attribute is applied here, unlike the hidden tables it contains.
 */
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using System;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    public class StatisticsClusterDefinition2023 : ClusterDefinitionBase
    {
        public StatisticsClusterDefinition2023(
            BuildingComplexTableDefinition buildingComplexTableDefinition, 
            BuildingTableDefinition2023 buildingTableDefinition, 
            RoomTableDefinition2023 roomTableDefinition)
        {
            const double buildingComplexWeight = 0.2;
            const double buildingWeight = 0.3;
            const double roomWeight = 0.5;

            // Row ordering places the three items in the sequence they are added: complex,
            // building, room.
            var layer = new ClusterLayer(ClusterLayerOrdering.Row);
            layer.Items.Add(new ClusterContent(buildingComplexWeight, buildingComplexTableDefinition));
            layer.Items.Add(new ClusterContent(buildingWeight, buildingTableDefinition));
            layer.Items.Add(new ClusterContent(roomWeight, roomTableDefinition));

            ClusterItem = layer;
        }

        public override Guid TypeId => new Guid("BF366752-429E-4410-9A93-0BAE0B3D3712");

        public override string Caption => Resources.HeatLossCalculation_Statistics;
    }
}
