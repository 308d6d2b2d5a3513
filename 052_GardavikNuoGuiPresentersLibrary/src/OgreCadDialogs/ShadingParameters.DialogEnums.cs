/*
 * Shading dialog option enums; each first member is 0, so a default-initialized field holds
 * Percentage, Automatic, Portrait or Create.
 */
namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public enum InputType
    {
        Percentage = 0,
        Dimensions
    }

    public enum PlacementType
    {
        Automatic = 0,
        CustomValues
    }

    public enum Layout
    {
        Portrait = 0,
        Landscape
    }

    public enum Mode
    {
        Create = 0,
        Adjust
    }
}
