/*
 * Builds the main room table from two result definitions. Detailed room results supply counts of
 * overheating hours above 25 and 28 for air and comfort temperature, plus aggregated local device
 * heat and cold supply. Room results supply weighed hours above and below threshold and PMV hour
 * counts. Columns are read by reflection from each definition's data type. The table's coupling
 * specification comes only from the detailed room results definition.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Table64)]
    public class RoomTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;
        public override Guid TypeId { get; } = new Guid("5ECBD608-B251-49D9-92DF-01685BBCF869");

        public RoomTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc, false)
        {
            _module = module;
            // Both column methods use _module, so it must be set first. The position numbers
            // interleave the two sets: detailed columns take 0 to 3 and 8 to 9, and the room
            // result columns added next take 4 to 7.
            CouplingSpecification = AddDetailedRoomResultsColumns();
            AddRoomResultsColumns();
        }

        public override string Caption => Properties.Resources.RoomTableCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDetailedRoomResultsColumns()
        {
            var detailedRoomResultsDefinition = _module.GetOrCreateResultDefinition<DetailedRoomResultsDefinition>();
            var definitionType = detailedRoomResultsDefinition.DataType;
            // Names must match methods of DataType exactly. A mismatch makes GetMethod return null
            // rather than throw, and an overloaded name throws AmbiguousMatchException.
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetNumberOfAirTemperatureOverheatingHoursAbove25ForCountedHours"), 0));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetNumberOfAirTemperatureOverheatingHoursAbove28ForCountedHours"), 1));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetNumberOfComfortTemperatureOverheatingHoursAbove25ForCountedHours"), 2));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetNumberOfComfortTemperatureOverheatingHoursAbove28ForCountedHours"), 3));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetAggregatedLocalDevicesHeatSupply"), 8));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetAggregatedLocalDevicesColdSupply"), 9));
            return detailedRoomResultsDefinition.CouplingSpecification;
        }

        private void AddRoomResultsColumns()
        {
            var roomResultsDefinition = _module.GetOrCreateResultDefinition<RoomResultsDefinition>();
            var definitionType = roomResultsDefinition.DataType;
            // Unlike the detailed columns above, these read properties, so the names must match
            // properties of the room results data type.
            Columns.Add(new TableColumn(roomResultsDefinition, definitionType.GetProperty("RgdWeighedHoursAboveThreshold"), 4));
            Columns.Add(new TableColumn(roomResultsDefinition, definitionType.GetProperty("RgdWeighedHoursBelowThreshold"), 5));
            Columns.Add(new TableColumn(roomResultsDefinition, definitionType.GetProperty("NumberOfHoursWithPmvAbove05"), 6));
            Columns.Add(new TableColumn(roomResultsDefinition, definitionType.GetProperty("NumberOfHoursWithPmvBelow05"), 7));
        }
    }
}
