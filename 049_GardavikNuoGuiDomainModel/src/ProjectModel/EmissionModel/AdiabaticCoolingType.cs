/*
 * Two adiabatic cooling options: OutsideAirEfficiency at 0 and a dew-point variant at 1. The
 * default is OutsideAirEfficiency.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum AdiabaticCoolingType : int
    {
        OutsideAirEfficiency = 0,
        OxycomDewPoint = 1,

    }
}
