/*
 * Supplies the explanation text for the mechanical-ventilation cluster, with its caption
 * suppressed, from the mechanical ventilation explanation resource.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class MechanicalVentilationExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Properties.Resources.MechanicalVentilationCaption;
        public override Guid TypeId { get; } = new Guid("E51C61C8-0325-44FD-80EA-812A76061E1F");
        public override string GetText() => Properties.Resources.MechanicalVentilationExplanationText;
    }
}
