using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Infragistics.Win;

namespace Gardavik.NuoGui.Views.Library.List
{
    /// <summary>
    /// Editor data filter that displays the numeric value of an <see cref="IDomainValueType{T}"/>
    /// and converts entered text to a number limited to a minimum and maximum value.
    /// </summary>
    public sealed class DomainValueTypeDataFilter : IEditorDataFilter
    {
        private readonly double _minimumValue;
        private readonly double _maximumValue;
        private readonly double _defaultValue;

        /// <summary>
        /// Data filter for domain value type without limits.
        /// </summary>
        public DomainValueTypeDataFilter() : this(double.MinValue, double.MaxValue) { }

        /// <summary>
        /// Data filter for domain value type; the minimum value is used as default value.
        /// </summary>
        /// <param name="minimumValue">Minimum value.</param>
        /// <param name="maximumValue">Maximum value.</param>
        public DomainValueTypeDataFilter(double minimumValue, double maximumValue) : this(minimumValue, maximumValue, minimumValue) { }

        /// <summary>
        /// Data filter for domain value type.
        /// </summary>
        /// <param name="minimumValue">The minimum value.</param>
        /// <param name="maximumValue">The maximum value.</param>
        /// <param name="defaultValue">The default value.</param>
        public DomainValueTypeDataFilter(double minimumValue, double maximumValue, double defaultValue)
        {
            // No check that minimum is below maximum; the default is returned as given even when
            // outside that range.
            _minimumValue = minimumValue;
            _maximumValue = maximumValue;
            _defaultValue = defaultValue;
        }

        /// <summary>
        /// Converts the domain value type properly
        /// </summary>
        /// <param name="args">The conversion arguments.</param>
        object IEditorDataFilter.Convert(EditorDataFilterConvertArgs args)
        {
            var direction = args.Direction;
            switch (direction)
            {
                case ConversionDirection.EditorToDisplay:

                    // Marking the conversion handled stops the editor from applying its own
                    // conversion to the returned value.
                    args.Handled = true;

                    var domainValueType = args.Value as IDomainValueType<double>;
                    // Values that are not an IDomainValueType of double pass through unchanged.
                    return domainValueType == null ? args.Value : domainValueType.Value;

                case ConversionDirection.DisplayToEditor:

                    args.Handled = true;

                    // Group separators are turned into decimal separators, so in a culture using
                    // "," for groups and "." for decimals, "1,5" becomes "1.5" and parses as 1.5.
                    var input = args.Value.ToString().Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    double value;
                    // Parsed numbers are clamped to the range, e.g. 250 with limits 0 to 100 gives
                    // 100; text that fails to parse yields the default value.
                    return double.TryParse(input, out value) ? (value < _minimumValue ? _minimumValue : value > _maximumValue ? _maximumValue : value) : _defaultValue;
            }
            // Any other direction returns the value unchanged without setting Handled.
            return args.Value;
        }
    }
}
