/*
 * Defines a hidden totals table with the Table Totals row style and no caption, container columns
 * or column headers. It first adds two columns from the empty zone totals aspect at -2 and -1. It
 * then adds the building heat loss results for heated area and heated volume at 6 and 7, the same
 * values the zone table with short headers uses for those properties.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true,
        SuppressContainerColumns = true,
        SuppressColumnHeaders = true,
        RowStyle = "Table Totals")]
    public class ZoneTotalsTableDefinition : BuildingTableDefinition
    {
        readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("7BFDEEF8-2FEF-4414-815C-08C38A2F698A");

        public ZoneTotalsTableDefinition(HeatLossCalculationModule module)
            : base(module)
        {
            // Must be set before both column helpers run, since each one reads it. It is stored as
            // ModuleBase, which offers the two get-or-create calls they use.
            _module = module;
            AddEmptyColumns();
            AddBuildingResultsColumns();
        }

        public override string Caption => string.Empty;

        private void AddEmptyColumns()
        {
            var emptyZoneAspectDefinition = _module.GetOrCreateAspectDefinition<ZoneTotalsEmptyAspectDefinition>();
            var type = emptyZoneAspectDefinition.DataType;

            // These two aspect columns take -2 and -1, below the result columns that follow at 6
            // and 7.
            Columns.Add(new TableColumn(emptyZoneAspectDefinition, type.GetProperty(nameof(ZoneTotalsEmptyData.EmptyZoneTagNumber)), -2));
            Columns.Add(new TableColumn(emptyZoneAspectDefinition, type.GetProperty(nameof(ZoneTotalsEmptyData.EmptyZoneName)), -1));
        }

        private void AddBuildingResultsColumns()
        {
            var buildingResultsDefinition = _module.GetOrCreateResultDefinition<HeatLossBuildingResultsDefinition>();
            // Properties come from IHeatLossResults, as in the zone table, rather than from the
            // building definition's DataType.
            var type = typeof(IHeatLossResults);
            Columns.Add(new TableColumn(buildingResultsDefinition, type.GetProperty(nameof(IHeatLossResults.HeatedArea)), 6));
            Columns.Add(new TableColumn(buildingResultsDefinition, type.GetProperty(nameof(IHeatLossResults.HeatedVolume)), 7));
        }
    }
}
