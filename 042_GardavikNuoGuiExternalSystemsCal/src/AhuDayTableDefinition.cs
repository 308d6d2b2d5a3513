/*
 * Defines two hidden day-result tables: one whose rows are AHU groups and one whose rows are
 * room-day groups, each produced by the selector function handed to the base constructor. Each
 * constructor stores the module before building columns, because the column builder reads
 * `_module` to get or create the matching result definition. Every column is bound by reflection
 * to a property of that definition's `DataType`, with an explicit position index. Each table then
 * takes over its result definition's coupling specification. Both tables share the same caption
 * resource.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true, ContainerNameColumnWidth = 1.25, ContainerNameColumnWidthUnit = TypographyWidthUnit.Em, SuppressPositionChange = true, SuppressVisibilityChange = true)]
    public class AhuDayTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Read only by `AddAhuDayResultsColumns`, so it has to be assigned before that method runs
        /// in the constructor.
        /// </summary>
        private readonly ModuleBase _module;

        /// <summary>
        /// The row source goes straight to the base class. This class only decides the columns and
        /// the coupling.
        /// </summary>
        public AhuDayTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> ahuDaysFunc) : base(ahuDaysFunc, false)
        {
            _module = module;

            // `CouplingSpecification` is a get-only auto-property, so it can only be set here. It
            // reuses the coupling of the result definition the columns read from.
            CouplingSpecification = AddAhuDayResultsColumns();
        }

        /// <summary>
        /// Must differ from `RoomDayTableDefinition`'s GUID even though the two tables share a
        /// caption and layout.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("77286111-9FF2-4A86-AF18-CC33DA6465D9");

        public override string Caption => Properties.Resources.DayResultsCaption;

        private CouplingSpecification AddAhuDayResultsColumns()
        {
            // The lambda is only the creation path of the get-or-create call. The returned
            // definition supplies both the column data type and the coupling.
            var definition = _module.GetOrCreateResultDefinition<AhuDayResultsDefinition>(() => new AhuDayResultsDefinition(_module));
            // The columns bind to members of `DataType`, so it has to expose the `AhuDayData`
            // property names used below.
            var type = definition.DataType;

            // `nameof` checks each name against `AhuDayData` at compile time, but the lookup runs
            // on `DataType`. If a name is missing there, `GetProperty` returns null instead of
            // failing the build. The last argument is the column position, 0 to 12 in this table.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.OutsideAirTemperature)), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.ReturnAirTemperature)), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.SupplyAirTemperature)), 2));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.HeatSupplyTotal)), 3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.ColdSupplyTotal)), 4));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.ColdSupplyLatent)), 5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.FanEnergy)), 6));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.AbsoluteHumidityBeforeAhu)), 7));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.AbsoluteHumidityAfterAhu)), 8));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.HumidifierHeatSupplyTotal)), 9));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.DehumidifierHeatSupplyTotal)), 10));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.DehumidifierColdSupplyTotal)), 11));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(AhuDayData.DehumidifierColdSupplyLatent)), 12));

            // By this point all 13 columns exist, so the constructor assigns the coupling of a
            // fully built table.
            return definition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }

    [Visible(false)]
    [Icon(IconType = IconType.None)]
    [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true, ContainerNameColumnWidth = 1.25, ContainerNameColumnWidthUnit = TypographyWidthUnit.Em, SuppressPositionChange = true, SuppressVisibilityChange = true)]
    public class RoomDayTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Read only by `AddRoomDayResultsColumns`, so it is assigned first in the constructor.
        /// </summary>
        private readonly ModuleBase _module;

        public RoomDayTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> roomDaysFunc) : base(roomDaysFunc, false)
        {
            _module = module;

            // Same pattern as the AHU table, but it reads room-day results and couples to their
            // definition.
            CouplingSpecification = AddRoomDayResultsColumns();
        }

        public override Guid TypeId { get; } = new Guid("D75D1116-AAE7-49AF-A1DC-45BE564D566B");

        public override string Caption => Properties.Resources.DayResultsCaption;

        private CouplingSpecification AddRoomDayResultsColumns()
        {
            // Uses `RoomDayResultsDefinition`, so `DataType` must carry the `RoomDayData` property
            // names below.
            var definition = _module.GetOrCreateResultDefinition<RoomDayResultsDefinition>(() => new RoomDayResultsDefinition(_module));
            var type = definition.DataType;

            // Twelve columns at positions 0 to 11, grouped as: climate and temperatures, heat
            // supply per source, cold supply per source, then gains.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.SolarRadiationHorizontal)), 0));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.OutsideAirTemperature)), 1));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.IndoorAirTemperature)), 2));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.ComfortTemperature)), 3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.SupplyAirHeatSupply)), 4));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.LocalDevice1HeatSupply)), 5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.LocalDevice2HeatSupply)), 6));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.SupplyAirColdSupply)), 7));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.LocalDevice1ColdSupply)), 8));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.LocalDevice2ColdSupply)), 9));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.SolarGain)), 10));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(RoomDayData.InternalHeatGain)), 11));
            // Returned after all columns are added so the constructor assigns the coupling of the
            // finished table.
            return definition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
