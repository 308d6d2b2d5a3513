/*
 * Describes a hidden room table of temperature statistics with short column headers and narrow tag
 * and name columns. It shows each of the two thresholds followed by its overheating-hour count,
 * then the two RGD-weighted hour figures, then the maximum and minimum indoor air and comfort
 * temperatures over the counted hours. The rows come from roomsFunc, given to the base class. The
 * columns and the coupling specification come from the module's RoomResultsDefinition.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(UseShortColumnHeaders = true, ContainerTagNumberColumnWidth = 1.8, ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Em, ContainerNameColumnWidth = 3.2, ContainerNameColumnWidthUnit = TypographyWidthUnit.Em)]
    public class TotalsTemperatureStatisticsTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public sealed override Guid TypeId { get; } = new Guid("B0159D7E-08DA-4BE0-8503-48E47C62018A");

        public TotalsTemperatureStatisticsTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc, false)
        {
            _module = module;

            // _module is set before this call because AddRoomResultsColumns reads it.
            // CouplingSpecification is get-only, so it can be assigned only here.
            CouplingSpecification = AddRoomResultsColumns();
        }

        public override string Caption => Properties.Resources.TemperatureStatisticsCaption;

        public sealed override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomResultsColumns()
        {
            // No factory is passed here, unlike the AhuResultsDefinition request in
            // ProjectAhuValueListDefinition.
            var definition = _module.GetOrCreateResultDefinition<RoomResultsDefinition>();
            var dataType = definition.DataType;
            // Each threshold comes right before its hour count: threshold 1 at 0 and its hours at
            // 1, threshold 2 at 2 and its hours at 3.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.TemperatureThreshold1)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.NumberOfAirTemperatureOverheatingHoursAboveThreshold1ForCountedHours)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.TemperatureThreshold2)), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.NumberOfAirTemperatureOverheatingHoursAboveThreshold2ForCountedHours)), 3));
            // The weighted hours above and below the threshold sit at positions 4 and 5.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.RgdWeighedHoursAboveThreshold)), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.RgdWeighedHoursBelowThreshold)), 5));
            // The maxima come before the minima, each as indoor air then comfort: positions 6 and
            // 7, then 8 and 9.
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.MaximumIndoorAirTemperatureForCountedHours)), 6));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.MaximumComfortTemperatureForCountedHours)), 7));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.MinimumIndoorAirTemperatureForCountedHours)), 8));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(RoomResults.MinimumComfortTemperatureForCountedHours)), 9));
            // Returning the result definition's coupling specification binds the table to the same
            // RoomResults data its ten columns read.
            return definition.CouplingSpecification;
        }
    }
}
