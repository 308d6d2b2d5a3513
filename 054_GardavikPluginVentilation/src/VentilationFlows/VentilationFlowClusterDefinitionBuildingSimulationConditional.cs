/*
 * Arranges the conditional building-simulation flow-rates table and its flow visualization as one
 * cluster. Both arrive ready-made through the constructor and are wrapped in ClusterContent items
 * of a single row-ordered layer, which becomes the cluster's root item.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Icon(IconType = IconType.Table)]
    public class VentilationFlowClusterDefinitionBuildingSimulationConditional : ClusterDefinitionBase
    {
        public VentilationFlowClusterDefinitionBuildingSimulationConditional(VentilationFlowRatesTableDefinitionBuildingSimulationConditional flowRatesTableDefinition, VentilationFlowVisualizationDefinitionBuildingSimulationConditional flowVisualizationDefinition)
        {
            ClusterLayer layer1 = new(ClusterLayerOrdering.Row);

            // The order of the two Add calls sets their order in the row, with the table first.
            layer1.Items.Add(new ClusterContent(flowRatesTableDefinition));
            layer1.Items.Add(new ClusterContent(flowVisualizationDefinition));

            ClusterItem = layer1;
        }

        public override Guid TypeId
        {
            get { return new Guid("086AE8C9-2181-420B-95E0-BC733D1607E1"); }
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowClusterBuildingSimulationConditional; }
        }
    }
}
