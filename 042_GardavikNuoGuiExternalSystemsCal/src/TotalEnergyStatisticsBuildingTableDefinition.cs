/*
 * Defines a hidden table of building energy statistics, all taken from the module's
 * DetailedCentralSystemResultsDefinition. For heat, columns 0 to 2 show the aggregated supply, the
 * maximum supply and the time of that maximum; columns 3 to 5 show the same for cold. The
 * constructor stores the module first and then builds the columns. The builder returns that
 * definition's coupling specification, which becomes the table's own.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Table)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true,
        UseShortColumnHeaders = true, ContainerNameColumnWidth = 5, ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeters)]
    public class TotalEnergyStatisticsBuildingTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("EA5CB9C2-8D4C-4C95-979F-CB52F11FCEF1");

        /// <summary>
        /// Unlike the value-list tables, this constructor passes no row function to its base.
        /// </summary>
        public TotalEnergyStatisticsBuildingTableDefinition(ModuleBase module)
        {
            _module = module;
            // Must follow the _module assignment, because AddDetailedCentralSystemResults reads
            // it.
            CouplingSpecification = AddDetailedCentralSystemResults();
        }

        public override string Caption
        {
            get { return Resources.EnergyStatisticsBuildingTableCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDetailedCentralSystemResults()
        {
            var definition = _module.GetOrCreateResultDefinition<DetailedCentralSystemResultsDefinition>();
            var resultType = definition.DataType;
            // Properties are looked up by name, so renaming a result property still compiles. The
            // trailing numbers set heat before cold, each as aggregate, maximum, then time of
            // maximum.
            Columns.Add(new TableColumn(definition, resultType.GetProperty("AggregatedHeatSupply"), 0));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("MaximumHeatSupply"), 1));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("TimeWithMaximumHeatSupply"), 2));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("AggregatedColdSupply"), 3));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("MaximumColdSupply"), 4));
            Columns.Add(new TableColumn(definition, resultType.GetProperty("TimeWithMaximumColdSupply"), 5));
            return definition.CouplingSpecification;
        }
    }
}
