/*
 * Construction method: mixed heavy, mixed light, wood framed, or Unknown last at value 3;
 * MixedHeavy is 0 and therefore the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BuildType
    {
        [TypeName(ResourceNameDefinitions.MixedHeavy)]
        MixedHeavy,
        [TypeName(ResourceNameDefinitions.MixedLight)]
        MixedLight,
        [TypeName(ResourceNameDefinitions.WoodFramed)]
        WoodFramed,
        [TypeName(ResourceNameDefinitions.Unknown)]
        Unknown
    }
}
