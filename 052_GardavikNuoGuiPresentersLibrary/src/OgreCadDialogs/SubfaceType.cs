/*
 * Subface kinds numbered 0 to 3; default(SubfaceType) is Window.
 */
namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public enum SubfaceType
    {
        Window = 0,
        Door,
        Panel,
        Construction
    }
}
