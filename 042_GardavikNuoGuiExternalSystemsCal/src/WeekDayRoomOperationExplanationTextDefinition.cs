/*
 * Supplies the fixed explanation text for room operation. It has a suppressed caption and no
 * visibility condition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class WeekDayRoomOperationExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override string Caption => Resources.RoomOperationCaption;

        public override string GetText()
        {
            // Shares OperationExplanationText with the AHU operation text, so changing the
            // resource changes both.
            return Resources.OperationExplanationText;
        }
        public override Guid TypeId { get; } = new Guid("911EFC1A-2F3D-4FC6-8A8C-E1D2E78C3A76");
    }
}
