/*
 * Reports an engine error by its ErrorKey alone, attaching no room or other element. Log ignores
 * all four of its arguments, so callers may pass null for any of them.
 */
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class SimpleErrorLogger : HeatLossErrorLoggerBase
    {
        internal SimpleErrorLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey) { }

        internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
        {
            Logger.NotifyUser(ErrorKey);
        }
    }
}
