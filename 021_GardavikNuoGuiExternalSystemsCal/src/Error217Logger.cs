/*
 * Reports an engine error against a room. When the extra data is a numeric string, it is read as a
 * heating system type id, and the user is notified with that type's display name. Any other extra
 * data, including null, produces a bad-data notice for the room instead.
 */
using System.Globalization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class Error217Logger : RoomEmissionLogger
    {
        internal Error217Logger(int engineErrorId, ErrorKey errorKey)
            : base(engineErrorId, errorKey)
        {
        }

        internal override void Log(RoomBase room, BuildingPartBase buildingPart, ConstructionBase construction, object additionalData)
        {
            // The string is parsed as a floating-point number in invariant culture and then cast
            // to int. So "3", "3.0" and "3.7" all look up type "3", and "1e2" looks up "100".
            if (additionalData is string typeSysId &&
                double.TryParse(typeSysId, NumberStyles.Float, CultureInfo.InvariantCulture, out var id))
            {
                var heatingSystemType = ProjectImport.GetHeatingSystemType(((int)id).ToString());
                Logger.NotifyUserFormat(room, ErrorKey, heatingSystemType.GetDisplayName());
            }
            else
            {
                Logger.NotifyUserFormat(room, ErrorKey.UnableToLogBadDataFound);
            }
        }
    }
}
