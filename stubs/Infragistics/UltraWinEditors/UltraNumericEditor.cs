// Stand-in for the Infragistics numeric editor: a NumericUpDown whose Value is an object of its NumericType and whose mask sets the decimals.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public class UltraNumericEditor : NumericUpDown
    {
        private string _maskInput;

        public UltraNumericEditor()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public NumericType NumericType { get; set; }

        public char PromptChar { get; set; }

        public string MaskInput
        {
            get => _maskInput;
            set
            {
                _maskInput = value;
                int point = value?.IndexOf('.') ?? -1;
                DecimalPlaces = point < 0 ? 0 : value.Length - point - 1;
            }
        }

        public object MinValue
        {
            get => Minimum;
            set => Minimum = Convert.ToDecimal(value);
        }

        public object MaxValue
        {
            get => Maximum;
            set => Maximum = Convert.ToDecimal(value);
        }

        public new object Value
        {
            get
            {
                switch (NumericType)
                {
                    case NumericType.Double: return (double)base.Value;
                    case NumericType.Integer: return (int)base.Value;
                    default: return base.Value;
                }
            }
            set => base.Value = Math.Min(Maximum, Math.Max(Minimum, value == null || value is DBNull ? 0m : Convert.ToDecimal(value)));
        }
    }
}
