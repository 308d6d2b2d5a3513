/*
 * Settings definition for the distribution net daily graph; it has a fixed type id and hands the
 * owning image definition to the daily graph settings base.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class DailyGraphDistributionNetSettingsDefinition : DailyGraphSettingsDefinition
    {
        public override Guid TypeId { get; } = new Guid("AC52F914-FF30-45A5-B8F5-3CF6613CCEB9");

        public DailyGraphDistributionNetSettingsDefinition(DailyGraphDistributionNetImageDefinition dailyGraphImageDefinition)
            : base(dailyGraphImageDefinition)
        {
        }
    }
}
