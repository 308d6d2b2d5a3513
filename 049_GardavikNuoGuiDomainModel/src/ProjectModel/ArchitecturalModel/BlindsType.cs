/*
 * Blinds quality as UserDefined at value 0, or one of three ratings ordered Bad, Moderate, Good
 * with values 1 to 3, so a greater value means a better rating.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BlindsType
    {
        [TypeName(ResourceNameDefinitions.UserDefined)]
        UserDefined,
        [TypeName(ResourceNameDefinitions.Bad)]
        Bad,
        [TypeName(ResourceNameDefinitions.Moderate)]
        Moderate,
        [TypeName(ResourceNameDefinitions.Good)]
        Good
    }
}
