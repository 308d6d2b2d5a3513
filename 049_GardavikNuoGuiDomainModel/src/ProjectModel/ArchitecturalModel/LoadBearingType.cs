/*
 * Marks a part as load-bearing or non-bearing; LoadBearing is value 0 and so the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum LoadBearingType
    {
        [TypeName(ResourceNameDefinitions.LoadBearing)]
        LoadBearing,
        [TypeName(ResourceNameDefinitions.NonBearing)]
        NonBearing
    }
}
