/*
 * Groups the energy rates, conversion factors and other energy items tables into one cluster by
 * placing all three in a single row-ordered layer. The layer is built in the constructor and set
 * as the cluster's content.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.None)]
    public class InputSummaryClusterDefinition : ClusterDefinitionBase
    {
        public InputSummaryClusterDefinition(EnergyRatesTableDefinition energyRatesTableDefinition,
            ConversionFactorsTableDefinition conversionFactorsTableDefinition, OtherEnergyItemsTableDefinition otherEnergyItemsTableDefinition)
        {
            var layer = new ClusterLayer(ClusterLayerOrdering.Row);
            // Each of the three items gets 0.33, or 0.99 in total, in the order rates, conversion
            // factors, other items. Changing the order here changes their order in the layer.
            layer.Items.Add(new ClusterContent(0.33, energyRatesTableDefinition));
            layer.Items.Add(new ClusterContent(0.33, conversionFactorsTableDefinition));
            layer.Items.Add(new ClusterContent(0.33, otherEnergyItemsTableDefinition));

            // Assigned only after all three items are added to the layer.
            ClusterItem = layer;
        }


        public override Guid TypeId
        {
            get { return new Guid("87742042-9DE4-4D89-BA2F-1059869B3032"); }
        }

        public override string Caption
        {
            get { return Properties.Resources.InputSummaryClusterCaption; }
        }
    }
}
