using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Icon(IconType = IconType.Table)]
    public class VentilationFlowClusterDefinitionBuildingSimulationDay : ClusterDefinitionBase
    {
        public VentilationFlowClusterDefinitionBuildingSimulationDay(VentilationFlowRatesTableDefinitionBuildingSimulationDay flowRatesTableDefinition, VentilationFlowVisualizationDefinitionBuildingSimulationDay flowVisualizationDefinition)
        {
            ClusterLayer layer1 = new(ClusterLayerOrdering.Row);

            layer1.Items.Add(new ClusterContent(flowRatesTableDefinition));
            layer1.Items.Add(new ClusterContent(flowVisualizationDefinition));

            ClusterItem = layer1;
        }

        public override Guid TypeId
        {
            // A new Guid is built on every read, but always with the same value.
            get { return new Guid("486404EF-208F-45FF-8B4A-FE88538050B7"); }
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowClusterBuildingSimulationDay; }
        }
    }
}
