/*
 * Builds the hidden table of monthly room results. The base class gets the function that yields
 * the room month groups used as rows. The constructor adds the columns from the module's room
 * month result definition and takes over that definition's coupling specification. The layout
 * matches the Ahu month table: a narrow name column, short headers, and fixed position and
 * visibility.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
#pragma warning disable CS0618

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.NoIcon)]
    [Visible(false)]
    [TableLayout(SuppressCaption = true, UseShortColumnHeaders = true,
        ContainerNameColumnWidth = 1.25, ContainerNameColumnWidthUnit = TypographyWidthUnit.cm,
        SuppressPositionChange = true, SuppressVisibilityChange = true)]
    public class RoomMonthTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Read while the columns are added, so the constructor stores it before that call.
        /// </summary>
        private readonly ModuleBase _module;

        public RoomMonthTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> roomMonthsFunc) 
            : base(roomMonthsFunc)
        {
            // Must come before AddRoomMonthResultsColumns, which dereferences _module to fetch the
            // result definition.
            _module = module;
            
            // Add  columns
            CouplingSpecification = AddRoomMonthResultsColumns();
        }

        public override Guid TypeId { get; } = new Guid("37358963-F808-48A4-A0FD-E93F4499CE5A");
        public override string Caption => Properties.Resources.MonthResultsCaption;

        /// <summary>
        /// Fetches the room month result definition from the module, passing a factory for a new
        /// one. It then adds one column per month result property and returns the definition's
        /// coupling for the table to use.
        /// </summary>
        private CouplingSpecification AddRoomMonthResultsColumns()
        {
            // add the month results
            var monthResultsDefinition = _module.GetOrCreateResultDefinition(() => new RoomMonthResultsDefinition(_module));
            var monthResultsType = monthResultsDefinition.DataType;
            // add the columns
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.SolarRadiationHorizontal)), 0));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.OutsideAirTemperature)), 1));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.MinimumIndoorAirTemperature)), 2));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.MaximumIndoorAirTemperature)), 3));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.SupplyAirHeatSupply)), 4));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.LocalDevice1HeatSupply)), 5));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.LocalDevice2HeatSupply)), 6));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.SupplyAirColdSupply)), 7));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.LocalDevice1ColdSupply)), 8));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.LocalDevice2ColdSupply)), 9));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.SolarGain)), 10));
            Columns.Add(new TableColumn(monthResultsDefinition, monthResultsType.GetProperty(nameof(RoomMonthData.InternalHeatGain)), 11));

            return monthResultsDefinition.CouplingSpecification;
        }

        /// <summary>
        /// Set only in the constructor, from the room month result definition.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
