/*
 * What a crawl space floor consists of: ground, Isolation or a construction; Ground is value 0 and
 * the default.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum FloorCrawlSpaceType
    {
        [TypeName(ResourceNameDefinitions.Ground)]
        Ground,
        [TypeName(ResourceNameDefinitions.Isolation)]
        Isolation,
        [TypeName(ResourceNameDefinitions.Construction)]
        Construction
    }
}
