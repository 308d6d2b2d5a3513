/*
 * Defines a hidden per-building results table drawing on two result definitions from the module: a
 * single system-use column from the building conditions results, then 15 design-power columns from
 * the building required power results. The table adopts the required power definition's coupling
 * specification, not the conditions one. Containers come from buildingsFunc with
 * useContainersFuncSorting set to false. The constructor stores the module first, because
 * AddColumns reads it.
 */
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [TableLayout(UseShortColumnHeaders = true)]
    [Visible(false)]
    public class BuildingTableDefinition2023 : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public BuildingTableDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc)
            : base(buildingsFunc, useContainersFuncSorting: false)
        {
            _module = module;
            // Runs after _module is set; AddColumns fetches both result definitions through it.
            CouplingSpecification = AddColumns();
        }

        public override Guid TypeId => new Guid("7D725D59-0C8F-48E2-933C-CEE2233733E6");

        public override string Caption => Resources.BuildingResultsCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Builds all 16 columns in one pass and returns the coupling that the constructor stores.
        /// </summary>
        private CouplingSpecification AddColumns()
        {
            var conditionsResultsDefinition = _module.GetOrCreateResultDefinition(() => new BuildingConditionsResultsDefinition(_module));

            Type conditionsResultDataType = conditionsResultsDefinition.DataType;
            // SystemUse takes index -1, below the power columns' run that starts at 0, and is the
            // only column from the conditions definition.
            Columns.Add(new TableColumn(conditionsResultsDefinition, conditionsResultDataType.GetProperty(nameof(BuildingConditionsData.SystemUse)), -1));

            var requiredPowerResultsDefinition =
                _module.GetOrCreateResultDefinition(() => new BuildingRequiredPowerResultsDefinition(_module));

            Type powerResultDataType = requiredPowerResultsDefinition.DataType;
            // Counts 0 through 14 across the 15 power columns; the last call passes the value
            // without incrementing.
            int powerResultsIndex = 0;
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToOutside)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToUnheatedSpaces)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToGround)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.InfiltrationLoss)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGain)), powerResultsIndex++));

            // The blank-line groups are visual only; the index continues from 5 without a gap.
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossBasic)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.TransmissionLossToAdjacentBuilding)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.VentilationLoss)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.ReheatFactor)), powerResultsIndex++));

            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossAdditional)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.SystemHeatLoss)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGainVentilation)), powerResultsIndex++));

            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossTotal)), powerResultsIndex++));
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossPerSquareMeter)), powerResultsIndex++));
            // Last column, index 14; no increment follows because the counter is not used again.
            Columns.Add(new TableColumn(requiredPowerResultsDefinition, powerResultDataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossPerCubicMeter)), powerResultsIndex));

            // The table couples to the required power results; the SystemUse column comes from a
            // definition whose coupling is not adopted here.
            return requiredPowerResultsDefinition.CouplingSpecification;
        }
    }
}
