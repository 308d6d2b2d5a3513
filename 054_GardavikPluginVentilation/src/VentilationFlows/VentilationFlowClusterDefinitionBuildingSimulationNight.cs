using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Icon(IconType = IconType.Table)]
    public class VentilationFlowClusterDefinitionBuildingSimulationNight : ClusterDefinitionBase
    {
        public VentilationFlowClusterDefinitionBuildingSimulationNight(VentilationFlowRatesTableDefinitionBuildingSimulationNight flowRatesTableDefinition, VentilationFlowVisualizationDefinitionBuildingSimulationNight flowVisualizationDefinition)
        {
            // One layer with row ordering holds both items; the table is added before the
            // visualization, so it comes first in the row.
            ClusterLayer layer1 = new(ClusterLayerOrdering.Row);

            layer1.Items.Add(new ClusterContent(flowRatesTableDefinition));
            layer1.Items.Add(new ClusterContent(flowVisualizationDefinition));

            ClusterItem = layer1;
        }

        public override Guid TypeId
        {
            get { return new Guid("5CDF55C4-03FB-4462-9C1C-7CC02B735D1B"); }
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowClusterBuildingSimulationNight; }
        }
    }
}
