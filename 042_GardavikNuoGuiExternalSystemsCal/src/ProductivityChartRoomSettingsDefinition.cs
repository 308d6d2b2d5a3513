/*
 * Room-level productivity chart settings: it adds only a fixed TypeId and passes the room image
 * definition to the shared base, which supplies the caption and the settings data.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class ProductivityChartRoomSettingsDefinition : ProductivityChartSettingsDefinition
    {
        public sealed override Guid TypeId { get; } = new Guid("228511F2-4187-47FB-9283-910418AABC09");

        public ProductivityChartRoomSettingsDefinition(ProductivityChartRoomImageDefinition productivityChartImageDefinition)
            : base(productivityChartImageDefinition)
        {
        }
    }
}
