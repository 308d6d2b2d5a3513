/*
 * Builds four fixed color schemes and keeps them in a static dictionary keyed by the ColorScheme
 * enum, created once when the class is first used. Each scheme is a DataColorScheme with stops at
 * 0.0, 0.5 and 1.0. DetermineColor only looks up a scheme and hands the fraction to
 * DataColorScheme.DetermineColor, which clamps it and blends in HSL between neighbouring stops.
 * DataBarControl.SetFill reads the same dictionary to build its gradient stops, so the bar and the
 * hint colors use the same stops.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    /// <summary>
    /// Static class to provide color schemes.
    /// </summary>
    public static class DataColors
    {
        /// <summary>
        /// Static initializers run in textual order, so these colors must stay above ColorSchemes:
        /// the Create methods read them, and they would see empty Color values if ColorSchemes were
        /// declared first.
        /// </summary>
        private static readonly Color ColorRed = Color.FromKnownColor(KnownColor.Red);
        private static readonly Color ColorGreen = Color.FromArgb(0, 176, 80);
        private static readonly Color ColorHalfWayRedGreen = Color.FromArgb(235, 235, 19);
        private static readonly Color ColorBlue = Color.FromArgb(31, 31, 223);
        /// <summary>
        /// The red-blue midpoint is blended in HSL at 0.5 instead of being a fixed RGB value, so it
        /// depends on ColorRed and ColorBlue already being set just above.
        /// </summary>
        private static readonly Color ColorHalfWayRedBlue = HslColorManager.DetermineGradientFrame(0.5, ColorRed.ToHsl(), ColorBlue.ToHsl()).ToRgb();

        /// <summary>
        /// Gets a dictionary with all available color schemes.
        /// </summary>
        public static Dictionary<ColorScheme, DataColorScheme> ColorSchemes { get; } = new Dictionary<ColorScheme, DataColorScheme>
                                                                                       {
                                                                                           { ColorScheme.RedGreen, CreateSchemeRedGreen() },
                                                                                           { ColorScheme.GreenRed, CreateSchemeGreenRed() },
                                                                                           { ColorScheme.RedBlue, CreateSchemeRedBlue() },
                                                                                           { ColorScheme.BlueRed, CreateSchemeBlueRed() }
                                                                                       };

        /// <summary>
        /// Low fractions map to red and high ones to green. For example, 0.25 lies between the
        /// stops at 0.0 and 0.5, so DataColorScheme blends red and the halfway color at (0.25 - 0)
        /// / (0.5 - 0) = 0.5.
        /// </summary>
        private static DataColorScheme CreateSchemeRedGreen()
        {
            var dataColorScheme = new DataColorScheme();
            dataColorScheme.Add(0.0, ColorRed);
            dataColorScheme.Add(0.5, ColorHalfWayRedGreen);
            dataColorScheme.Add(1.0, ColorGreen);

            return dataColorScheme;
        }

        /// <summary>
        /// Mirror of the red-green scheme: the same three stops in reverse order.
        /// </summary>
        private static DataColorScheme CreateSchemeGreenRed()
        {
            var dataColorScheme = new DataColorScheme();
            dataColorScheme.Add(0.0, ColorGreen);
            dataColorScheme.Add(0.5, ColorHalfWayRedGreen);
            dataColorScheme.Add(1.0, ColorRed);

            return dataColorScheme;
        }

        private static DataColorScheme CreateSchemeRedBlue()
        {
            var dataColorScheme = new DataColorScheme();
            dataColorScheme.Add(0.0, ColorRed);
            dataColorScheme.Add(0.5, ColorHalfWayRedBlue);
            dataColorScheme.Add(1.0, ColorBlue);

            return dataColorScheme;
        }

        private static DataColorScheme CreateSchemeBlueRed()
        {
            var dataColorScheme = new DataColorScheme();
            dataColorScheme.Add(0.0, ColorBlue);
            dataColorScheme.Add(0.5, ColorHalfWayRedBlue);
            dataColorScheme.Add(1.0, ColorRed);

            return dataColorScheme;
        }

        /// <summary>
        /// Determines color from table.
        /// </summary>
        /// <param name="colorScheme">Used color scheme to get color of fraction.</param>
        /// <param name="fraction">Order from a range between 0 and 1.</param>
        /// <returns>Hint color.</returns>
        public static Color DetermineColor(ColorScheme colorScheme, double? fraction)
        {
            // A ColorScheme value with no entry in ColorSchemes makes the indexer throw
            // KeyNotFoundException. A null fraction gives DataColorScheme.UnknownColor.
            return ColorSchemes[colorScheme].DetermineColor(fraction);
        }
    }
}
