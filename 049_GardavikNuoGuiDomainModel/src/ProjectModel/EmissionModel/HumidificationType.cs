/*
 * Four humidifier types, 0 to 3: gas- and electricity-driven steam vaporizers at 0 and 1, then
 * ultrasonic at 2 and adiabatic at 3.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HumidificationType : int
    {
        GasDrivenSteamVaporizer = 0,
        ElectricityDrivenSteamVaporizer = 1,
        UltrasonicHumidifier = 2,
        AdiabaticHumidifier = 3,
    }
}
