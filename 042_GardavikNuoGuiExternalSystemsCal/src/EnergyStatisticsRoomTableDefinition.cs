/*
 * Builds a room table of local device heat and cold supply from detailed room results. The
 * constructor fetches the module's detailed room results definition and adds six columns that read
 * its data type by reflection. It then takes the table's coupling specification from that same
 * definition.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [Icon(IconType = IconType.Table64)]
    public class EnergyStatisticsRoomTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId { get; } = new Guid("AE56BA9A-1C17-4D92-93C1-D3D11635915F");

        public EnergyStatisticsRoomTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc, false)
        {
            _module = module;
            // The coupling specification is read-only and set once here, after _module is
            // assigned, because the column method needs the module to get the definition.
            CouplingSpecification = AddDetailedRoomResultsColumns();
        }

        public override string Caption => Properties.Resources.EnergyStatisticsRoomTableCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDetailedRoomResultsColumns()
        {
            var detailedRoomResultsDefinition = _module.GetOrCreateResultDefinition<DetailedRoomResultsDefinition>();
            var definitionType = detailedRoomResultsDefinition.DataType;
            // Member names are looked up by string on DataType, so if a name stops matching,
            // GetMethod or GetProperty returns null for that column. Heat columns take positions 0
            // to 2 and cold columns 3 to 5.
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetAggregatedLocalDevicesHeatSupply"), 0));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetProperty("MaximumLocalDevicesHeatSupply"), 1));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetProperty("TimeWithMaximumLocalDevicesHeatSupply"), 2));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetMethod("GetAggregatedLocalDevicesColdSupply"), 3));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetProperty("MaximumLocalDevicesColdSupply"), 4));
            Columns.Add(new TableColumn(detailedRoomResultsDefinition, definitionType.GetProperty("TimeWithMaximumLocalDevicesColdSupply"), 5));
            return detailedRoomResultsDefinition.CouplingSpecification;
        }
    }
}
