using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Guid("C42DF96D-3206-46B9-AE32-8B5BD2FCBF5A")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "VentilationFlowsModuleBuildingSimulation")]
    public class VentilationFlowsModuleBuildingSimulation : VentilationFlowsModule
    {
        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            // Comes first, because the definitions built below fetch external definitions through
            // this module in their constructors.
            base.Init(externalDefinitions);

            // Scenarios register in this order, so each collection lists day, then night, then
            // conditional entries.
            AddDefinitionsForDayOperation();
            AddDefinitionsForNightOperation();
            AddDefinitionsForNightConditionalOperation();
        }

        private void AddDefinitionsForDayOperation()
        {
            var flowRatesTableDefinition = new VentilationFlowRatesTableDefinitionBuildingSimulationDay(this);
            TableDefinitions.Add(flowRatesTableDefinition);

            var flowVisualizationDefinition = new VentilationFlowVisualizationDefinitionBuildingSimulationDay(this);
            FlowVisualizationDefinitions.Add(flowVisualizationDefinition);

            // The cluster takes the very instances just added to TableDefinitions and
            // FlowVisualizationDefinitions rather than new ones.
            ClusterDefinitions.Add(new VentilationFlowClusterDefinitionBuildingSimulationDay(flowRatesTableDefinition, flowVisualizationDefinition));
        }

        private void AddDefinitionsForNightOperation()
        {
            var flowRatesTableDefinition = new VentilationFlowRatesTableDefinitionBuildingSimulationNight(this);
            TableDefinitions.Add(flowRatesTableDefinition);

            var flowVisualizationDefinition = new VentilationFlowVisualizationDefinitionBuildingSimulationNight(this);
            FlowVisualizationDefinitions.Add(flowVisualizationDefinition);

            // Same pattern for night: table, then visualization, then a cluster referring to both.
            ClusterDefinitions.Add(new VentilationFlowClusterDefinitionBuildingSimulationNight(flowRatesTableDefinition, flowVisualizationDefinition));
        }

        private void AddDefinitionsForNightConditionalOperation()
        {
            var flowRatesTableDefinition = new VentilationFlowRatesTableDefinitionBuildingSimulationConditional(this);
            TableDefinitions.Add(flowRatesTableDefinition);

            var flowVisualizationDefinition = new VentilationFlowVisualizationDefinitionBuildingSimulationConditional(this);
            FlowVisualizationDefinitions.Add(flowVisualizationDefinition);

            ClusterDefinitions.Add(new VentilationFlowClusterDefinitionBuildingSimulationConditional(flowRatesTableDefinition, flowVisualizationDefinition));
        }
    }
}
