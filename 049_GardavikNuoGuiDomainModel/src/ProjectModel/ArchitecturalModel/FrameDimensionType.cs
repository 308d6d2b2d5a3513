/*
 * Whether a frame dimension is given as a percentage or as a width; Percentage is the default
 * value.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum FrameDimensionType
    {
        [TypeName(ResourceNameDefinitions.Percentage)]
        Percentage,
        [TypeName(ResourceNameDefinitions.Width)]
        Width
    }
}
