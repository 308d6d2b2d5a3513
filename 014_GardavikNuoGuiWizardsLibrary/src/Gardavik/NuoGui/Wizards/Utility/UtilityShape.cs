/*
 * Utility footprint shapes, listed in the same order as building shapes.
 */
namespace Gardavik.NuoGui.Wizards.Utility
{
    public enum UtilityShape
    {
        Rectangle ,
        LShape,
        UShape,
        XShape,
        ZShape
    }
}
