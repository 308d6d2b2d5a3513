// Stand-in for the Infragistics numeric editor: a NumericUpDown whose Value is an object of its NumericType and whose mask sets the decimals.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public partial class UltraNumericEditor : NumericUpDown
    {
        private string _maskInput;

        public UltraNumericEditor()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            BoundValueFollowing.Follow(this);
        }

        public NumericType NumericType { get; set; }

        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

        public void SelectAll() => Select(0, Text.Length);

        public new UIElementBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Default;
            set => base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
        }

        private Appearance _appearance;

        /// <summary>Its fore and back colours show in the editor.</summary>
        public Appearance Appearance
        {
            get => _appearance ?? (Appearance = new Appearance());
            set
            {
                _appearance = value;
                if (value != null)
                {
                    value.Changed += (sender, e) => Apply();
                    Apply();
                }
            }
        }

        private void Apply()
        {
            if (!_appearance.ForeColor.IsEmpty)
            {
                ForeColor = _appearance.ForeColor;
            }
            if (!_appearance.BackColor.IsEmpty)
            {
                BackColor = _appearance.BackColor;
            }
        }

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

        private object _minValue;
        private object _maxValue;

        /// <summary>The least value, read back as it was set; a double below the decimal range sets no limit.</summary>
        public object MinValue
        {
            get => Typed(_minValue ?? Minimum);
            set
            {
                _minValue = value;
                Minimum = Bound(value, decimal.MinValue);
            }
        }

        /// <summary>The greatest value, read back as it was set; a double above the decimal range sets no limit.</summary>
        public object MaxValue
        {
            get => Typed(_maxValue ?? Maximum);
            set
            {
                _maxValue = value;
                Maximum = Bound(value, decimal.MaxValue);
            }
        }

        /// <summary>The bound as a decimal, or the decimal extreme for a double beyond the decimal range.</summary>
        private static decimal Bound(object value, decimal extreme)
        {
            var number = Convert.ToDouble(value);
            return Math.Abs(number) < (double)decimal.MaxValue ? Convert.ToDecimal(value) : extreme;
        }

        public new object Value
        {
            get => Typed(base.Value);
            set => base.Value = Math.Min(Maximum, Math.Max(Minimum, value == null || value is DBNull ? 0m : Convert.ToDecimal(value is IConvertible ? value : TypeDescriptor.GetConverter(value).ConvertTo(value, typeof(object)))));
        }

        /// <summary>A value in the editor's NumericType, as the bounds and the value are read.</summary>
        private object Typed(object value)
        {
            switch (NumericType)
            {
                case NumericType.Double: return Convert.ToDouble(value);
                case NumericType.Integer: return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Convert.ToDecimal(value)));
                default: return Convert.ToDecimal(value);
            }
        }

        public IEditorDataFilter DataFilter { get; set; }

        protected override void UpdateEditText()
        {
            if (DataFilter == null)
            {
                base.UpdateEditText();
                return;
            }
            ChangingText = true;
            Text = Convert.ToString(DataFilter.Convert(new EditorDataFilterConvertArgs(ConversionDirection.EditorToDisplay, Value)), System.Globalization.CultureInfo.CurrentCulture);
        }

        protected override void ValidateEditText()
        {
            if (DataFilter == null)
            {
                base.ValidateEditText();
                return;
            }
            if (UserEdit)
            {
                UserEdit = false;
                Value = DataFilter.Convert(new EditorDataFilterConvertArgs(ConversionDirection.DisplayToEditor, Text));
            }
            UpdateEditText();
        }
    }
}
