/*
 * Defines a hidden flow visualization for the heat-loss case, with room items first and
 * building-part items second. It adds four items of each kind, eight in total. Each item pairs an
 * aspect definition from the module with a property looked up by name on that definition's data
 * type. Unlike the building simulation day version, it includes no exchange flow item.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Visible(false)]
    public class VentilationFlowVisualizationDefinitionHeatLoss : FlowVisualizationDefinitionBase
    {
        private readonly VentilationFlowsModule _module;
        public override Guid TypeId { get; } = new Guid("7EF2FFB9-EF56-4F6A-BBE5-F26E27EC2F4D");

        public VentilationFlowVisualizationDefinitionHeatLoss(VentilationFlowsModule module)
        {
            _module = module;

            // Both calls depend on _module already being set, and their order fixes the sequence
            // of Items.
            AddRoomVentilationItems();
            AddBuildingPartVentilationItems();
        }

        public override string Caption => PublicResources.VentilationFlowsVisualizationHeatLoss;

        private void AddRoomVentilationItems()
        {
            var aspectDefinition = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();
            var dataType = aspectDefinition.DataType;

            // A property name missing from the data type makes GetProperty return null, which is
            // passed to FlowVisualizationItem without a check.
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateMechanicalHeatLoss")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationHeatLoss")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateMechanicalHeatLoss")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationHeatLoss")));
        }

        private void AddBuildingPartVentilationItems()
        {
            var aspectDefinition = _module.GetExternalDefinition<BuildingPartVentilationAspectDefinitionBase>();
            var dataType = aspectDefinition.DataType;

            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationHeatLoss")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationHeatLoss")));
            // Building-part totals use SupplyFlowRateHeatLoss and ExhaustFlowRateHeatLoss rather
            // than the mechanical and natural split used for rooms.
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("SupplyFlowRateHeatLoss")));
            Items.Add(new FlowVisualizationItem(aspectDefinition, dataType.GetProperty("ExhaustFlowRateHeatLoss")));
        }
    }
}
