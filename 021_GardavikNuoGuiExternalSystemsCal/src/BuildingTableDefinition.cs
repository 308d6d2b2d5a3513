/*
 * Defines a hidden table with six columns that show a building's heat-loss results. The
 * constructor asks the module for the HeatLossBuildingResultsDefinition. It adds one TableColumn
 * for each IHeatLossResults property, in a fixed order, and keeps that definition's coupling
 * specification as the table's own. The module field must be set before the columns are built,
 * because AddBuildingResultsColumns reads it.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [Icon()]
    public class BuildingTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("5D0BEF6F-A6C3-4ABF-9C4A-BA9B69FFA81A");

        public BuildingTableDefinition(ModuleBase module)
        {
            _module = module;

            // The coupling specification is taken from the same result definition the columns
            // point to, and is fixed once the constructor finishes.
            CouplingSpecification = AddBuildingResultsColumns();
        }

        public override string Caption => Resources.HeatLossCalculation_BuildingResults;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddBuildingResultsColumns()
        {
            var resultDefinition = _module.GetOrCreateResultDefinition<HeatLossBuildingResultsDefinition>();
            var type = typeof(IHeatLossResults);

            // Columns are indexed 0 to 5 in the order listed. Properties are looked up on the
            // interface type with nameof, so renaming one of these interface members changes the
            // looked-up name along with it.
            Columns.Add(new TableColumn((DataDefinitionBase)resultDefinition, type.GetProperty(nameof(IHeatLossResults.HeatLossTransmission)), 0));
            Columns.Add(new TableColumn((DataDefinitionBase)resultDefinition, type.GetProperty(nameof(IHeatLossResults.HeatLossVentilation)), 1));
            Columns.Add(new TableColumn((DataDefinitionBase)resultDefinition, type.GetProperty(nameof(IHeatLossResults.ReheatFactor)), 2));
            Columns.Add(new TableColumn((DataDefinitionBase)resultDefinition, type.GetProperty(nameof(IHeatLossResults.HeatLossTotal)), 3));
            Columns.Add(new TableColumn((DataDefinitionBase)resultDefinition, type.GetProperty(nameof(IHeatLossResults.HeatLossPerSquareMeter)), 4));
            Columns.Add(new TableColumn((DataDefinitionBase)resultDefinition, type.GetProperty(nameof(IHeatLossResults.HeatLossPerCubicMeter)), 5));

            // The cast matches the one used for the columns, so the table couples to the exact
            // definition object its columns read from.
            return ((DataDefinitionBase)resultDefinition).CouplingSpecification;
        }

    }
}
