/*
 * Seven floor mass types. Light, medium and heavy each come as a closed-ceiling value at an even
 * number and an open-ceiling value at the next odd number, from 0 to 5. ThermalMassOpenCeiling
 * comes last at 6.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum FloorConstructionMassType : int
    {
        LightMassClosedCeiling = 0,
        LightMassOpenCeiling = 1,
        MediumMassClosedCeiling = 2,
        MediumMassOpenCeiling = 3,
        HeavyMassClosedCeiling = 4,
        HeavyMassOpenCeiling = 5,
        ThermalMassOpenCeiling = 6,
    }
}
