/*
 * Defines a hidden table of hourly room results whose rows are the hour groups returned by the
 * caller's function. The constructor stores the module, then obtains, or on first use creates, the
 * room hour results definition. It adds twelve RoomHourData columns at positions 0 to 11 and
 * adopts that results definition's coupling for the table. Short column headers and a narrow
 * container name column keep the hourly rows compact.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.DataContainerIcon)]
    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor", Justification = "No calls of virtual members that depend on derived types that are not yet constructed.")]
    [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true, ContainerNameColumnWidth = 1.25, ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimetre,
        SuppressPositionChange = true, SuppressVisibilityChange = true)]
    [Visible(visible: false)]
    public class RoomHourTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <summary>
        /// The row function is passed through unchanged, so the caller alone decides which hour
        /// groups appear.
        /// </summary>
        public RoomHourTableDefinition(ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> roomHoursFunc)
            : base(roomHoursFunc, false)
        {
            _module = module;
            // _module must be assigned before this call, because the column builder reads it to
            // find the results definition.
            CouplingSpecification = AddRoomHourResultsColumns();
        }

        public override Guid TypeId { get; } = new Guid("5FCE3814-0CB9-43BB-9281-AE1E5791A8A7");

        public override string Caption => Properties.Resources.HourResultsCaption;

        private CouplingSpecification AddRoomHourResultsColumns()
        {
            // The factory runs only if no RoomHourResultsDefinition is registered on the module,
            // so later tables reuse the same definition.
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new RoomHourResultsDefinition(_module));

            var roomHourDataType = resultsDefinition.DataType;

            // Columns run in a fixed order: temperatures at 0 to 3, heat supply at 4 to 6, cold
            // supply at 7 to 9, then solar and internal gains at 10 and 11.
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.OutsideAirTemperature)), 0));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.IndoorAirTemperature)), 1));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.ComfortTemperature)), 2));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.SupplyAirTemperature)), 3));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.SupplyAirHeatSupply)), 4));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.LocalDevice1HeatSupply)), 5));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.LocalDevice2HeatSupply)), 6));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.SupplyAirColdSupply)), 7));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.LocalDevice1ColdSupply)), 8));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.LocalDevice2ColdSupply)), 9));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.SolarGain)), 10));
            Columns.Add(new TableColumn(resultsDefinition, roomHourDataType.GetProperty(nameof(RoomHourData.InternalHeatGain)), 11));

            // The table couples at the same level as the results definition whose properties feed
            // these columns.
            return resultsDefinition.CouplingSpecification;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
