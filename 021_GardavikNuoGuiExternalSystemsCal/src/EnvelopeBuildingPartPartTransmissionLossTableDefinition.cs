/*
 * Defines the transmission-loss table for the parts of an envelope building part, with eleven
 * columns read by reflection from EnvelopeBuildingPartPartData. Rows come from the delegate given
 * to the base constructor. The constructor stores the module, then AddResultsColumns asks it for
 * an EnvelopeBuildingPartPartResultsDefinition, adds the columns and returns that definition's
 * CouplingSpecification. The layout hides the caption and container columns, and it turns off
 * position and visibility changes.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, SuppressPositionChange = true, SuppressVisibilityChange = true, SuppressContainerColumns = true, UseShortColumnHeaders = true)]
    public class EnvelopeBuildingPartPartTransmissionLossTableDefinition : TableDefinitionBase
    {
        // NOTE: This type ID is used in the report, in case it changes make sure to update the report.
        public override Guid TypeId { get; } = new Guid("5278EC2F-B43E-45F9-BD06-EA002B9E2E24");
        /// <summary>
        /// Read only by AddResultsColumns, during construction.
        /// </summary>
        private readonly ModuleBase _module;


        /// <summary>
        /// The assignment to _module has to come before AddResultsColumns, which uses it to reach
        /// the result definition.
        /// </summary>
        public EnvelopeBuildingPartPartTransmissionLossTableDefinition(ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> envelopeBuildingPartPartsFunc) : base(envelopeBuildingPartPartsFunc, false)
        {
            _module = module;
            CouplingSpecification = AddResultsColumns();
        }

        public override string Caption => Resources.EnvelopeBuildingPartTransmissionLossCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddResultsColumns()
        {
            // The module builds or returns the result definition from this factory, and the same
            // definition is then shared by every column below.
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new EnvelopeBuildingPartPartResultsDefinition(_module));
            // As in the conditions value list, the properties are read from a fixed type and not
            // from the result definition's DataType.
            var dataType = typeof(EnvelopeBuildingPartPartData);

            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.ConstructionName)), 0));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.BuildingPartType)), 1));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.Orientation)), 2));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.CzValue)), 3));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.Area)), 5));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.UEquivalentValue)), 6));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.ThermalBridgeHeatConduction)), 7));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.AdjacentTemperature)), 8));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.TemperatureGradient)), 9));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.CorrectionFactor)), 10));
            Columns.Add(new TableColumn(resultsDefinition, dataType.GetProperty(nameof(EnvelopeBuildingPartPartData.Transmission)), 11));
            // The table's coupling is the result definition's own specification.
            return resultsDefinition.CouplingSpecification;
        }
    }
}
