/*
 * Describes a hidden value-list table of AHU results for the buildings that the constructor's
 * function supplies. The constructor stores the module, then adds twelve columns. Each column is
 * bound by name to a property of AhuData and to the module's AhuResultsDefinition. The table's
 * coupling specification is taken from that same results definition, so the table and its source
 * share one coupling.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [Icon(IconType = IconType.None)]
    [TableLayout(SuppressCaption = true, TableHeaderWidth = 12, TableHeaderWidthUnit = TypographyWidthUnit.Percentage, ShowAsValueList = true, SuppressContainerColumns = true)]
    public class AhuValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("E4E2FAA0-B290-4691-B565-B1B6BD499D6C");

        public AhuValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc)
            : base(buildingsFunc, false)
        {
            // Must be assigned before AddAhuResultsColumns runs on the next line, because that
            // method reads _module; in the other order it would dereference null.
            _module = module;

            CouplingSpecification = AddAhuResultsColumns();
        }

        public override string Caption
        {
            get { return Resources.VentilationSystemCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds the columns as a side effect and returns the coupling specification for the
        /// constructor to store. Each property is looked up by its string name, so a name that
        /// AhuData lacks makes GetProperty return null for that column. The third argument runs 0
        /// through 11 in the order the columns are added.
        /// </summary>
        private CouplingSpecification AddAhuResultsColumns()
        {
            // The module is given a factory rather than an instance, and returns the results
            // definition that both the columns and the coupling come from.
            var ahuResultsDefinition = _module.GetOrCreateResultDefinition(() => new AhuResultsDefinition(_module));
            var dataType = typeof(AhuData);

            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("VentilationSystemType"), 0));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("SupplyFanTemperatureRise"), 1));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("HasHeatingCoil"), 2));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("SupplyAirTemperature"), 3));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("HasHeatRecovery"), 4));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("HeatRecoveryType"), 5));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("FrostProtectionType"), 6));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("TemperatureAfterPreheating"), 7));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("HasThermalEfficiency"), 8));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("ThermalEfficiency"), 9));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("EfficiencyContainsFanDissipation"), 10));
            Columns.Add(new TableColumn(ahuResultsDefinition, dataType.GetProperty("HasVentilationNightSetback"), 11));

            return ahuResultsDefinition.CouplingSpecification;
        }
    }
}
