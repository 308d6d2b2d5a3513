/*
 * Defines the mechanical-unbalance table over room-pair rows that come from the caller's selector.
 * The base receives the message to show when there are no rows. The constructor registers five
 * columns from the room-pair result definition: room name, the day, night and conditional
 * unbalance rates, and the destination room name. It then takes that definition's coupling
 * specification.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(UseShortColumnHeaders = true, SuppressCaption = true, SuppressContainerColumns = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class MechanicalUnbalanceTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;
        public MechanicalUnbalanceTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomPairsFunc) : base(roomPairsFunc, false, Properties.Resources.MechanicalUnbalanceAbsent)
        {
            // This is set before AddRoomDataColumns because that method depends on _module.
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }
        public override Guid TypeId => new Guid("E7C9F38C-4AAA-42D5-BBEC-E794D8787A01");
        public override string Caption => Properties.Resources.MechanicalUnbalanceCaption;
        public override CouplingSpecification CouplingSpecification { get; }
        private CouplingSpecification AddRoomDataColumns()
        {
            // The module is given a factory, so it can return the room-pair result definition it
            // already holds or create one.
            var roomPairDefinition = _module.GetOrCreateResultDefinition(() => new RoomPairResultsDefinition(_module));
            var roomPairType = roomPairDefinition.DataType;
            // Using nameof keeps these column lookups tied to RoomPairData members, and
            // GetProperty yields null for any name that is not a public property. Positions 0 to 4
            // run contiguously, so the room name comes first and the destination room name comes
            // last.
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.RoomName)), 0));
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.FlowRateMechanicalUnbalanceDay)), 1));
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.FlowRateMechanicalUnbalanceNight)), 2));
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.FlowRateMechanicalUnbalanceConditional)), 3));
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.DestinationRoomName)), 4));
            return roomPairDefinition.CouplingSpecification;
        }
    }
}
