/*
 * Builds a value list of the heat-loss conditions of an envelope building part. Its rows come from
 * the delegate given to the base constructor. The constructor stores the module and then adds nine
 * columns through AddResultsColumns. Each column pairs the EnvelopeBuildingPartResultsDefinition
 * from the module with a property of EnvelopeBuildingPartData, and that definition also supplies
 * the CouplingSpecification.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Value list for input fields of data type <see cref="EnvelopeBuildingPartData"/>.
    /// Represents heat loss conditions.
    /// </summary>
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 10, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter, TableWidth = 16, TableWidthUnit = TypographyWidthUnit.Centimeter)]
    public class EnvelopeBuildingPartConditionsValueListDefinition : TableDefinitionBase
    {
        // NOTE: This type ID is used in the report, in case it changes make sure to update the report.
        public override Guid TypeId { get; } = new Guid("2D206AB7-455D-4C35-9503-DB74C89AE7F9");
        /// <summary>
        /// Typed as ModuleBase, so any module that can supply the result definition works here; it
        /// is read by AddResultsColumns.
        /// </summary>
        private readonly ModuleBase _module;

        /// <summary>
        /// _module has to be set before AddResultsColumns runs, because that method reads it.
        /// </summary>
        public EnvelopeBuildingPartConditionsValueListDefinition(ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> envelopeBuildingPartsFunc) : base (envelopeBuildingPartsFunc, false)
        {
            _module = module;
            CouplingSpecification = AddResultsColumns();
        }

        public override string Caption => Resources.Caption_HeatLossConditions;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddResultsColumns()
        {
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new EnvelopeBuildingPartResultsDefinition(_module));
            // The properties are read from a fixed type rather than from
            // resultsDefinition.DataType, which the building tables use.
            var dataType = typeof(EnvelopeBuildingPartData);

            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.UsageArea)), 0));
            // The column numbers are not whole numbers only: 0.3 and 0.6 fall between 0 and 1, and
            // 4.5 falls between 4 and 5.
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.VentilationSystem)), 0.3));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.VentilationSystemType)), 0.6));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.HeatingSystemType)), 1));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.HeatingSystemTypeIsso57)), 2));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.HasHealthCareFunction)), 3));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.DesignTemperature)), 4));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.AirTemperature)), 4.5));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartData.AirCirculationReductionFactor)), 5));
            
            // The coupling comes from the same result definition that was passed to every column.
            return resultsDefinition.CouplingSpecification;
        }
    }
}
