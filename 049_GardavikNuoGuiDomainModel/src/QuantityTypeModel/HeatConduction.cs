using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.QuantityTypeModel
{
    /// <summary>
    /// Wraps a double and validates it against a range from 0 to 400.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DomainValueTypeConverter<double, HeatConduction>))]
    public struct HeatConduction : IDomainValueType<double>, IRuleBasedValidation, IComparable<HeatConduction>
    {
        private readonly double _value;
        public double Value
        {
            get { return _value; }
        }

        public HeatConduction(double value)
        {
            _value = value;
            // Each instance holds its own rule array.
            _rules = new IValidationRule[]
            {
                new RangeRule<double>(Min, Max)
            };
        }

        public static implicit operator double(HeatConduction value)
        {
            return value._value;
        }

        public static implicit operator HeatConduction(double value)
        {
            return new HeatConduction(value);
        }


        /// <summary>
        /// These static instances run the constructor while the type initialises.
        /// </summary>
        private static readonly HeatConduction Min = new HeatConduction(0);
        private static readonly HeatConduction Max = new HeatConduction(400);
        public IValidationRule[] Rules
        {
            get { return _rules; }
            // A set here changes the rules of this HeatConduction only.
            set { _rules = value; }
        }

        public ValidationError[] Validate(bool validateCompositions)
        {
            return ValidationHelper.Validate(Value, Rules);
        }

        /// <summary>
        /// Held per value, like the other rule fields in these types.
        /// </summary>
        private IValidationRule[] _rules;

        public int CompareTo(HeatConduction other)
        {
            return Value.CompareTo(other.Value);
        }
    }
}
