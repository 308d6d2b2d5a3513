/*
 * Kind of building: row dwelling, piled building, office or retail, local heating, or frost-free
 * building. FrostFreeBuilding also appears in AdjacentBuildingFunction with the same resource key,
 * but with value 4 here and 1 there.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum BuildingType
    {
        [TypeName(ResourceNameDefinitions.RowDwelling)]
        RowDwelling,
        [TypeName(ResourceNameDefinitions.PiledBuilding)]
        PiledBuilding,
        [TypeName(ResourceNameDefinitions.OfficeOrRetail)]
        OfficeOrRetail,
        [TypeName(ResourceNameDefinitions.LocalHeating)]
        LocalHeating,
        [TypeName(ResourceNameDefinitions.FrostFreeBuilding)]
        FrostFreeBuilding
    }
}
