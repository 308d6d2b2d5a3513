/*
 * Supplies the explanation text for the interzonal-flows cluster, with its caption suppressed by
 * the layout attribute. GetText returns the same mechanical ventilation explanation resource used
 * by the other explanation definitions.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class InterzonalFlowsExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Properties.Resources.InterzonalFlowsCaption;
        public override Guid TypeId { get; } = new Guid("4051F743-DC60-4542-AB55-2F8A04347D65");
        public override string GetText() => Properties.Resources.MechanicalVentilationExplanationText;
    }
}
