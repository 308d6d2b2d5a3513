/*
 * Defines a hidden value-list table per zone showing two zone heat loss results: the number of
 * adjacent dwellings and the Cz value. It uses the same results definition as the other zone
 * tables and takes its coupling from it. The layout sets an 8 point table with a 5 point header
 * and no caption or container columns.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [TableLayout(SuppressCaption = true,
                 SuppressContainerColumns = true,
                 ShowAsValueList = true,
                 TableWidth = 8,
                 TableWidthUnit = TypographyWidthUnit.Point,
                 TableHeaderWidth = 5,
                 TableHeaderWidthUnit = TypographyWidthUnit.Point)]
    public class ZoneValueListDefinition : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public ZoneValueListDefinition(HeatLossCalculationModule module,
                                       Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc)
            : base(zonesFunc)
        {
            _module = module;
            // Runs after _module is set, because building the columns needs it.
            CouplingSpecification = AddZoneResultsColumns();            
        }

        /// <summary>
        /// A new Guid is built on each read, but each has the same value, so identity comparisons
        /// still match.
        /// </summary>
        public override Guid TypeId => new Guid("6BDB27BC-E456-47C4-8745-BEEE5E1B7545");

        public override string Caption => Resources.GeneralCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddZoneResultsColumns()
        {
            var resultDefinition =
                _module.GetOrCreateResultDefinition(() => new HeatLossZoneResultsDefinition(_module));
            var dataType = resultDefinition.DataType;

            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.NumberOfAdjacentDwellings)), 0));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.CzValue)), 1));
            return resultDefinition.CouplingSpecification;
        }
    }
}
