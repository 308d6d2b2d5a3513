using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Visible(false)]
    public class VentilationFlowVisualizationDefinitionBuildingSimulationNight : FlowVisualizationDefinitionBase
    {
        private readonly VentilationFlowsModule _module;

        /// <summary>
        /// The same Guid value is assigned to every instance when it is created.
        /// </summary>
        public override Guid TypeId { get; } = new("82BC0CE4-DE02-4FB2-8615-22A61466D425");

        public VentilationFlowVisualizationDefinitionBuildingSimulationNight(VentilationFlowsModule module)
        {
            // The module must be stored before the two helpers run, since both fetch their aspect
            // definition through it.
            _module = module;
            AddRoomVentilationItems();
            AddBuildingPartVentilationItems();
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowsVisualizationBuildingSimulationNight; }
        }

        /// <summary>
        /// For rooms, mechanical supply and exhaust come straight from the night properties, while
        /// natural supply and exhaust use the ForFlowVisualization variants.
        /// </summary>
        private void AddRoomVentilationItems()
        {
            var roomVentilation = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();

            var dataType = roomVentilation.DataType;

            // Type.GetProperty returns null if the name does not exactly match a public property,
            // so renaming a property on the data type means changing the string here too.
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("SupplyFlowRateMechanicalNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("ExhaustFlowRateMechanicalNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(roomVentilation, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationNightBuildingSimulation")));
        }

        private void AddBuildingPartVentilationItems()
        {
            var buildingPartVentilation = _module.GetExternalDefinition<BuildingPartVentilationAspectDefinitionBase>();

            var dataType = buildingPartVentilation.DataType;

            // Building parts add five items: natural supply and exhaust in ForFlowVisualization
            // form, then plain supply, exhaust and exchange night rates.
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("SupplyFlowRateNaturalForFlowVisualizationNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("ExhaustFlowRateNaturalForFlowVisualizationNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("SupplyFlowRateNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("ExhaustFlowRateNightBuildingSimulation")));
            Items.Add(new FlowVisualizationItem(buildingPartVentilation, dataType.GetProperty("ExchangeFlowRateNightBuildingSimulation")));
        }
    }
}
