/*
 * Supplies the explanation text for the mechanical-unbalance cluster, with its caption suppressed.
 * The text is the shared mechanical ventilation explanation resource.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class MechanicalUnbalanceExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Properties.Resources.MechanicalUnbalanceCaption;
        public override Guid TypeId { get; } = new Guid("F259DE6B-A22C-41E4-814B-24EB341BBFCB");
        public override string GetText() => Properties.Resources.MechanicalVentilationExplanationText;
    }
}
