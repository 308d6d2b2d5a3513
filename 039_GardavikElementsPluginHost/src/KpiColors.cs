/*
 * Maps a KPI mark to a color. A null mark gives MarkUnknownColor, and other marks are clamped to
 * 1–10. Marks are then blended from MarkVeryPoorColor to MarkAcceptableColor over 1–6, and from
 * MarkAcceptableColor to MarkExcellentColor over 6–10. The media variant copies the same ARGB
 * channels into a WPF color.
 */
using System;
using System.Drawing;
using Gardavik.Elements.Views;
using media = System.Windows.Media;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Provides colors used for displaying Kpi marks and messages.
    /// </summary>
    public static class KpiColors
    {
        public static readonly Color MarkUnknownColor = Color.FromArgb(255, 217, 217, 217);
        public static readonly Color MarkVeryPoorColor = Color.FromArgb(255, 255, 0, 0);
        public static readonly Color MarkAcceptableColor = Color.FromArgb(255, 255, 192, 0);
        public static readonly Color MarkExcellentColor = Color.FromArgb(255, 0, 176, 80);

        public static media.Color DetermineMarkMediaColor(double? mark)
        {
            var color = DetermineMarkColor(mark);
            return media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Drawing.Color DetermineMarkColor(double? mark)
        {
            Color color;
            if (mark == null)
            {
                color = MarkUnknownColor;
            }
            else
            {
                // (1) Validate mark in range [1, 10]
                if (mark.Value < 1d && mark != null)
                {
                    // Clamping means 0 is treated as 1 and, below, 12 is treated as 10, so the
                    // gradient fraction passed on always stays between 0 and 1.
                    mark = 1d;
                }

                if (mark.Value > 10d && mark != null)
                {
                    mark = 10d;
                }

                // (2) Determine color
                if (IsInRange(mark.Value, 1d, 6d))
                {
                    // A mark of exactly 6 falls in this branch, because IsInRange includes both
                    // ends. For example, mark 3.5 gives (3.5 - 1) / 5 = 0.5, placed between the
                    // very-poor and acceptable colors.
                    var value = (mark.Value - 1d) / 5d;

                    var hslColorFrame = HslColorManager.DetermineGradientFrame(
                        value, MarkVeryPoorColor.ToHsl(), MarkAcceptableColor.ToHsl());

                    color = hslColorFrame.ToRgb();
                }
                else
                {
                    // Only marks above 6 arrive here. For example, mark 8 gives (8 - 6) / 4 = 0.5,
                    // placed between the acceptable and excellent colors.
                    var value = (mark.Value - 6d) / 4d;

                    var hslColorFrame = HslColorManager.DetermineGradientFrame(
                        value, MarkAcceptableColor.ToHsl(), MarkExcellentColor.ToHsl());

                    color = hslColorFrame.ToRgb();
                }
            }

            return color;
        }

        private static bool IsInRange(double number, double boundaryA, double boundaryB)
        {
            // The bounds are ordered first, so the test works whichever boundary is passed as the
            // smaller one; both ends are inclusive.
            var lowerBound = Math.Min(boundaryA, boundaryB);
            var upperBound = Math.Max(boundaryA, boundaryB);

            return lowerBound <= number && number <= upperBound;
        }
    }
}
