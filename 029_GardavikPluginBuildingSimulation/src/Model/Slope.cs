/*
 * Five slope steps; values are indices, so Degrees45 is 2.
 */
namespace Gardavik.Plugin.BuildingSimulation.Model
{
    public enum Slope
    {
        Degrees0, Degrees30, Degrees45, Degrees60, Degrees90
    }
}
