/*
 * Three internal diameter bands: Small at 0, Medium at 1 and Large at 2. An unset field reads as
 * Small.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DhwEmissionPipesInternalDiameter : int
    {
        Small = 0,
        Medium = 1,
        Large = 2,
    }
}
