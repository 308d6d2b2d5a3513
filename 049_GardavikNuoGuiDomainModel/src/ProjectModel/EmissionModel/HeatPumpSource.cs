/*
 * Five heat pump sources, 0 to 4, with Ground as the default. No base type is written, so the
 * values are int.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatPumpSource
    {
        Ground = 0,
        GroundWater = 1,
        OutsideAir = 2,
        ReturnAir = 3,
        SurfaceWater = 4,
    }
}
