/*
 * Defines a hidden flow visualization for the building simulation day case, fed from two aspect
 * definitions that the module supplies. The constructor adds four room-level items (mechanical and
 * natural supply and exhaust), then five building-part items (natural supply and exhaust, then
 * total supply, exhaust and exchange), so Items holds nine entries in that order. Each item pairs
 * an aspect definition with a property looked up by name on that definition's data type.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Visible(false)]
    public class VentilationFlowVisualizationDefinitionBuildingSimulationDay : FlowVisualizationDefinitionBase
    {
        private readonly VentilationFlowsModule _module;
        public override Guid TypeId { get; } = new Guid("D9A943F1-31F9-4D82-9711-A67171B82B9F");

        public VentilationFlowVisualizationDefinitionBuildingSimulationDay(VentilationFlowsModule module)
        {
            _module = module;

            // Both helpers read _module, so it is assigned first. Room items come before
            // building-part items in Items.
            AddRoomVentilationItems();
            AddBuildingPartVentilationItems();
        }

        public override string Caption => PublicResources.VentilationFlowsVisualizationBuildingSimulationDay;

        private void AddRoomVentilationItems()
        {
            // This type is one that VentilationFlowsModule lists in
            // RequiredExternalDefinitionTypes.
            var aspectDefinition = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();
            var dataType = aspectDefinition.DataType;

            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateMechanicalDayBuildingSimulation")));
            // Natural flows use the ForFlowVisualization variants of the properties, while
            // mechanical flows use the plain day values.
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationDayBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateMechanicalDayBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationDayBuildingSimulation")));
        }

        private void AddBuildingPartVentilationItems()
        {
            var aspectDefinition = _module.GetExternalDefinition<BuildingPartVentilationAspectDefinitionBase>();
            var dataType = aspectDefinition.DataType;

            // These names repeat the room item names but are resolved on the building-part data
            // type, so each name must exist on both types.
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationDayBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationDayBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateDayBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateDayBuildingSimulation")));
            // The heat-loss visualization has no item matching this exchange flow.
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExchangeFlowRateDayBuildingSimulation")));
        }
    }
}
