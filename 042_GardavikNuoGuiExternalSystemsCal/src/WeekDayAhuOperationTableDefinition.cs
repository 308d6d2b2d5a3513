/*
 * Week-day table for air-handling operation results. Rows and data handling come from
 * WeekDayTableDefinitionBase, and this class adds only its own type id and caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class WeekDayAhuOperationTableDefinition : WeekDayTableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("63B7ACE0-3EB4-40C2-B7CF-E2E499B5B651");

        /// <summary>
        /// Both arguments pass unchanged to the base.
        /// </summary>
        public WeekDayAhuOperationTableDefinition(WeekDayAhuOperationResultsDefinition weekDayAhuOperationResultsDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc) : base(weekDayAhuOperationResultsDefinition, weekDaysFunc)
        {
        }

        public override string Caption => Properties.Resources.AhuOperationCaption;
    }
}
