/*
 * Defines a value list table of a room's lighting internal heat gain inputs. Its visibility is
 * decided per room by a static method named in the Visible attribute. The row source yields only
 * the last room in the context path, so the list always describes the room currently rendered. The
 * constructor stores the module first. It then adds eight RoomData columns from the module's room
 * input results definition and takes the table coupling from that same results definition. The
 * table counts as visible only when the room's data carries a lighting power unit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [TableLayout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true,
        ShowAsValueList = true, SuppressContainerColumns = true, TableWidth = 15, TableWidthUnit = TypographyWidthUnit.Centimetre,
        TableHeaderWidth = 9, TableHeaderWidthUnit = TypographyWidthUnit.Centimetre)]
    [Visible(visible: false,visiblePropertyName:nameof(IhgLightingValueListIsVisible))]
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global", Justification = "Instantiated via reflection.")]
    public class IhgLightingValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public override Guid TypeId => new Guid("DD0997C2-D9B6-4C48-B3A1-79B2DA7C7E42");

        /// <summary>
        /// GetRoomsFunc is passed as the row source, and the null and false arguments go to the
        /// base constructor unchanged.
        /// </summary>
        public IhgLightingValueListDefinition(ModuleBase module)
            : base(GetRoomsFunc, false, null)
        {
            _module = module;

            // AddRoomDataColumns reads _module, so the assignment above must come first or the
            // results definition lookup fails.
            CouplingSpecification = AddRoomDataColumns();
        }

        private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
        {
            // Exactly one row is yielded, taken from the current context, even when several rooms
            // exist.
            yield return dataContainerContext.GetLastDataContainer<RoomBase>();
        }

        public override string Caption => Resources.LightingCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddRoomDataColumns()
        {
            var resultsDefinition = _module.GetOrCreateResultDefinition<RoomInputResultsDefinition>();

            var roomDataType = resultsDefinition.DataType;

            // Positions run 0 to 6; the absolute and the specific lighting power columns both use
            // 0.
            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.IhgPowerLighting)),
                0d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.IhgSpecificPowerLighting)),
                0d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.LightingControlType)),
                1d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.DaylightIntensityForLightingOn)),
                2d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.DaylightIntensityForLightingOff)),
                3d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.IhgLatentFractionLighting)),
                4d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.IhgSensibleFractionLighting)),
                5d));

            Columns.Add(new TableColumn(resultsDefinition,
                roomDataType.GetProperty(nameof(RoomData.IhgConvectiveFractionLighting)),
                6d));

            // The table adopts the results definition's coupling, so it binds at the same level as
            // the RoomData it reads.
            return resultsDefinition.CouplingSpecification;
        }

        /// <summary>
        /// Nothing calls this directly; the Visible attribute names it through nameof, and the
        /// framework calls it per context.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local", Justification = "Dynamic member used for visibility")]
        private static bool IhgLightingValueListIsVisible(DataContainerContext dataContainerContext)
        {
            var currentRoom = dataContainerContext.GetLastDataContainer<RoomBase>();

            // The room's RoomData is read for the running calculation process; a null
            // IhgPowerUnitLighting hides the whole lighting list for that room.
            return currentRoom.GetResultData<RoomData>(dataContainerContext.CalculationProcess).IhgPowerUnitLighting != null;
        }
    }
}
