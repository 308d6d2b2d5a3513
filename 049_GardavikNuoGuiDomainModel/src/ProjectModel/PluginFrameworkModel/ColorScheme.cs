/*
 * Colour scheme choices with no TypeConverter attribute; RedGreen is 0 and the default.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>
    /// A color scheme.
    /// </summary>
    public enum ColorScheme
    {
        RedGreen,
        GreenRed,
        RedBlue,
        BlueRed,
        DiscreteVividAndColorBlindSafe,
    }
}
