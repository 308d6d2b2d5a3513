namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    /// <summary>
    /// Class for determining color from a color scheme based on a fraction.
    /// Values outside the range between 0 and 1 are clamped to the min or max color.
    /// </summary>
    public class DataColorScheme
    {
        /// <summary>
        /// Minimum fraction.
        /// </summary>
        private const double MinimumFraction = 0.0;

        /// <summary>
        /// Maximum fraction.
        /// </summary>
        private const double MaximumFraction = 1.0;

        /// <summary>
        /// Unknown color used for e.g. undefined fractions.
        /// </summary>
        public static readonly Color UnknownColor = Color.FromArgb(255, 217, 217, 217);

        /// <summary>
        /// Initializes a new instance of the <see cref="DataColorScheme"/> class.
        /// </summary>
        public DataColorScheme()
        {
            this.Colors = new Dictionary<double, Color>();
        }

        /// <summary>
        /// Adds a new color with fraction to the color scheme.
        /// </summary>
        /// <param name="fraction">Fraction to store the color.</param>
        /// <param name="color">Color to store the fraction.</param>
        public void Add(double fraction, Color color)
        {
            // Dictionary.Add throws on a fraction that is already present, so each fraction can
            // hold only one colour.
            this.Colors.Add(fraction, color);
        }

        /// <summary>
        /// Gets the colors user to create this color scheme.
        /// </summary>
        public Dictionary<double, Color> Colors { get; }

        /// <summary>
        /// Determines color from table.
        /// Fraction values outside the range between 0 and 1 are clamped to the min or max color.
        /// When having  a fraction outside the range between multiple colors: use table entries or calculate new color.
        /// </summary>
        /// <param name="fraction">Nullable order int based on polynomial, linear or table.</param>
        /// <returns>Hint color.</returns>
        public Color DetermineColor(double? fraction)
        {
            Color result;

            // A null fraction or an empty scheme gives the grey UnknownColor instead of throwing.
            if ((fraction == null) || !this.Colors.Any())
            {
                result = UnknownColor;
            }
            else
            {
                if (fraction < MinimumFraction)
                {
                    fraction = MinimumFraction;
                }

                if (fraction > MaximumFraction)
                {
                    fraction = MaximumFraction;
                }

                // Entries are sorted by fraction because they may have been added in any order.
                var orderedColors = this.Colors.OrderBy(x => x.Key);
                // The last colour is the fallback when the fraction lies above every key, for
                // example 0.9 when the highest key is 0.5.
                result = orderedColors.Last().Value;

                KeyValuePair<double, Color>? previousKeyValuePair = null;

                foreach (var keyValuePair in orderedColors)
                {
                    // A fraction at or below the lowest key takes that key's colour exactly, with
                    // no blending.
                    if ((previousKeyValuePair == null) && (fraction <= keyValuePair.Key))
                    {
                        result = keyValuePair.Value;
                        break;
                    }

                    if ((previousKeyValuePair != null) && (fraction <= keyValuePair.Key))
                    {
                        // The fraction is rescaled to the span between the two neighbouring keys;
                        // for example, 0.75 between keys 0.5 and 1.0 gives (0.75 - 0.5) / (1.0 -
                        // 0.5) = 0.5.
                        result = HslColorManager.DetermineGradientFrame((fraction.Value - previousKeyValuePair.Value.Key) / (keyValuePair.Key - previousKeyValuePair.Value.Key), previousKeyValuePair.Value.Value.ToHsl(), keyValuePair.Value.ToHsl()).ToRgb();
                        break;
                    }

                    previousKeyValuePair = keyValuePair;
                }
            }

            return result;
        }
    }
}
