/*
 * Defines the mechanical-ventilation table, with one row per room taken from the caller's
 * selector. The constructor adds six columns from the room input result definition and then adopts
 * that definition's coupling specification. The columns cover supply and exhaust rates for the
 * day, night and conditional periods. The layout attribute fixes the widths of the tag-number and
 * name container columns in em units.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(UseShortColumnHeaders = true, SuppressCaption = true, ContainerTagNumberColumnWidth = 1.8,
                     ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.EM, ContainerNameColumnWidth = 3.2,
                     ContainerNameColumnWidthUnit = TypographyWidthUnit.EM, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class MechanicalVentilationTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <summary>
        /// No empty-table message is passed to the base here, unlike the room-pair tables.
        /// </summary>
        public MechanicalVentilationTableDefinition(ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc) : base(roomsFunc, false)
        {
            // This assignment must come before AddRoomDataColumns, which reads _module.
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }

        public override Guid TypeId => new Guid("63ECA2BD-27BA-46B8-A072-33DDCCA6DE94");
        public override string Caption => Properties.Resources.MechanicalVentilationCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            // This uses the generic get-or-create overload without a factory, unlike the room-pair
            // tables.
            var roomDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
            var roomType = roomDefinition.DataType;
            // The columns run in supply/exhaust pairs ordered by period. Day takes positions 0 and
            // 1, night takes 2 and 3, and conditional takes 4 and 5. Each property is found
            // through nameof on RoomData.
            Columns.Add(new TableColumn(roomDefinition,
                roomType.GetProperty(nameof(RoomData.SupplyFlowRateMechanicalVentilationDay)), 0));
            Columns.Add(new TableColumn(roomDefinition,
                roomType.GetProperty(nameof(RoomData.ExhaustFlowRateMechanicalVentilationDay)), 1));

            Columns.Add(new TableColumn(roomDefinition,
                roomType.GetProperty(nameof(RoomData.SupplyFlowRateMechanicalVentilationNight)), 2));
            Columns.Add(new TableColumn(roomDefinition,
                roomType.GetProperty(nameof(RoomData.ExhaustFlowRateMechanicalVentilationNight)), 3));

            Columns.Add(new TableColumn(roomDefinition,
                roomType.GetProperty(nameof(RoomData.SupplyFlowRateMechanicalVentilationConditional)), 4));
            Columns.Add(new TableColumn(roomDefinition,
                roomType.GetProperty(nameof(RoomData.ExhaustFlowRateMechanicalVentilationConditional)), 5));


            return roomDefinition.CouplingSpecification;
        }
    }
}
