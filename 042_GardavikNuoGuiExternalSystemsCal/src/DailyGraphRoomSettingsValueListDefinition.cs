/*
 * Room-typed value-list render definition for daily-graph settings, adding only a fixed
 * identifier.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;

    public class DailyGraphRoomSettingsValueListDefinition : DailyGraphSettingsValueListDefinition
    {
        public override Guid TypeId => new Guid("7D60F87D-E536-4D2D-BE09-E8D67AE87D96");

        /// <summary>
        /// Accepts only the room settings definition, so the render definition cannot be paired
        /// with the Ahu settings.
        /// </summary>
        public DailyGraphRoomSettingsValueListDefinition(DailyGraphRoomSettingsDefinition dailyGraphSettingsDefinition)
            : base(dailyGraphSettingsDefinition)
        {
        }
    }
}
