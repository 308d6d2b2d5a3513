/*
 * Defines a hidden room results table for the cooling need calculation. Rows come from the
 * supplied rooms function. Columns are bound by reflection to named properties of the room results
 * data type, and the coupling specification is taken from the same results definition.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    [Visible(false)]
    [Icon(IconType = IconType.Table)]
    [HelpUrl(Namespace = "https://support.help.example/support/elements/online-help/resultaten/koellast/")]
    [Help(Keyword = "tabellen")]
    public class RoomTableDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("442DB694-4123-4C78-8D80-926B007023C0");

        public RoomTableDefinition(
            Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc,
            CoolingNeedRoomResultsDefinition roomResultsDefinition)
            : base(roomsFunc, false)
        {
            // The null check runs only after the base constructor has already received roomsFunc.
            // Without it, the property reads below would fail with a NullReferenceException.
            if (roomResultsDefinition == null)
            {
                throw new ArgumentNullException(nameof(roomResultsDefinition));
            }

            this.CouplingSpecification = roomResultsDefinition.CouplingSpecification;

            // Type.GetProperty returns null for a name the data type does not declare, so these
            // strings must match property names on roomResultsDefinition.DataType exactly.
            Type valuesType = roomResultsDefinition.DataType;
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("Month"), 0));
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("HourOfDay"), 1));
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("MaxSensibleCoolingNeed"), 2));
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("MaxLatentCoolingNeed"), 2));
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("MaxCoolingNeed"), 2));
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("MaxCoolingNeedPerSquareMeter"), 3));
            Columns.Add(new TableColumn(roomResultsDefinition, valuesType.GetProperty("MaxCoolingNeedPerCubicMeter"), 4));
        }

        public override string Caption => Properties.Resources.CoolingNeedCalculation_RoomResults;

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
