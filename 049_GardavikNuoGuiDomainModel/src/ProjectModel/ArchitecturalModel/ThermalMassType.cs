/*
 * Thermal mass as heavy, medium or light, or UserValue last at value 3; Heavy is 0 and therefore
 * the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ThermalMassType
    {
        [TypeName(ResourceNameDefinitions.Heavy)]
        Heavy,
        [TypeName(ResourceNameDefinitions.Medium)]
        Medium,
        [TypeName(ResourceNameDefinitions.Light)]
        Light,
        [TypeName(ResourceNameDefinitions.UserValue)]
        UserValue
    }
}
