/*
 * Room-typed productivity-chart settings value list that only adds a fixed type identifier.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
    using Gardavik.Plugin.Framework;

    public class ProductivityChartRoomSettingsValueListDefinition : ProductivityChartSettingsValueListDefinition
    {
        public override Guid TypeId => new Guid("B0A6D5B8-7CC5-4CFB-B00A-A3383777422C");

        /// <summary>
        /// Accepts only the room settings definition, so this value list stays paired with room
        /// productivity settings.
        /// </summary>
        public ProductivityChartRoomSettingsValueListDefinition(ProductivityChartRoomSettingsDefinition productivityChartSettingsDefinition)
            : base(productivityChartSettingsDefinition)
        {
        }
    }
}
