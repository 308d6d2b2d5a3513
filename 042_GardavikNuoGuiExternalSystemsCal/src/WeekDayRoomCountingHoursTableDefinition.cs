/*
 * Week-day table for room counting-hours results. All behaviour comes from
 * WeekDayTableDefinitionBase, and this class contributes only its type id and caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class WeekDayRoomCountingHoursTableDefinition : WeekDayTableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("FFB3B251-4415-446F-B882-0100B18D9512");

        /// <summary>
        /// Forwards both arguments unchanged, so the selector decides which week-day containers
        /// become rows.
        /// </summary>
        public WeekDayRoomCountingHoursTableDefinition(WeekDayRoomCountingHoursResultsDefinition weekDayRoomCountingHoursResultsDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc) : base(weekDayRoomCountingHoursResultsDefinition, weekDaysFunc)
        {
        }

        public override string Caption => Properties.Resources.RoomCountingHoursCaption;
    }
}
