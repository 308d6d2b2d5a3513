/*
 * Wraps a double as a distinct RelativeHumidity type that converts implicitly to and from double
 * and uses DomainValueTypeConverter for type conversion. Any double is kept without a range check,
 * and there is no tolerance equality or ordering.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, RelativeHumidity>))]
    public struct RelativeHumidity : IDomainValueType<double>
    {
        /// <summary>
        /// default(RelativeHumidity) holds 0.
        /// </summary>
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public RelativeHumidity(double value)
        {
            _value = value;
        }

        public static implicit operator double(RelativeHumidity value)
        {
            return value._value;
        }

        public static implicit operator RelativeHumidity(double value)
        {
            return new RelativeHumidity(value);
        }
    }
}
