/*
 * Kind of boundary: outside air, an identical room, another building, unconditioned, strongly
 * ventilated or crawl space, ground, water, or UserDefined last at value 8. OutsideAir is 0 and so
 * the default; adding a member before UserDefined shifts its value.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BoundaryConditionType
    {
        [TypeName(ResourceNameDefinitions.OutsideAir)]
        OutsideAir,
        [TypeName(ResourceNameDefinitions.IdenticalRoom)]
        IdenticalRoom,
        [TypeName(ResourceNameDefinitions.OtherBuilding)]
        OtherBuilding,
        [TypeName(ResourceNameDefinitions.UnconditionedSpace)]
        UnconditionedSpace,
        [TypeName(ResourceNameDefinitions.StronglyVentilatedSpace)]
        StronglyVentilatedSpace,
        [TypeName(ResourceNameDefinitions.CrawlSpace)]
        CrawlSpace,
        [TypeName(ResourceNameDefinitions.Ground)]
        Ground,
        [TypeName(ResourceNameDefinitions.Water)]
        Water,
        [TypeName(ResourceNameDefinitions.UserDefined)]
        UserDefined
    }
}
