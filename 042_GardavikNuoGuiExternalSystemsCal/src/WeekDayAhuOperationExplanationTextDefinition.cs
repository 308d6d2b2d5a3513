/*
 * Supplies the fixed explanation text shown beside the weekday AHU operation table. It has no
 * visibility condition and uses a suppressed caption.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The caption and its visibility and position controls are suppressed, so only the text body
    /// is shown.
    /// </summary>
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class WeekDayAhuOperationExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Resources.AhuOperationCaption;

        public override string GetText()
        {
            // Uses the same resource as the room operation explanation, so both clusters show
            // identical wording.
            return Resources.OperationExplanationText;
        }
        public override Guid TypeId { get; } = new Guid("268EF6AF-8D94-401C-82AC-A971E094EC9D");
    }
}
