/*
 * Collects one nullable number per data container from loosely typed values. Add tries a double
 * domain value, then an int domain value, then parsing the value's invariant-culture string form,
 * and stores null when all three fail. A later Add for the same container overwrites the earlier
 * entry. DataContainerValues hands out the live dictionary itself, so later adds show up in it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Container which helps for broadcasting values of nullable types 
    /// </summary>
    public class OutputTableNumericValues
    {
        private readonly Dictionary<IDataContainer, double?> _numericDataContainerValues = new Dictionary<IDataContainer, double?>();

        /// <summary>
        /// Gets domain value that was added to the broadcasting container
        /// </summary>
        /// <value>
        /// Domain value.
        /// </value>
        public virtual IDictionary<IDataContainer, double?> DataContainerValues
        {
            get
            {
                return _numericDataContainerValues;
            }
        }

        /// <summary>
        /// Adds the specified container.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="numericValue">Value</param>
        public void Add(IDataContainer container, object numericValue)
        {
            var isValueRecognized = TryGetDomainValue(numericValue, out double wrappedValue);
            if (!isValueRecognized)
            {
                isValueRecognized = TryGetDomainValue(numericValue, out int domainValue);
                if (isValueRecognized)
                {
                    // An int wrapper is widened to double, e.g. 7 becomes 7.0.
                    wrappedValue = domainValue;
                }
                else
                {
                    // NumberStyles.Any with invariant info accepts forms like "1,234.5" or a boxed
                    // decimal; a null value converts to an empty string, fails to parse and is
                    // stored as null.
                    isValueRecognized = double.TryParse(Convert.ToString(numericValue, CultureInfo.InvariantCulture), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out wrappedValue);
                }
            }

            _numericDataContainerValues[container] = isValueRecognized ? new double?(wrappedValue) : null;
        }

        private static bool TryGetDomainValue<T>(object dataValue, out T wrappedValue)
        {
            // Matches only a wrapper typed exactly for T; anything else yields default(T) and
            // false, sending Add on to its next attempt.
            var typedValue = dataValue as IDomainValueType<T>;
            bool success = typedValue != null;

            wrappedValue = success ? typedValue.Value : default(T);

            return success;
        }
    }
}
