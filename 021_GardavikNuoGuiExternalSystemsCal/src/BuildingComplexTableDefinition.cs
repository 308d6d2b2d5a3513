/*
 * Defines a hidden table that shows design power results for each building complex supplied by the
 * delegate. Every column comes from one BuildingComplexRequiredPowerResultsDefinition obtained
 * from the module, and the table adopts that definition's coupling specification. The constructor
 * must store the module before building columns, because the column builder reads _module.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [TableLayout(UseShortColumnHeaders = true)]
    [Visible(false)]
    public class BuildingComplexTableDefinition : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public BuildingComplexTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingComplexesFunc)
            : base(buildingComplexesFunc, false, null)
        {
            // Must come before AddBuildingRequiredPowerResultsColumns, which calls _module;
            // swapping the two lines would dereference a null field.
            _module = module;
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns();
        }

        public override Guid TypeId => new Guid("820DF267-C2EB-4623-97E9-A3BCCEBD2D44");

        public override string Caption => Resources.BuildingComplexDesignPowerResultsCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds 15 columns, one per result property, and returns the results definition's coupling
        /// so the constructor can expose it as this table's own. nameof only supplies the property
        /// name; the lookup runs on the definition's DataType through reflection, and GetProperty
        /// returns null when that type has no public property of that name.
        /// </summary>
        private CouplingSpecification AddBuildingRequiredPowerResultsColumns()
        {
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new BuildingComplexRequiredPowerResultsDefinition(_module));

            // Post-increment hands out 0, 1, 2 and so on: the first column gets 0, and the last
            // call passes the index without incrementing, so the 15 columns span 0 through 14.
            var resultsIndex = 0;
            Type resultDataType = resultsDefinition.DataType;
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToOutside)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToUnheatedSpaces)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToGround)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.InfiltrationLoss)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatGain)), resultsIndex++));

            // The blank lines group the columns only in the source; the indices continue unbroken
            // from 5 here to 8.
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossBasic)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.TransmissionLossToAdjacentBuilding)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.VentilationLoss)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.ReheatFactor)), resultsIndex++));

            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossAdditional)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.SystemHeatLoss)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatGainVentilation)), resultsIndex++));

            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossTotal)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossPerSquareMeter)), resultsIndex++));
            // The final column uses the index without ++, so it takes 14 and the counter is not
            // advanced again.
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingComplexRequiredPowerData.HeatLossPerCubicMeter)), resultsIndex));

            // The table's coupling is that of the results definition, so these columns follow the
            // same containers as the results.
            return resultsDefinition.CouplingSpecification;
        }
    }
}
