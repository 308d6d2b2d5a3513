/*
 * A plain enum rather than a flags enum, so the combined case is its own value, 2.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public enum ConstructionSituation
    {
        AdjacentToOutsideOnly,
        BetweenRoomsOnly,
        AdjacentToOutsideAndBetweenRooms,
    }
}
