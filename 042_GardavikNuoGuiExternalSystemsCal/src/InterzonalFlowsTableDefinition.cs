/*
 * Defines the interzonal-flows table over room-pair rows that come from a selector supplied by the
 * caller. The base receives the message to show when no rows exist. The constructor adds three
 * columns taken from the room-pair result definition, then adopts that definition's coupling
 * specification. This ties the columns and the coupling to the same definition instance.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(UseShortColumnHeaders = true, SuppressCaption = true, SuppressContainerColumns = true, 
                     SuppressVisibilityChange = true, SuppressPositionChange = true, TableWidth = 13, TableWidthUnit = TypographyWidthUnit.EM)]
    public class InterzonalFlowsTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;
        public InterzonalFlowsTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomPairsFunc) : base(roomPairsFunc, false, Properties.Resources.InterzonalFlowsAbsent)
        {
            // This must be assigned before AddRoomDataColumns runs, because that method reads
            // _module to reach the result definition.
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }
        public override Guid TypeId => new Guid("E1E1F8C2-E3C7-442E-9831-AE77A9F59E9E");
        public override string Caption => Properties.Resources.InterzonalFlowsCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            // The factory lambda is handed to the module, which decides whether to build a new
            // definition or return the one it holds.
            var roomPairDefinition = _module.GetOrCreateResultDefinition(() => new RoomPairResultsDefinition(_module));
            var roomPairType = roomPairDefinition.DataType;
            // The columns find their properties through nameof, so renaming a RoomPairData member
            // keeps them in step. GetProperty returns null for a name that is not a public
            // property. The last argument is the column position, set to 0, 1 and 4 here.
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.RoomName)), 0));
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.FlowRateInterzonal)), 1));
            Columns.Add(new TableColumn(roomPairDefinition, roomPairType.GetProperty(nameof(RoomPairData.InterzonalRoomName)), 4));
            
            return roomPairDefinition.CouplingSpecification;
        }
    }
}
