/*
 * Three thickness bands, 0 to 2, that match DistributionDhwInsulationThickness by name and number.
 * An unset field reads as SmallInsulationThickness.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DistributionDhwInsulationThicknessSimple : int
    {
        SmallInsulationThickness = 0,
        MediumInsulationThickness = 1,
        LargeInsulationThickness = 2,
    }
}
