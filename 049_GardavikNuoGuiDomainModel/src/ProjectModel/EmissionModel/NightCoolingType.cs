/*
 * Night cooling uses OutsideAir (0), Chiller (1) or OutsideAirAndChiller (2). These are plain
 * values, not flags, so 2 is not 0 | 1.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum NightCoolingType
    {
        OutsideAir = 0,
        Chiller = 1,
        OutsideAirAndChiller = 2,
    }
}
