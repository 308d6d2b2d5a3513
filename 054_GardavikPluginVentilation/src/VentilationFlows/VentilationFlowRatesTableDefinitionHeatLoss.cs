/*
 * Defines a hidden table of six heat-loss flow rates taken from room ventilation data: mechanical,
 * natural and exchange supply, then the same three for exhaust. The constructor fetches the room
 * ventilation aspect definition from the module, adds one column per property and adopts that
 * definition's coupling specification as the table's own.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostVentilationModule;
using Gardavik.Plugin.Ventilation.VentilationFlows.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationFlows
{
    [Visible(false)]
    [TableLayout(Suppress3DVisualization = true)]
    public class VentilationFlowRatesTableDefinitionHeatLoss : TableDefinitionBase
    {
        private readonly VentilationFlowsModule _module;
        public override Guid TypeId { get; } = new Guid("B0F56235-83E3-42C9-A473-CA46A66A9FEC");

        public VentilationFlowRatesTableDefinitionHeatLoss(VentilationFlowsModule module)
        {
            _module = module;

            // Columns are built during construction, so _module must be assigned first. The
            // returned coupling then backs the get-only CouplingSpecification.
            CouplingSpecification = AddRoomVentilationDataColumns();
        }

        public override string Caption => PublicResources.VentilationFlowsTableHeatLoss;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomVentilationDataColumns()
        {
            var aspectDefinition = _module.GetExternalDefinition<RoomVentilationAspectDefinitionBase>();
            var dataType = aspectDefinition.DataType;

            // Properties are found by name string. A misspelled or renamed property makes
            // GetProperty return null, which is passed to TableColumn without a check. The third
            // argument is the column position, 0 to 5.
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty("SupplyFlowRateMechanicalHeatLoss"), 0));
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty("SupplyFlowRateNaturalHeatLoss"), 1));
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty("SupplyFlowRateExchangeHeatLoss"), 2));
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty("ExhaustFlowRateMechanicalHeatLoss"), 3));
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty("ExhaustFlowRateNaturalHeatLoss"), 4));
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty("ExhaustFlowRateExchangeHeatLoss"), 5));

            return aspectDefinition.CouplingSpecification;
        }
    }
}
