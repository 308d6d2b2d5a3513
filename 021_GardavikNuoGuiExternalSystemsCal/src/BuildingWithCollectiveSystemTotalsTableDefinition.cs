/*
 * Defines the totals table for collective systems. Its rows are building complexes, and its
 * columns come from BuildingComplexRequiredPowerData. The layout hides the caption, container
 * columns and column headers and styles rows as totals. The constructor stores the module and then
 * builds the columns. The column-building method asks the module for the result definition, adds
 * eleven columns and returns that definition's CouplingSpecification.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, SuppressContainerColumns = true, SuppressColumnHeaders = true, RowStyle = "Table Totals")]
    public class BuildingWithCollectiveSystemTotalsTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Read by AddBuildingRequiredPowerResultsColumns, which the constructor calls.
        /// </summary>
        private readonly HeatLossCalculationModule _module;

        /// <summary>
        /// Unlike the building tables, this passes null as the third base argument instead of a
        /// resource text.
        /// </summary>
        public BuildingWithCollectiveSystemTotalsTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> buildingComplexesFunc) : base(buildingComplexesFunc, false, null)
        {
            // This assignment must come before the column call below; with the two swapped,
            // _module would still be null there and the call would throw.
            _module = module;
            // No aggregation as the totals row only has 1 row, which is effectively an aggregation. (And it is overall)
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns();
        }

        public override Guid TypeId => new Guid("8FDD2DBD-8410-4995-8B75-24452DDF04DF");
        public override string Caption => Resources.BuildingComplexDesignPowerResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddBuildingRequiredPowerResultsColumns()
        {
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new BuildingComplexRequiredPowerResultsDefinition(_module));
            var dataType = resultsDefinition.DataType;

            // -1 is lower than every other column number in this table, and this column has no
            // counterpart in the collective building table.
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.EmptyBuildingComplexName)), -1));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToOutside)), 0));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToUnheatedSpaces)), 1));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToGround)), 2));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.InfiltrationLoss)), 3));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatGain)), 4));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToAdjacentBuilding)), 5));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.VentilationLoss)), 6));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.ReheatFactor)), 7));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.SystemHeatLoss)), 8));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatGainVentilation)), 9));

            // The coupling is taken from the same definition that supplies the columns.
            return resultsDefinition.CouplingSpecification;
        }
    }
}
