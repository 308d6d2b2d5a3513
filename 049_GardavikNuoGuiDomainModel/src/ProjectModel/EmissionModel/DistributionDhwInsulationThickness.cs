/*
 * Three thickness bands, 0 to 2, with the same names and numbers as
 * DistributionDhwInsulationThicknessSimple. They are still distinct types, so moving between them
 * needs a cast.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DistributionDhwInsulationThickness : int
    {
        SmallInsulationThickness = 0,
        MediumInsulationThickness = 1,
        LargeInsulationThickness = 2,
    }
}
