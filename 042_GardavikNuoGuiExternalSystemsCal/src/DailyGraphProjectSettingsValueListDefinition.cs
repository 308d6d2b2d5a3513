/*
 * Value-list render definition for the project daily graph settings; it passes the settings
 * definition to its base and only adds a fixed type id.
 */
using System;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class DailyGraphProjectSettingsValueListDefinition : DailyGraphSettingsValueListDefinition
    {
        public DailyGraphProjectSettingsValueListDefinition(DailyGraphProjectSettingsDefinition dailyGraphSettingsDefinition) : base(dailyGraphSettingsDefinition)
        {
        }

        public override Guid TypeId
        {
            get { return new Guid("67E4F139-33AA-4B5E-A4A5-5274E82D0D61"); }
        }
    }
}
