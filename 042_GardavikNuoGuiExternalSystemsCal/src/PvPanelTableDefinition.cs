/*
 * Defines a hidden table of PV panel data, with one row for each container the supplied function
 * returns, and starts it on a new page. The constructor stores the module and then builds six
 * reflection-bound columns from the `PvPanelResultsDefinition` the module gets or creates. It
 * adopts that definition's coupling specification as its own.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(UseShortColumnHeaders = true, ContainerNameColumnWidth = 3.2, ContainerNameColumnWidthUnit = TypographyWidthUnit.Em, InsertPageBreak = true)]
    public class PvPanelTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("E963486C-9B9B-4DBD-9102-40A3B5DA202D");
        public override string Caption => Properties.Resources.PvPanelTableCaption;

        /// <summary>
        /// The base gets the panel selector. Columns are added only after `_module` is set, because
        /// the builder reads it.
        /// </summary>
        public PvPanelTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> pvPanelsFunc) : base(pvPanelsFunc, false)
        {
            _module = module;

            CouplingSpecification = AddPvResultsColumns();
        }

        /// <summary>
        /// Columns 0 to 5 show product data and mounting. Names are resolved by reflection, so they
        /// must stay public members of PvPanelData.
        /// </summary>
        private CouplingSpecification AddPvResultsColumns()
        {
            // The generic type is inferred from the lambda's return type, unlike the sibling
            // tables that spell it out.
            var pvPanelResultsDefinition = _module.GetOrCreateResultDefinition(() => new PvPanelResultsDefinition(_module));
            var type = pvPanelResultsDefinition.DataType;

            // The last argument fixes the column order, 0 to 5. `GetProperty` returns null if
            // `DataType` lacks the name.
            Columns.Add(new TableColumn(pvPanelResultsDefinition, type.GetProperty(nameof(PvPanelData.ProductName)), 0));
            Columns.Add(new TableColumn(pvPanelResultsDefinition, type.GetProperty(nameof(PvPanelData.PeakPower)), 1));
            Columns.Add(new TableColumn(pvPanelResultsDefinition, type.GetProperty(nameof(PvPanelData.Area)), 2));
            Columns.Add(new TableColumn(pvPanelResultsDefinition, type.GetProperty(nameof(PvPanelData.Orientation)), 3));
            Columns.Add(new TableColumn(pvPanelResultsDefinition, type.GetProperty(nameof(PvPanelData.Slope)), 4));
            Columns.Add(new TableColumn(pvPanelResultsDefinition, type.GetProperty(nameof(PvPanelData.VentilationType)), 5));

            // The table couples the same way as the PV results it displays.
            return pvPanelResultsDefinition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
