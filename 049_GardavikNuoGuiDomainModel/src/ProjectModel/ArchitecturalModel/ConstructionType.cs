/*
 * Lists the same seven part kinds in the same order as BuildingPartType, so values 0 to 6 line up,
 * plus Undefined at 7. Undefined is the only member without a TypeName attribute.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum ConstructionType
    {
        [TypeName(ResourceNameDefinitions.Floor)]
        Floor,
        [TypeName(ResourceNameDefinitions.FlatRoof)]
        FlatRoof,
        [TypeName(ResourceNameDefinitions.SlopingRoof)]
        SlopingRoof,
        [TypeName(ResourceNameDefinitions.Wall)]
        Wall,
        [TypeName(ResourceNameDefinitions.Panel)]
        Panel,
        [TypeName(ResourceNameDefinitions.Window)]
        Window,
        [TypeName(ResourceNameDefinitions.Door)]
        Door,
        Undefined
    }
}
