/*
 * Defines a hidden per-room table with short column headers and no caption. It adds a single room
 * heat loss result column to the columns the base class sets up. It also points to a separate
 * totals table through IAggregatedTableProvider.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(
        SuppressCaption = true,
        UseShortColumnHeaders = true,
        ContainerTagNumberColumnWidth = 1.8,
        ContainerTagNumberColumnWidthUnit = TypographyWidthUnit.Cm)]
    public class RoomTableWithShortHeadersDefinition : RoomTableDefinitionBase, IAggregatedTableProvider
    {
        readonly HeatLossCalculationModule _module;

        public override Guid TypeId { get; } = new Guid("6F1F374A-14C0-4124-A2F4-BD8ECE5B125E");

        public RoomTableWithShortHeadersDefinition(HeatLossCalculationModule module,
            Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc,
            TableDefinitionBase roomTotalsTableDefinition) : base(module, roomsFunc)
        {
            // Must be set before AddRoomResultsColumns runs, because that method reads it to get
            // the room result definition.
            _module = module;
            AggregatedTableDefinition = roomTotalsTableDefinition;
            AddRoomResultsColumns();
        }

        public override string Caption => Resources.PerRoomCaption;

        public virtual TableDefinitionBase AggregatedTableDefinition { get; }

        private void AddRoomResultsColumns()
        {
            var resDefinition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition>();
            var type = resDefinition.DataType;
            // The property is looked up by name on the definition's DataType. Type.GetProperty
            // returns null if that type has no IssoPublication property.
            Columns.Add(new TableColumn(resDefinition, type.GetProperty(nameof(HeatLossRoomResults.IssoPublication)), -1));
        }
    }
}
