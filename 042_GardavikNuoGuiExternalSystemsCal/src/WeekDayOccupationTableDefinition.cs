/*
 * Week-day table for occupation results. Data and row selection come from
 * WeekDayTableDefinitionBase, and this class sets only its type id and caption.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class WeekDayOccupationTableDefinition : WeekDayTableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("45674905-1B1C-47AB-8200-E2ED76DBC8D8");

        /// <summary>
        /// The results definition and week-day selector are forwarded unchanged to the base.
        /// </summary>
        public WeekDayOccupationTableDefinition(WeekDayOccupationResultsDefinition weekDayOccupationResultsDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc) : base(weekDayOccupationResultsDefinition, weekDaysFunc)
        {
        }

        public override string Caption => Properties.Resources.OccupationCaption;
    }
}
