using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Visible(false)]
    public class VentilationFlowVisualizationDefinitionBuildingSimulationConditional : FlowVisualizationDefinitionBase
    {
        private readonly VentilationFlowsModule _module;

        /// <summary>
        /// Initialized once per instance, always with the same Guid value.
        /// </summary>
        public override Guid TypeId { get; } = new("0FE75CE8-63EF-48B3-8B83-C03834C7408C");

        public VentilationFlowVisualizationDefinitionBuildingSimulationConditional(VentilationFlowsModule module)
        {
            _module = module;
            // Both helpers read _module, so it is assigned before either runs; their call order
            // decides the order of Items.
            AddRoomVentilationItems();
            AddBuildingPartVentilationItems();
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowsVisualizationBuildingSimulationConditional; }
        }

        private void AddRoomVentilationItems()
        {
            var roomVentilation = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();

            var dataType = roomVentilation.DataType;

            // Room items use the mechanical rates directly but the ForFlowVisualization variants
            // for natural flows. GetProperty returns null if a name does not exactly match a
            // public property.
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("SupplyFlowRateMechanicalConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("ExhaustFlowRateMechanicalConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation")));
        }

        private void AddBuildingPartVentilationItems()
        {
            var buildingPartVentilation = _module.GetExternalDefinition<BuildingPartVentilationAspectDefinitionBase>();

            var dataType = buildingPartVentilation.DataType;

            // Building parts contribute natural supply and exhaust in their ForFlowVisualization
            // form, plus plain supply, exhaust and exchange rates.
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("SupplyFlowRateConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("ExhaustFlowRateConditionalBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("ExchangeFlowRateConditionalBuildingSimulation")));
        }
    }
}
