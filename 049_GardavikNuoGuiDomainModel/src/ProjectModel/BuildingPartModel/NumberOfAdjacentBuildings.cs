/*
 * Count of neighbouring buildings as One or TwoOrMore; One is value 0 and so the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum NumberOfAdjacentBuildings
    {
        [TypeName(ResourceNameDefinitions.One)]
        One,
        [TypeName(ResourceNameDefinitions.TwoOrMore)]
        TwoOrMore
    }
}
