/*
 * Defines a hidden zone table with short column headers. It adds the heated area and heated volume
 * zone results to the columns of its ZoneTableDefinition base, and offers the zone totals table as
 * its aggregated table. Both added columns use the values 6 and 7, the same values
 * ZoneTotalsTableDefinition gives those two properties.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(
        UseShortColumnHeaders = true,
        ContainerTagNumberColumnWidth = 1.8,
        ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Cm)]
    public class ZoneTableWithShortHeadersDefinition : ZoneTableDefinition, IAggregatedTableProvider
    {
        readonly HeatLossCalculationModule _module;

        /// <summary>
        /// Expression-bodied, so a new Guid is built on every read. Its value is the same each
        /// time.
        /// </summary>
        public override Guid TypeId => new Guid("CDA8251F-5560-4BE6-A559-BB6D5D23546E");

        public ZoneTableWithShortHeadersDefinition(HeatLossCalculationModule module,
            Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc,
            ZoneTotalsTableDefinition zoneTotalsTableDefinition) : base(module, zonesFunc)
        {
            // Must be assigned before AddZoneResultsColumns runs, because both its lookup and its
            // factory lambda read the field.
            _module = module;
            AddZoneResultsColumns();
            AggregatedTableDefinition = zoneTotalsTableDefinition;
        }

        public override string Caption => Resources.HeatLossCalculation_ZoneResults;

        public virtual TableDefinitionBase AggregatedTableDefinition { get; }

        private void AddZoneResultsColumns()
        {
            var zoneResDefinition = _module.GetOrCreateResultDefinition(() => new HeatLossZoneResultsDefinition(_module));
            // The properties come from the IHeatLossResults interface rather than from the
            // definition's DataType.
            var type = typeof(IHeatLossResults);
            Columns.Add(new TableColumn(zoneResDefinition, type.GetProperty(nameof(IHeatLossResults.HeatedArea)), 6));
            Columns.Add(new TableColumn(zoneResDefinition, type.GetProperty(nameof(IHeatLossResults.HeatedVolume)), 7));
        }
    }
}
