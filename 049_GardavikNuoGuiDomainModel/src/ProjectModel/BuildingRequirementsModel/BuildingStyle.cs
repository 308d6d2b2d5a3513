/*
 * Seven building styles, 0 to 6. No base type is written, so the underlying type defaults to int,
 * the same as the other enums here that state `int`.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum BuildingStyle
    {
        Detached = 0,
        SemiDetached = 1,
        RowHouse = 2,
        ApartmentTwoNeighbors = 3,
        ApartmentThreeNeighbors = 4,
        ApartmentFourOrMoreNeighbors = 5,
        ApartmentBuilding = 6,
    }
}
