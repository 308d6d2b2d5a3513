/*
 * Bridges WPF colours to the System.Drawing helpers. ToContrast converts the colour, applies the
 * drawing-colour contrast rule and converts back, so the result is opaque black or white.
 */
using System.Windows.Media;

namespace Gardavik.Elements.Views
{
    public static class MediaColorExtensions
    {
        public static Color ToContrast(this Color color)
        {
            return color.ToDrawingColor().ToContrast().ToMediaColor();
        }

        public static System.Drawing.Color ToDrawingColor(this Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
