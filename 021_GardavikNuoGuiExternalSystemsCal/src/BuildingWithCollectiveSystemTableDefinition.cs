/*
 * Defines the table of buildings that use a collective system, with ten required-power columns
 * read by reflection from BuildingRequiredPowerData. Rows come from the delegate passed to the
 * base constructor. The constructor obtains the result definition from the module, adds the
 * columns, and takes the table's CouplingSpecification from that definition. A second table
 * definition is exposed through IAggregatedTableProvider as AggregatedTableDefinition.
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
    [TableLayout(UseShortColumnHeaders = true)]
    public class BuildingWithCollectiveSystemTableDefinition : TableDefinitionBase, IAggregatedTableProvider
    {
        /// <summary>
        /// buildingComplexTableDefinition is only stored as AggregatedTableDefinition. In
        /// BuildingClusterDefinition it is the collective totals table.
        /// </summary>
        public BuildingWithCollectiveSystemTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> buildingsFunc, TableDefinitionBase buildingComplexTableDefinition) : 
            base(buildingsFunc, false, Resources.BuildingsWithCollectiveSystemNotPresent)
        {
            // The factory lambda lets the module build or hand back the result definition, and the
            // same call is used by the individual-system table.
            var resultsDefinition = module.GetOrCreateResultDefinition(() => new BuildingRequiredPowerResultsDefinition(module));
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns(resultsDefinition);
            AggregatedTableDefinition = buildingComplexTableDefinition;
        }

        public override Guid TypeId => new Guid("86540933-C3FB-4C0C-BBA8-B2EB23107AA2");
        public override string Caption => Resources.BuildingWithCollectiveSystemResultsCaption;
        public TableDefinitionBase AggregatedTableDefinition { get; }
        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// The column numbers 0 to 9 use the same property names and numbers as
        /// BuildingWithCollectiveSystemTotalsTableDefinition, so a change here needs the matching
        /// change there.
        /// </summary>
        private CouplingSpecification AddBuildingRequiredPowerResultsColumns(BuildingRequiredPowerResultsDefinition definition)
        {
            var dataType = definition.DataType;

            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToOutside)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToUnheatedSpaces)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToGround)), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.InfiltrationLoss)), 3));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGain)), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToAdjacentBuilding)), 5));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.VentilationLoss)), 6));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.ReheatFactor)), 7));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.SystemHeatLoss)), 8));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGainVentilation)), 9));

            // The coupling comes from the result definition that owns these columns, so the rows
            // and columns stay tied to the same data type.
            return definition.CouplingSpecification;
        }
    }
}
