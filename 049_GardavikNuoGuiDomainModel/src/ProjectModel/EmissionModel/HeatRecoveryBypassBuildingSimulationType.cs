/*
 * Three bypass options, 0 to 2. NoBypass shares its name and number with HeatRecoveryBypassType,
 * but 1 and 2 are different members there.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatRecoveryBypassBuildingSimulationType : int
    {
        NoBypass = 0,
        SupplyAirTemperatureControlledBypass = 1,
        OutdoorTemperatureControlledBypass = 2,
    }
}
