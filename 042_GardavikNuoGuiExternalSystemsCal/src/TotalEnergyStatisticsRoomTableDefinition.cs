/*
 * Defines a hidden room energy-statistics table over the rooms from the supplied function. Its
 * columns show local-device heat and cold supply from `DetailedRoomResultsDefinition`, each as
 * aggregated value, maximum and time of maximum. Unlike the AHU statistics table, its layout sets
 * a width for a tag-number column as well as the name column. The table takes its coupling from
 * the result definition it reads.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true, UseShortColumnHeaders = true, ContainerTagNumberColumnWidth = 1.8, ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Em, ContainerNameColumnWidth = 3.2, ContainerNameColumnWidthUnit = TypographyWidthUnit.Em)]
    public class TotalEnergyStatisticsRoomTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("6F201E5D-6A20-4551-84E3-70DC46F85BBD");
        public override string Caption => Properties.Resources.EnergyStatisticsRoomTableCaption;

        public TotalEnergyStatisticsRoomTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc, false)
        {
            // Assigned before the column builder runs, since that method reads `_module`.
            _module = module;

            CouplingSpecification = AddDetailedRoomResultsColumns();
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDetailedRoomResultsColumns()
        {
            // Called without a factory lambda, unlike the sibling tables. Creation is left to this
            // overload of `GetOrCreateResultDefinition`.
            var definition = _module.GetOrCreateResultDefinition<DetailedRoomResultsDefinition>();
            var type = definition.DataType;

            // The aggregated values bind to methods via `GetMethod`, which throws if the name is
            // overloaded. Positions 0 to 2 are heat and 3 to 5 are cold.
            Columns.Add(new TableColumn(definition, type.GetMethod(nameof(DetailedRoomResults.GetAggregatedLocalDevicesHeatSupply)), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedRoomResults.MaximumLocalDevicesHeatSupply)), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedRoomResults.TimeWithMaximumLocalDevicesHeatSupply)), 2));
            Columns.Add(new TableColumn(definition, type.GetMethod(nameof(DetailedRoomResults.GetAggregatedLocalDevicesColdSupply)), 3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedRoomResults.MaximumLocalDevicesColdSupply)), 4));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(DetailedRoomResults.TimeWithMaximumLocalDevicesColdSupply)), 5));

            // The table couples the same way as the detailed room results it displays.
            return definition.CouplingSpecification;
        }
    }
}
