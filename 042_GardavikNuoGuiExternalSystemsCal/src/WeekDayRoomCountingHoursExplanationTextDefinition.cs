/*
 * Supplies the fixed explanation text placed after the weekday counting-hours table in each room's
 * repeat. It has a suppressed caption and no visibility condition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class WeekDayRoomCountingHoursExplanationTextDefinition : PlainTextDefinitionBase
    {
        /// <summary>
        /// The caption is still defined, although the layout attribute suppresses its display in
        /// the cluster.
        /// </summary>
        public override string Caption => Resources.RoomCountingHoursCaption;

        public override string GetText()
        {
            return Resources.CountingHoursExplanationText;
        }

        public override Guid TypeId { get; } = new Guid("778D074C-CF2F-4B33-AEB9-439C2ECC8037");
    }
}
