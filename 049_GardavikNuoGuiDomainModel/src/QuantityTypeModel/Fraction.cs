/*
 * Wraps a double as a Fraction that carries its own validation rules, starting with
 * KnownRules.Fraction, and treats two values as equal when they differ by no more than 0.001.
 * Validate passes the value and the current Rules array to ValidationHelper, so replacing Rules
 * changes what Validate reports. Equals, the == and != operators and CompareTo all work on the
 * stored double.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, Fraction>))]
    public struct Fraction : IDomainValueType<double>, IRuleBasedValidation, IComparable<Fraction>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public Fraction(double value)
        {
            _value = value;
            // Only constructed instances get this rule, including those made by the implicit
            // conversion from double; default(Fraction) leaves _rules null.
            _rules = new IValidationRule[] { KnownRules.Fraction };
        }

        public static implicit operator double(Fraction value)
        {
            return value._value;
        }

        public static implicit operator Fraction(double value)
        {
            return new Fraction(value);
        }

        public IValidationRule[] Rules
        {
            get { return _rules; }
            // Fraction is a struct, so setting Rules changes only the copy it is called on.
            set { _rules = value; }
        }

        public ValidationError[] Validate(bool validateCompositions)
        {
            return ValidationHelper.Validate(Value, Rules);
        }

        private IValidationRule[] _rules;

        public int CompareTo(Fraction other)
        {
            return Value.CompareTo(other.Value);
        }

        private const double EqualsTolerance = 0.001;
        public bool Equals(Fraction other)
        {
            // Example: 0.5 and 0.5009 differ by 0.0009 and are equal, while 0.5 and 0.502 differ
            // by 0.002 and are not.
            return Math.Abs(other._value - _value) <= EqualsTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(Fraction)) return false;
            return Equals((Fraction)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(Fraction left, Fraction right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(Fraction left, Fraction right)
        {
            return !left.Equals(right);
        }
    }
}
