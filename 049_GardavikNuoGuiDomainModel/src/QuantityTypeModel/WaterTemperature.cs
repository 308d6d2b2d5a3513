using System;
using System.ComponentModel;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    /// <summary>
    /// The temperature of water.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, WaterTemperature>))]
    public struct WaterTemperature : IDomainValueType<double>, IComparable<WaterTemperature>
    {
        #region Value

        /// <summary>
        /// No unit or range is fixed here; the value is used as given.
        /// </summary>
        private readonly double _value;
        /// <summary>
        /// The value of this instance.
        /// </summary>
        public double Value { get { return _value; } }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Creates a new instance of <see cref="WaterTemperature"/> representing the specified value.
        /// </summary>
        public WaterTemperature(double value)
        {
            _value = value;
        }

        #endregion

        #region Operators

        /// <summary>
        /// Converts a <see cref="WaterTemperature"/> value to a double representing its value.
        /// </summary>
        public static implicit operator double(WaterTemperature value) { return value._value; }
        /// <summary>
        /// Converts a double representing the specified value to a <see cref="WaterTemperature"/> value.
        /// </summary>
        public static implicit operator WaterTemperature(double value) { return new WaterTemperature(value); }

        public override string ToString()
        {
            // Formats with the current culture, so the decimal separator depends on the user's
            // locale and the text is not meant for round-trip storage.
            return Value.ToString(CultureInfo.CurrentCulture);
        }
        #endregion

        #region IComparable

        /// <summary>
        /// An unboxing cast is used, so null throws NullReferenceException rather than the
        /// ArgumentException below; only a boxed WaterTemperature is accepted.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                var temp = (WaterTemperature) obj;
                return Value.CompareTo(temp.Value);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException("Object is not a water temperature");
            }
        }

        /// <summary>
        /// Uses double.CompareTo, which orders NaN below every other value instead of raising an
        /// error.
        /// </summary>
        public int CompareTo(WaterTemperature other)
        {
            return Value.CompareTo(other.Value);
        }

        #endregion
    }
}
