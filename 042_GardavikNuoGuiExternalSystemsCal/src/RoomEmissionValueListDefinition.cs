/*
 * Defines a two-entry value list of emission settings for one room: the emission control type and
 * whether the room has emission devices. The row selector yields the last room data container from
 * the context. The value-list layout and the header and table widths present the room as
 * label/value pairs rather than a grid.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true, TableWidth = 12, TableWidthUnit = TypographyWidthUnit.EM,
                     ShowAsValueList = true, SuppressContainerColumns = true, 
                     TableHeaderWidth = 6, TableHeaderWidthUnit = TypographyWidthUnit.EM)]
    public class RoomEmissionValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;
        /// <summary>
        /// The base constructor runs before this instance exists, so it receives a static method
        /// group rather than a lambda over instance state.
        /// </summary>
        public RoomEmissionValueListDefinition(ModuleBase module) : base(GetRoomsFunc, false)
        {
            _module = module;
            CouplingSpecification = AddRoomDataColumns();
        }

        /// <summary>
        /// This iterator is lazy: the context is queried only when the rows are enumerated. It
        /// yields exactly one element per enumeration.
        /// </summary>
        private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
        {
            yield return dataContainerContext.GetLastDataContainer<RoomBase>();
        }

        public override Guid TypeId => new Guid("774A3363-3306-487A-9343-BEEEE2788FE4");
        public override string Caption => Properties.Resources.EmissionCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            var roomDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();
            var roomType = roomDefinition.DataType;
            // The emission control type is at position 0 and the device flag is at position 1.
            // Both properties are found on RoomData through nameof.
            Columns.Add(new TableColumn(roomDefinition, roomType.GetProperty(nameof(RoomData.EmissionControlType)), 0));
            Columns.Add(new TableColumn(roomDefinition, roomType.GetProperty(nameof(RoomData.HasEmissionDevices)), 1));

            return roomDefinition.CouplingSpecification;
        }
    }
}
