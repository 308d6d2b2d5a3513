/*
 * Groundwater depth relative to floor level in three ascending bands: at floor level, up to one
 * metre below, and deeper, with values 0 to 2.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum GroundWaterLevel
    {
        [TypeName(ResourceNameDefinitions.OnFloorLevel)]
        OnFloorLevel,
        [TypeName(ResourceNameDefinitions.ToOneMeterBelowFloorLevel)]
        ToOneMeterBelowFloorLevel,
        [TypeName(ResourceNameDefinitions.DeeperThanOneMeterBelowFloorLevel)]
        DeeperThanOneMeterBelowFloorLevel
    }
}
