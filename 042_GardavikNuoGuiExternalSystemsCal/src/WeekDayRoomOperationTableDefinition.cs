/*
 * Week-day table for room operation results, used by the room operation-input cluster. Behaviour
 * comes from WeekDayTableDefinitionBase, and this class adds only its type id and caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class WeekDayRoomOperationTableDefinition : WeekDayTableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("17FD13D3-DEE3-4883-BE11-6C55E70DAA20");

        /// <summary>
        /// Both arguments pass unchanged to the base constructor.
        /// </summary>
        public WeekDayRoomOperationTableDefinition(WeekDayRoomOperationResultsDefinition weekDayRoomOperationResultsDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc) : base(weekDayRoomOperationResultsDefinition, weekDaysFunc)
        {
        }

        public override string Caption => Properties.Resources.RoomOperationCaption;
    }
}
