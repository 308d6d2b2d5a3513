using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Visible(false)]
    [TableLayout(Suppress3DVisualization = true)]
    public class VentilationFlowRatesTableDefinitionBuildingSimulationNight : TableDefinitionBase
    {
        private readonly VentilationFlowsModule _module;

        public VentilationFlowRatesTableDefinitionBuildingSimulationNight(VentilationFlowsModule module)
        {
            _module = module;
            // The helper depends on _module, so the field is assigned before the call; the
            // returned coupling specification fills the get-only property, which only a
            // constructor may set.
            CouplingSpecification = AddRoomVentilationDataColumns();
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowsTableBuildingSimulationNight; }
        }

        public override Guid TypeId
        {
            get { return new Guid("C485096B-2586-4EAD-876B-4E91C03B7683"); }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Gets its result from the room aspect itself: the columns it adds read that aspect's
        /// data, and its coupling specification is passed back unchanged.
        /// </summary>
        private CouplingSpecification AddRoomVentilationDataColumns()
        {
            var roomVentilation = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();

            var dataType = roomVentilation.DataType;

            // GetProperty needs an exact public property name and returns null otherwise. The
            // third argument numbers the columns 0 to 6 in the same order as the calls:
            // mechanical, natural and exchange supply, the same three for exhaust, then exchange.
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateMechanicalNightBuildingSimulation"), 0));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateNaturalNightBuildingSimulation"), 1));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateExchangeNightBuildingSimulation"), 2));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateMechanicalNightBuildingSimulation"), 3));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateNaturalNightBuildingSimulation"), 4));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateExchangeNightBuildingSimulation"), 5));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExchangeFlowRateNightBuildingSimulation"), 6));

            return roomVentilation.CouplingSpecification;
        }
    }
}
