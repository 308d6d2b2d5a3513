/*
 * Wraps a double as a HeatConductivity that carries a rule array for Validate and treats two
 * values as equal within 1 percent. The constructor installs an empty rule array, so Validate
 * checks against nothing unless Rules is set on that instance. CompareTo orders by the exact
 * double, while Equals and the == and != operators allow the tolerance.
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
    [TypeConverter(typeof(DomainValueTypeConverter<double, HeatConductivity>))]
    public struct HeatConductivity : IDomainValueType<double>, IRuleBasedValidation, IComparable<HeatConductivity>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public HeatConductivity(double value)
        {
            _value = value;
            // default(HeatConductivity) skips this constructor, so its _rules stays null.
            _rules = new IValidationRule[] {};
        }

        public static implicit operator double(HeatConductivity value)
        {
            return value._value;
        }

        public static implicit operator HeatConductivity(double value)
        {
            return new HeatConductivity(value);
        }
        public IValidationRule[] Rules
        {
            get { return _rules; }
            // HeatConductivity is a struct, so only the copy this is called on gets the new rules.
            set { _rules = value; }
        }

        public ValidationError[] Validate(bool validateCompositions)
        {
            return ValidationHelper.Validate(Value, Rules);
        }

        private IValidationRule[] _rules;

        public int CompareTo(HeatConductivity other)
        {
            return Value.CompareTo(other.Value);
        }


        private const double EqualsRelativeTolerance = 0.01;
        public bool Equals(HeatConductivity other)
        {
            // The tolerance is 1 percent of the argument's value, not of this one. For example,
            // with this at 100 and the argument at 101 the tolerance is 1.01 and the difference is
            // 1, so they are equal. An argument of 0 matches only 0.
            double relativeTolerance = Math.Abs(other._value * EqualsRelativeTolerance);
            return Math.Abs(other._value - _value) <= relativeTolerance;
        }
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(HeatConductivity)) return false;
            return Equals((HeatConductivity)obj);
        }
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
        public static bool operator ==(HeatConductivity left, HeatConductivity right)
        {
            return left.Equals(right);
        }
        public static bool operator !=(HeatConductivity left, HeatConductivity right)
        {
            return !left.Equals(right);
        }
    }
}
