/*
 * Three heat generation options, 0 to 2, ending with AccordingToEmission. An unset field reads as
 * SeperatedHeatGenerators.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum HeatGenerationType : int
    {
        SeperatedHeatGenerators = 0,
        IntegratedHeatGeneration = 1,
        AccordingToEmission = 2,
    }
}
