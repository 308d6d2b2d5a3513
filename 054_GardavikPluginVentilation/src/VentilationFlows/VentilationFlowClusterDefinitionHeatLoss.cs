using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Icon(IconType = IconType.Table)]
    public class VentilationFlowClusterDefinitionHeatLoss : ClusterDefinitionBase
    {
        public VentilationFlowClusterDefinitionHeatLoss(VentilationFlowRatesTableDefinitionHeatLoss flowRatesTableDefinitionHeatLoss, VentilationFlowVisualizationDefinitionHeatLoss flowVisualizationDefinitionHeatLoss)
        {
            ClusterLayer layer1 = new(ClusterLayerOrdering.Row);

            layer1.Items.Add(new ClusterContent(flowRatesTableDefinitionHeatLoss));
            layer1.Items.Add(new ClusterContent(flowVisualizationDefinitionHeatLoss));

            ClusterItem = layer1;
        }

        public override Guid TypeId
        {
            // A new Guid is built on each read, yet always with the same value, so every instance
            // reports one identity for this cluster type.
            get { return new Guid("8CB82C3F-E860-4E46-966B-EF43236BA29B"); }
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowClusterHeatLoss; }
        }
    }
}
