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
    public class VentilationFlowRatesTableDefinitionBuildingSimulationDay : TableDefinitionBase
    {
        private readonly VentilationFlowsModule _module;

        public VentilationFlowRatesTableDefinitionBuildingSimulationDay(VentilationFlowsModule module)
        {
            _module = module;
            // _module is stored first because AddRoomVentilationDataColumns reads it;
            // CouplingSpecification, being get-only, can be set only here.
            CouplingSpecification = AddRoomVentilationDataColumns();
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowsTableBuildingSimulationDay; }
        }

        public override Guid TypeId
        {
            get { return new Guid("2EFFCEA6-5BEB-4266-A9F8-6C95BF9E37C4"); }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Called only from the constructor; it fills Columns and hands back the room aspect's
        /// coupling specification as the result.
        /// </summary>
        private CouplingSpecification AddRoomVentilationDataColumns()
        {
            var roomVentilation = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();

            var dataType = roomVentilation.DataType;

            // Each name is resolved with Type.GetProperty, which yields null when no public
            // property has that exact name. Positions 0 to 6 follow the Add order: three supply
            // columns, three exhaust columns, then the exchange flow rate.
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateMechanicalDayBuildingSimulation"), 0));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateNaturalDayBuildingSimulation"), 1));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateExchangeDayBuildingSimulation"), 2));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateMechanicalDayBuildingSimulation"), 3));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateNaturalDayBuildingSimulation"), 4));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateExchangeDayBuildingSimulation"), 5));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExchangeFlowRateDayBuildingSimulation"), 6));

            return roomVentilation.CouplingSpecification;
        }
    }
}
