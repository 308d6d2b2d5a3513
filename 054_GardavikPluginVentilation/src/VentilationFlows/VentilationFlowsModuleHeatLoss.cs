using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;
using System.Collections.ObjectModel;
using System;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Guid("860bdb6d-c483-43b8-be4d-8756b36053fa")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "VentilationFlowsModuleHeatLoss")]
    public class VentilationFlowsModuleHeatLoss : VentilationFlowsModule
    {
        public override void Init(
            ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            // Runs before the definitions are created, since they are handed this module and look
            // up external definitions through it.
            base.Init(externalDefinitions);

            var flowRatesTableDefinitionHeatLoss = new VentilationFlowRatesTableDefinitionHeatLoss(this);
            TableDefinitions.Add(flowRatesTableDefinitionHeatLoss);

            var flowVisualizationDefinitionHeatLoss = new VentilationFlowVisualizationDefinitionHeatLoss(this);
            FlowVisualizationDefinitions.Add(flowVisualizationDefinitionHeatLoss);

            ClusterDefinitions.Add(new VentilationFlowClusterDefinitionHeatLoss(flowRatesTableDefinitionHeatLoss, flowVisualizationDefinitionHeatLoss));
        }
    }
}
