/*
 * Supplies a fixed comfort explanation from the resources as a plain-text block, with the caption,
 * position change and visibility change suppressed. It reuses the comfort data caption.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class RoomComfortExplanationTextDefinition : PlainTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("AA61C945-4DB8-436C-89C1-ED27995ACEDB");
        public override string Caption => Resources.ComfortDataCaption;

        /// <summary>
        /// Returns the same resource string on every call; nothing here depends on data or context.
        /// </summary>
        public override string GetText()
        {
            return Resources.RoomComfortExplanationText;
        }
    }
}
