/*
 * Defines a hidden table of AHU energy statistics with one row per group from the supplied
 * function. The columns come from `DetailedAhuResultsDefinition`: heat first, then cold, each
 * given as aggregated supply, maximum supply and the time of that maximum. The aggregated values
 * are bound to methods through `GetMethod`, and the others to properties. The table adopts that
 * definition's coupling specification.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true, UseShortColumnHeaders = true, ContainerNameColumnWidth = 5, ContainerNameColumnWidthUnit = TypographyWidthUnit.Em)]
    public class TotalEnergyStatisticsAhuTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("6B17D60C-B9A9-43C1-8058-4F529C1D742D");
        public override string Caption => Properties.Resources.EnergyStatisticsAhuTableCaption;

        public TotalEnergyStatisticsAhuTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> ahusFunc) : base(ahusFunc, false)
        {
            _module = module;

            // `_module` is set first because the column builder reads it.
            CouplingSpecification = AddDetailedAhuResultsColumns();
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDetailedAhuResultsColumns()
        {
            var definition = _module.GetOrCreateResultDefinition<DetailedAhuResultsDefinition>(() => new DetailedAhuResultsDefinition(_module));
            var type = definition.DataType;

            // `GetMethod(string)` throws `AmbiguousMatchException` when more than one public
            // method has that name, so this binding depends on the aggregation method not being
            // overloaded.
            Columns.Add(new TableColumn(definition, type.GetMethod(nameof(DetailedAhuResults.GetAggregatedHeatSupply)), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedAhuResults.MaximumHeatSupply)), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedAhuResults.TimeWithMaximumHeatSupply)), 2));
            Columns.Add(new TableColumn(definition, type.GetMethod(nameof(DetailedAhuResults.GetAggregatedColdSupply)), 3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedAhuResults.MaximumColdSupply)), 4));
            // Position 5 closes the cold group; positions 0 to 2 are heat and 3 to 5 are cold.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedAhuResults.TimeWithMaximumColdSupply)), 5));

            return definition.CouplingSpecification;
        }
    }
}
