/*
 * Settings definition for the project daily graph; it has a fixed type id and hands the owning
 * image definition to the daily graph settings base.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class DailyGraphProjectSettingsDefinition : DailyGraphSettingsDefinition
    {
        public override Guid TypeId { get; } = new Guid("8BBBC5A0-21CE-48C6-96C2-F734D843671F");

        public DailyGraphProjectSettingsDefinition(DailyGraphProjectImageDefinition dailyGraphImageDefinition)
            : base(dailyGraphImageDefinition)
        {
        }
    }
}
