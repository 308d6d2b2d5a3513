/*
 * Heat sources a heat pump can draw on in non-residential buildings; return air and surface water
 * appear only here, not in the residential list.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HeatPumpSourceForNonResidential
    {
        Ground,
        GroundWater,
        OutsideAir,
        ReturnAir,
        SurfaceWater
    }
}
