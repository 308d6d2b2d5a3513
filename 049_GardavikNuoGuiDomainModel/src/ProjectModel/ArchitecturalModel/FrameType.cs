/*
 * Frame material choice: UserDefined at value 0, which is also the default, then wood, plastic,
 * metal, and metal with a thermal barrier at value 4.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum FrameType
    {
        [TypeName(ResourceNameDefinitions.UserDefined)]
        UserDefined,
        [TypeName(ResourceNameDefinitions.Wood)]
        Wood,
        [TypeName(ResourceNameDefinitions.Plastic)]
        Plastic,
        [TypeName(ResourceNameDefinitions.Metal)]
        Metal,
        [TypeName(ResourceNameDefinitions.MetalWithThermalBarrier)]
        MetalWithThermalBarrier
    }
}
