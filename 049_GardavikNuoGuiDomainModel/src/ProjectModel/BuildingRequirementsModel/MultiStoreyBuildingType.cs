/*
 * Five position types, 0 to 4. The same names carry the same numbers in MultiStoreyZoneType, so a
 * cast between the two lands on the same-named member.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum MultiStoreyBuildingType : int
    {
        Standard = 0,
        Corner = 1,
        StandardOnTopFloor = 2,
        CornerOnTopFloor = 3,
        WholeBuilding = 4,
    }
}
