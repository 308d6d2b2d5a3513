using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// The order of the members sets their underlying integer values.
    /// </summary>
    public enum ColorScheme { RedGreen, GreenRed, RedBlue, BlueRed, ConstructionResults = RedGreen,
        HighIsGood = RedGreen, PositiveHigher = RedGreen, RedToGreen = RedGreen, Green = RedGreen, Comfort = RedGreen, HasValue = RedGreen, Float = RedGreen, Neutral = RedGreen, None = RedGreen,
        LowIsGood = GreenRed, GreenToRed = GreenRed, Red = GreenRed, Warning = GreenRed, Energy = GreenRed, HeatSupplyAmount = GreenRed, GrayWhiteRed = GreenRed, MaxRangeMinResult = GreenRed, MinRangeMaxResult = RedGreen,
        Temperature = BlueRed, IndoorAirTemperature = BlueRed, Cold = RedBlue }

    /// <summary>
    /// Defines a color scheme
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1019:DefineAccessorsForAttributeArguments", Justification="Properties are present for the arguments 'minimum' and 'maximum' in the attribute constructor.")]
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class ColorSchemeAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ColorSchemeAttribute" />
        /// </summary>
        public ColorSchemeAttribute() { }

        /// <summary>
        /// Initializes a new instance of <see cref="ColorSchemeAttribute" />
        /// </summary>
        /// <param name="minimum">Minimum value</param>
        /// <param name="maximum">Maximum</param>
        public ColorSchemeAttribute( Double minimum, Double maximum )
        {
            // Only this constructor sets the bounds. The parameterless one leaves both null.
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Gets or sets the color scheme
        /// </summary>
        public ColorScheme ColorScheme { get; set; }

        /// <summary>
        /// Gets the minimum value
        /// </summary>
        public Double? Minimum { get; }

        /// <summary>
        /// Gets the maximum value
        /// </summary>
        public Double? Maximum { get; }
    }
}
