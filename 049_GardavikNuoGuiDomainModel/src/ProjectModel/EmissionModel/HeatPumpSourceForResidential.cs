/*
 * Heat pump sources for residential buildings: ground, groundwater or outside air, a subset of the
 * non-residential options.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum HeatPumpSourceForResidential
    {
        Ground,
        GroundWater,
        OutsideAir
    }
}
