/*
 * Defines the weekday persons table for room internal heat gains. It passes the results definition
 * and the weekday-group delegate to the base table, with null as the third argument. The table is
 * shown only when the room has a persons unit, the reverse of IhgPersonsAbsentTextDefinition.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The predicate is referenced by name, so the private method below must keep this exact name.
    /// </summary>
    [Visible(false, "WeekDayIhgPersonsTableIsVisible")]
    public class WeekDayIhgPersonsTableDefinition : WeekDayTableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("5A6FE90D-FCBF-4A68-BE7E-D662FB0BD3F0");

        public WeekDayIhgPersonsTableDefinition(WeekDayIhgPersonsResultsDefinition weekDayIhgPersonsResultsDefinition,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> weekDaysFunc)
            : base(weekDayIhgPersonsResultsDefinition, weekDaysFunc, null)
        {
        }

        public override string Caption => Resources.PersonsCaption;

        private static bool WeekDayIhgPersonsTableIsVisible(DataContainerContext dataContainerContext)
        {
            var roomBase = dataContainerContext.GetLastDataContainer<RoomBase>();
            var resultData = roomBase.GetResultData<RoomData>(dataContainerContext.CalculationProcess);
            // Non-null units show the table; null shows the absence text instead. The check needs
            // a RoomBase as the last container in the context.
            return resultData.IhgPowerUnitPersons != null;
        }
    }
}
