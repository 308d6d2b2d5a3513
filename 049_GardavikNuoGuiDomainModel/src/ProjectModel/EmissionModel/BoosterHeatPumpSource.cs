/*
 * Three booster heat pump sources, 0 to 2. The number in a member's name is not its integer; for
 * example, HeatingSystem40Degrees is 1.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BoosterHeatPumpSource : int
    {
        HeatingSystem24Degrees = 0,
        HeatingSystem40Degrees = 1,
        HeatingSystemAndBuildingCooling = 2,
    }
}
