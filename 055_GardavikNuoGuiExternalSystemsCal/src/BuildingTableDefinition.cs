/*
 * Defines a hidden table that shows the building-level cooling need results as seven columns, in
 * the order month, hour of day, sensible, latent and total maximum need, then need per square
 * meter and per cubic meter. Both the coupling specification and the column properties come from
 * the building results definition passed in.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    [Icon(IconType = IconType.ChartStackedBar)]
    [Visible(false)]
    public class BuildingTableDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("E05D09EA-B556-4D7A-8BCE-8C18F76CBDB9");

        public BuildingTableDefinition(CoolingNeedBuildingResultsDefinition buildingResultsDefinition)
        {
            // A null definition is rejected up front, because both the coupling specification and
            // every column depend on it.
            if (buildingResultsDefinition == null) throw new ArgumentNullException(nameof(buildingResultsDefinition));

            CouplingSpecification = buildingResultsDefinition.CouplingSpecification;

            // Each column is found by property name on the definition's data type, and
            // Type.GetProperty returns null for an unknown name, so renaming a property there also
            // means changing the matching string here; the last argument is the column position.
            var dataType = buildingResultsDefinition.DataType;
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("Month"), 0));
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("HourOfDay"), 1));
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("MaxSensibleCoolingNeed"), 2));
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("MaxLatentCoolingNeed"), 3));
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("MaxCoolingNeed"), 4));
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("MaxCoolingNeedPerSquareMeter"), 5));
            Columns.Add(new TableColumn(buildingResultsDefinition, dataType.GetProperty("MaxCoolingNeedPerCubicMeter"), 6));
        }

        public override string Caption => Resources.CoolingNeedCalculation_BuildingResults;

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
