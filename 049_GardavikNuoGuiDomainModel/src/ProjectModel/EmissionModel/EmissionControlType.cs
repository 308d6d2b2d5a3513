/*
 * Eight control targets: air temperature at 0 and comfort temperature at 1, then six
 * adaptive-limit variants. Classes A to C for Alpha sit at 2 to 4 and for Beta at 5 to 7, so Beta
 * class B is 6.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum EmissionControlType : int
    {
        AirTemperature = 0,
        ComfortTemperature = 1,
        AdaptiveTemperatureLimitsClassAForAlpha = 2,
        AdaptiveTemperatureLimitsClassBForAlpha = 3,
        AdaptiveTemperatureLimitsClassCForAlpha = 4,
        AdaptiveTemperatureLimitsClassAForBeta = 5,
        AdaptiveTemperatureLimitsClassBForBeta = 6,
        AdaptiveTemperatureLimitsClassCForBeta = 7,
    }
}
