/*
 * Reports a room-requirement engine error by sending its ErrorKey with the room. The building
 * part, construction and additional data passed to Log go unused.
 */
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class RoomRequirementLogger : HeatLossErrorLoggerBase
    {
        internal RoomRequirementLogger(int engineErrorId, ErrorKey errorKey) : base(engineErrorId, errorKey) { }

        internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
        {
            Logger.NotifyUser(ErrorKey, room);
        }
    }
}
