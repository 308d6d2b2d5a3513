/*
 * Converts an HslColor to an opaque System.Drawing colour with the HSL-to-RGB formula. Zero
 * lightness gives black, and zero saturation gives a grey whose channels all equal the lightness.
 */
using System;
using System.Drawing;

namespace Gardavik.Elements.Views
{
    public static class HslColorExtensions
    {
        public static Color ToRgb(this HslColor hslColor)
        {
            if (hslColor == null)
            {
                throw new ArgumentNullException("hslColor");
            }

            double r, g, b;
            if (Math.Abs(hslColor.Lightness - 0) < HslColor.LightnessEpsilon)
            {
                r = g = b = 0;
            }
            else
            {
                if (Math.Abs(hslColor.Saturation - 0) < HslColor.SaturationEpsilon)
                {
                    r = g = b = hslColor.Lightness;
                }
                else
                {
                    // temp2 is the upper bound and temp1 the lower bound of the channel values;
                    // for L 0.5 and S 1, temp2 is 1 and temp1 is 0.
                    double temp2 = hslColor.Lightness <= 0.5 ?
                        hslColor.Lightness * (1 + hslColor.Saturation) :
                        hslColor.Lightness + hslColor.Saturation - (hslColor.Lightness * hslColor.Saturation);

                    double temp1 = 2 * hslColor.Lightness - temp2;

                    // Red, green and blue sample the hue shifted by +1/3, 0 and −1/3; each shifted
                    // value is wrapped back into 0–1 below.
                    var ts = new double[3];
                    ts[0] = hslColor.Hue + (1.0 / 3.0);
                    ts[1] = hslColor.Hue;
                    ts[2] = hslColor.Hue - (1.0 / 3.0);

                    var colors = new double[3] { 0, 0, 0 };
                    for (int i = 0; i < 3; i++)
                    {
                        if (ts[i] < 0) ts[i] += 1.0;
                        if (ts[i] > 1) ts[i] -= 1.0;

                        // The channel rises from temp1 to temp2 over the first sixth, stays at
                        // temp2 up to one half, falls back until two thirds, then stays at temp1.
                        // For hue 0 with the bounds above, red samples 1/3 and gets 1, green
                        // samples 0 and gets 0, and blue samples 2/3 and gets 0, giving pure red.
                        if (6 * ts[i] < 1)
                        {
                            colors[i] = temp1 + (temp2 - temp1) * ts[i] * 6;
                        }
                        else if (2 * ts[i] < 1)
                        {
                            colors[i] = temp2;
                        }
                        else if (3 * ts[i] < 2)
                        {
                            colors[i] = temp1 + (temp2 - temp1) * ((2.0 / 3.0) - ts[i]) * 6;
                        }
                        else
                        {
                            colors[i] = temp1;
                        }
                    }
                    r = colors[0];
                    g = colors[1];
                    b = colors[2];
                }
            }
            // The casts truncate, so a channel of 0.5 becomes 127, not 128.
            return Color.FromArgb(
                (int)(255 * r),
                (int)(255 * g),
                (int)(255 * b));
        }
    }
}
