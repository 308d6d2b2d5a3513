/*
 * Defines a hidden per-room results table that interleaves columns from two result definitions:
 * the 2023 room heat loss results and the room required power results. Both are obtained from the
 * module by type, and the table adopts the heat loss definition's coupling specification. Column
 * indices are written out as literals rather than counted, which lets one column sit at a
 * fractional position.
 */
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [TableLayout(UseShortColumnHeaders = true)]
    [Visible(false)]
    public class RoomTableDefinition2023 : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        /// <summary>
        /// Initialised once per instance, unlike the sibling tables whose expression-bodied TypeId
        /// creates a new equal Guid on each read.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("CCE4E612-1DA8-4581-9FBA-463A385EE627");

        public RoomTableDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc) : base(roomsFunc, false)
        {
            _module = module;
            // Runs after _module is assigned; AddColumns reads both result definitions through it.
            CouplingSpecification = AddColumns();
        }

        public override string Caption => Resources.HeatLossCalculation_RoomResults;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds 19 columns from the two definitions, in the order the literal indices give. The two
        /// sources alternate: heat loss for indices 0 to 3, power for 4 to 9, then both mixed from
        /// 10 onward.
        /// </summary>
        private CouplingSpecification AddColumns()
        {
            // Both definitions are requested by type alone, with no factory lambda and no module
            // argument.
            var heatLossResultDefinition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition2023>();
            var roomPowerResultDefinition = _module.GetOrCreateResultDefinition<RoomRequiredPowerResultsDefinition>();

            Type heatLossResultDataType = heatLossResultDefinition.DataType;
            Type powerResultDataType = roomPowerResultDefinition.DataType;

            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.IssoPublicationShortDescription)), 0));
            // The index is numeric and need not be an integer or contiguous: HasHeatingSystem
            // takes 1.5, and no column uses 1.
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.HasHeatingSystem)), 1.5));
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.DesignTemperature)), 2));
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.CorrectionFactor)), 3));

            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.TransmissionLossToOutside)), 4));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.TransmissionLossToUnheatedSpaces)), 5));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.TransmissionLossToHeatedSpaces)), 6));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.TransmissionLossToGround)), 7));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.InfiltrationLoss)), 8));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.HeatGain)), 9));

            // The heat loss definition resumes here at 10, between power columns 4 to 9 and 11 to
            // 13.
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.HeatLossBasic)), 10));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.TransmissionLossToAdjacentBuilding)), 11));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.VentilationLoss)), 12));
            Columns.Add(new TableColumn(roomPowerResultDefinition, powerResultDataType.GetProperty(nameof(RoomRequiredPowerData.ReheatFactor)), 13));
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.HeatLossAdditional)), 14));

            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.HeatLossTotal)), 15));
            Columns.Add(new TableColumn(heatLossResultDefinition,
                heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.HeatLossPerSquareMeter)), 16));
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.HeatLossPerCubicMeter)), 17));

            // SystemHeatLoss takes the highest index, 18, after the per-area and per-volume
            // values.
            Columns.Add(new TableColumn(heatLossResultDefinition, heatLossResultDataType.GetProperty(nameof(HeatLossRoomResults2023.SystemHeatLoss)), 18));
            // Coupling follows the heat loss definition, even though more than half of the earlier
            // columns come from the power definition.
            return heatLossResultDefinition.CouplingSpecification;
        }
    }
}
