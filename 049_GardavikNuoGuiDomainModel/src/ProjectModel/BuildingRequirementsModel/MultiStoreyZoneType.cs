/*
 * Eight zone types, 0 to 7. Values 0 to 4 repeat MultiStoreyBuildingType by name and number, and
 * TopFloor, IntermediateFloor and GroundFloor add 5 to 7.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum MultiStoreyZoneType : int
    {
        Standard = 0,
        Corner = 1,
        StandardOnTopFloor = 2,
        CornerOnTopFloor = 3,
        WholeBuilding = 4,
        TopFloor = 5,
        IntermediateFloor = 6,
        GroundFloor = 7,
    }
}
