/*
 * Value-list render definition for the distribution net daily graph settings; it passes the
 * settings definition to its base and only adds a fixed type id.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class DailyGraphDistributionNetSettingsValueListDefinition : DailyGraphSettingsValueListDefinition
    {
        public DailyGraphDistributionNetSettingsValueListDefinition(DailyGraphDistributionNetSettingsDefinition dailyGraphSettingsDefinition) : base(dailyGraphSettingsDefinition)
        {
        }

        public override Guid TypeId
        {
            get { return new Guid("B44F0BCE-D853-454B-9BA5-2DD1A947C06B"); }
        }
    }
}
