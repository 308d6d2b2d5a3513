/*
 * Interpolates between two HslColor values for a factor in 0–1. Lightness and saturation move
 * linearly, and hue moves the shorter way around the colour circle. The result is a clone of the
 * low colour with its components replaced.
 */
using System;
using System.Globalization;
using Gardavik.Elements.Views.Properties;

namespace Gardavik.Elements.Views
{
    public static class HslColorManager
    {
        /// <summary>
        /// An extension on double, so it is called as factor.DetermineGradientFrame(low, high);
        /// factor 0 yields the low colour's components and factor 1 the high colour's.
        /// </summary>
        public static HslColor DetermineGradientFrame(this double factor, HslColor colorLow, HslColor colorHigh)
        {
            if (colorLow == null)
            {
                throw new ArgumentNullException("colorLow");
            }

            if (colorHigh == null)
            {
                throw new ArgumentNullException("colorHigh");
            }

            if (factor < 0.0 || factor > 1.0)
            {
                string exception = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.ArgumentOutOfRangeExceptionFormat,
                        0.0,
                        1.0);
                throw new ArgumentOutOfRangeException("factor", factor, exception);
            }

            var result = colorLow.Clone();
            result.Hue = DetermineHue(factor, colorLow.Hue, colorHigh.Hue);
            result.Lightness = result.Lightness + ((colorHigh.Lightness - colorLow.Lightness) * factor);
            result.Saturation = result.Saturation + ((colorHigh.Saturation - colorLow.Saturation) * factor);
            return result;
        }

        private static double DetermineHue(double factor, double hueLow, double hueHigh)
        {
            // When the hues are more than half a turn apart, the smaller one is raised by a full
            // turn so the interpolation crosses 0 instead of sweeping through the middle. For low
            // 0.9, high 0.1 and factor 0.75, high becomes 1.1, the interpolation gives 1.05, and
            // the wrap below returns 0.05.
            if ((hueHigh > hueLow) && (hueHigh - hueLow) > 0.5)
            {
                hueLow++;
            }
            else if ((hueLow > hueHigh) && (hueLow - hueHigh) > 0.5)
            {
                hueHigh++;
            }

            double hueTemp = hueLow + ((hueHigh - hueLow) * factor);

            if (hueTemp > 1)
            {
                hueTemp--;
            }

            return hueTemp;
        }
    }
}
