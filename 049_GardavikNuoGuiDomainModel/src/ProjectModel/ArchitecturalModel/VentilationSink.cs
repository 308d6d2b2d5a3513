/*
 * Where air goes: outside air, inside air or a system; VentilationSource has the first two in the
 * same order, so their values 0 and 1 match.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum VentilationSink
    {
        [TypeName(ResourceNameDefinitions.OutsideAir)]
        OutsideAir,
        [TypeName(ResourceNameDefinitions.InsideAir)]
        InsideAir,
        [TypeName(ResourceNameDefinitions.System)]
        System
    }
}
