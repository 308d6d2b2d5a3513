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
    public class VentilationFlowRatesTableDefinitionBuildingSimulationConditional : TableDefinitionBase
    {
        private readonly VentilationFlowsModule _module;

        public VentilationFlowRatesTableDefinitionBuildingSimulationConditional(VentilationFlowsModule module)
        {
            _module = module;
            // _module must already be set here because the helper reads it; the get-only
            // CouplingSpecification can be assigned only in the constructor.
            CouplingSpecification = AddRoomVentilationDataColumns();
        }

        public override string Caption
        {
            get { return PublicResources.VentilationFlowsTableBuildingSimulationConditional; }
        }

        public override Guid TypeId
        {
            get { return new Guid("AE8338DA-8B71-43BC-9873-E9B48D1E6942"); }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds the columns as a side effect and returns the room aspect's coupling specification,
        /// so the table couples the same way as the aspect its columns read from.
        /// </summary>
        private CouplingSpecification AddRoomVentilationDataColumns()
        {
            var roomVentilation = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();

            var dataType = roomVentilation.DataType;

            // Type.GetProperty matches the exact public property name and returns null when there
            // is none, so these strings must track the property names on the aspect's data type;
            // the third argument runs 0 to 6 in Add order.
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateMechanicalConditionalBuildingSimulation"), 0));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateNaturalConditionalBuildingSimulation"), 1));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("SupplyFlowRateExchangeConditionalBuildingSimulation"), 2));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateMechanicalConditionalBuildingSimulation"), 3));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateNaturalConditionalBuildingSimulation"), 4));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExhaustFlowRateExchangeConditionalBuildingSimulation"), 5));
            Columns.Add(new TableColumn(roomVentilation, dataType.GetProperty("ExchangeFlowRateConditionalBuildingSimulation"), 6));

            return roomVentilation.CouplingSpecification;
        }
    }
}
