/*
 * Wraps a double as a Qv10 that converts implicitly to and from double and orders by its stored
 * value, so lists of it can be sorted. Equality is the default struct equality, with no tolerance.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, Qv10>))]
    public struct Qv10 :IDomainValueType<double>, IComparable<Qv10>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public Qv10(double value)
        {
            _value = value;
        }

        public static implicit operator double(Qv10 value)
        {
            // Reads through the Value property, which returns _value unchanged.
            return value.Value;
        }

        public static implicit operator Qv10(double value)
        {
            return new Qv10(value);
        }

        public int CompareTo(Qv10 other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
