/*
 * Where in a room: floor, ceiling, north wall or south wall.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
    public enum PositionInRoom
    {
        Floor,
        Ceiling,
        NorthWall,
        SouthWall
    }
}
