/*
 * Turns a numeric KPI mark into a display color in two ways. DetermineMarkColor clamps the mark to
 * 1–10 and blends between three anchor colors, and IsInRange decides which half of the scale
 * applies. DetermineMarkMediaColor wraps that result for WPF. DeterminePerformanceMarkColor
 * instead clamps to bounds given by the caller, rounds the mark and picks one of five fixed bands.
 * A null or NaN mark gives the unknown color in both paths.
 */
using System;
using System.Drawing;


namespace Gardavik.Elements.Views.Plugin
{
    public static class KpiColors
    {
        /// <summary>
        /// Copies alpha, red, green and blue one by one from the System.Drawing result into a WPF
        /// color, so both color types carry the same channel values.
        /// </summary>
        public static System.Windows.Media.Color DetermineMarkMediaColor(double? mark)
        {
            Color color = DetermineMarkColor(mark);
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static Color DetermineMarkColor(double? mark)
        {
            // This value is kept when the mark is null or NaN and is replaced below otherwise.
            var result = MarkUnknownColor;
            if (mark.HasValue && !double.IsNaN(mark.Value))
            {
                if (mark < 1.0) mark = 1;
                if (mark > 10.0) mark = 10.0;
                // Marks from 1 to 6 inclusive blend very-poor to acceptable using (mark-1)/5, so
                // 3.5 gives 0.5. Marks above 6 blend acceptable to excellent using (mark-6)/4, so
                // 8 gives 0.5. The clamping above keeps both fractions between 0 and 1.
                if (IsInRange(mark.Value, 1, 6))
                {
                    result = ((mark.Value - 1.0) / 5.0).DetermineGradientFrame(MarkVeryPoorColor.ToHsl(), MarkAcceptableColor.ToHsl()).ToRgb();
                }
                else
                {
                    result = ((mark.Value - 6.0) / 4.0).DetermineGradientFrame(MarkAcceptableColor.ToHsl(), MarkExcellentColor.ToHsl()).ToRgb();
                }
            }
            return result;
        }

        public static System.Windows.Media.Color DeterminePerformanceMarkColor(double? mark, double minimumMark, double maximumMark)
        {
            var performanceMarkColor = PerformanceMarkUnknownColor;
            if (mark.HasValue && !double.IsNaN(mark.Value))
            {
                if (mark < minimumMark) mark = minimumMark;
                if (mark > maximumMark) mark = maximumMark;
                // Math.Round uses banker's rounding by default, so 4.5 becomes 4 (bad) and 7.5
                // becomes 8 (good). A rounded value outside 1 to 10, possible when the bounds
                // allow it, matches no case and keeps the unknown color.
                var roundMark = (int)Math.Round(mark.Value);
                switch (roundMark)
                {
                    case 1:
                    case 2:
                    case 3:
                        performanceMarkColor = PerformanceMarkVeryBad;
                        break;
                    case 4:
                    case 5:
                        performanceMarkColor = PerformanceMarkBad;
                        break;
                    case 6:
                    case 7:
                        performanceMarkColor = PerformanceMarkAverage;
                        break;
                    case 8:
                    case 9:
                        performanceMarkColor = PerformanceMarkGood;
                        break;
                    case 10:
                        performanceMarkColor = PerformanceMarkExcellent;
                        break;
                }
            }
            return performanceMarkColor;
        }

        /// <summary>
        /// Accepts the two boundaries in either order and counts both ends as inside.
        /// </summary>
        private static bool IsInRange(double number, double boundaryA, double boundaryB)
        {
            var lowerBoundary = Math.Min(boundaryA, boundaryB);
            var upperBoundary = Math.Max(boundaryA, boundaryB);
            return lowerBoundary <= number && number <= upperBoundary;
        }

        public static readonly Color MarkUnknownColor = Color.FromArgb(255, 217, 217, 217);
        public static readonly Color MarkVeryPoorColor = Color.FromArgb(255, 255, 0, 0);
        public static readonly Color MarkAcceptableColor = Color.FromArgb(255, 255, 192, 0);
        public static readonly Color MarkExcellentColor = Color.FromArgb(255, 0, 176, 80);

        /// <summary>
        /// Unlike the Mark fields, these are WPF colors exposed as properties that build a new
        /// value on each read.
        /// </summary>
        public static System.Windows.Media.Color PerformanceMarkColor => System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x00, 0x00);
        public static System.Windows.Media.Color PerformanceMarkUnknownColor => System.Windows.Media.Color.FromArgb(0xFF, 0xEC, 0xEC, 0xED);
        public static System.Windows.Media.Color PerformanceMarkCompareToUnknownColor => System.Windows.Media.Color.FromArgb(0xFF, 0xC5, 0xC6, 0xC8);
        public static System.Windows.Media.Color PerformanceMarkCompareToColor => System.Windows.Media.Color.FromArgb(0xFF, 0x58, 0x58, 0x5A);
        public static System.Windows.Media.Color PerformanceMarkExcellent => System.Windows.Media.Color.FromArgb(0xFF, 0x00, 0x66, 0x00);
        public static System.Windows.Media.Color PerformanceMarkGood => System.Windows.Media.Color.FromArgb(0xFF, 0x33, 0x99, 0x33);
        public static System.Windows.Media.Color PerformanceMarkAverage => System.Windows.Media.Color.FromArgb(0xFF, 0x99, 0xCC, 0x33);
        public static System.Windows.Media.Color PerformanceMarkBad => System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x99, 0x33);
        public static System.Windows.Media.Color PerformanceMarkVeryBad => System.Windows.Media.Color.FromArgb(0xFF, 0xFF, 0x00, 0x00);
    }
}
