/*
 * Edge positions with explicit values; note that Left is 2 and Bottom is 3.
 */
namespace Gardavik.NuoGui.Wizards.Library
{
    public enum StringLocation
    {
        Top = 0,
        Right = 1,
        Left = 2,
        Bottom = 3
    }
}
