/*
 * Adjusts System.Drawing colours by converting them to HslColor with ToHsl, changing one component
 * and converting back with ToRgb. Set methods pass the value straight to the HslColor setter,
 * which throws outside 0–1. Modify methods multiply the current component by the given factor and
 * clamp the product into 0–1. The file also converts colours to WPF media colours and picks a
 * black or white contrast colour.
 */
using System.Drawing;
using Gardavik.Elements.Views.Properties;

namespace Gardavik.Elements.Views
{
    public static class DrawingColorExtensions
    {
        public static Color SetLightness(this Color color, double lightness)
        {
            HslColor hslColor = color.ToHsl();
            hslColor.Lightness = lightness;
            return hslColor.ToRgb();
        }

        public static Color ModifyLightness(this Color color, double luminanceDelta)
        {
            HslColor hslColor = color.ToHsl();
            hslColor.Lightness = DetermineModifiedHslFactor(hslColor.Lightness, luminanceDelta);
            return hslColor.ToRgb();
        }

        public static Color SetSaturation(this Color color, double saturation)
        {
            HslColor hslColor = color.ToHsl();
            hslColor.Saturation = saturation;
            return hslColor.ToRgb();
        }

        public static Color ModifySaturation(this Color color, double saturationDelta)
        {
            HslColor hslColor = color.ToHsl();
            hslColor.Saturation = DetermineModifiedHslFactor(hslColor.Saturation, saturationDelta);
            return hslColor.ToRgb();
        }

        public static Color SetHue(this Color color, double hue)
        {
            HslColor hslColor = color.ToHsl();
            hslColor.Hue = hue;
            return hslColor.ToRgb();
        }

        public static Color ModifyHue(this Color color, double hueDelta)
        {
            HslColor hslColor = color.ToHsl();
            hslColor.Hue = DetermineModifiedHslFactor(hslColor.Hue, hueDelta);
            return hslColor.ToRgb();
        }

        /// <summary>
        /// GetHue returns degrees, so dividing by 360 maps it into the 0–1 range that HslColor
        /// enforces; GetBrightness supplies the HSL lightness.
        /// </summary>
        public static HslColor ToHsl(this Color rgbColor)
        {
            return new HslColor
                {
                    Hue = rgbColor.GetHue() / 360.0,
                    Lightness = rgbColor.GetBrightness(),
                    Saturation = rgbColor.GetSaturation(),
                };
        }

        /// <summary>
        /// The delta is a multiplier, not an addend. Lightness 0.4 with delta 1.5 gives 0.6; with
        /// delta 3 it gives 1.2, which is clamped to 1; a negative delta gives 0.
        /// </summary>
        private static double DetermineModifiedHslFactor(double currentHslFactor, double hslDelta)
        {
            double result = currentHslFactor * hslDelta;
            if (result < 0)
            {
                return 0;
            }
            if (result > 1)
            {
                return 1;
            }
            return result;
        }

        public static System.Windows.Media.Color ToMediaColor(this Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Weighs the channels by 0.299, 0.587 and 0.114 into a 0–255 luminance, then returns black
        /// for bright colours and white for dark ones. White gives 1 − 1 = 0, which is below 0.5,
        /// so black; black gives 1, so white. The result is always opaque.
        /// </summary>
        public static Color ToContrast(this Color color)
        {
            int kontrast = (1 - ((0.299 * color.R) + (0.587 * color.G) + (0.114 * color.B)) / 255) < 0.5 ? 0 : 255;
            return Color.FromArgb(kontrast, kontrast, kontrast);
        }
    }
}
