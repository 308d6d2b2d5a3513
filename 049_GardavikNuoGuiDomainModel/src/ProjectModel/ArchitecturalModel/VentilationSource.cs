/*
 * Where ventilation air comes from, outside or inside; values 0 and 1 match the same members of
 * VentilationSink.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationSource
    {
        [TypeName(ResourceNameDefinitions.OutsideAir)]
        OutsideAir,
        [TypeName(ResourceNameDefinitions.InsideAir)]
        InsideAir
    }
}
