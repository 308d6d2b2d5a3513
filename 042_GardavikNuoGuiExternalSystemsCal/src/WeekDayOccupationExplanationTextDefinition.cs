/*
 * Supplies the fixed explanation text placed before the weekday occupation table. It has a
 * suppressed caption and no visibility condition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The caption and its visibility and position controls are suppressed, so only the explanation
    /// body appears beside the table.
    /// </summary>
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class WeekDayOccupationExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Resources.OccupationCaption;

        public override string GetText()
        {
            return Resources.OccupationExplanationText;
        }

        public override Guid TypeId { get; } = new Guid("96F813DB-78A5-4969-A7E7-209C39339240");
    }
}
