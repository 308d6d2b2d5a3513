// Stand-in for Infragistics' date editor: a Windows Forms date picker.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private string _formatString;

        public UltraDateTimeEditor()
        {
            BoundValueFollowing.Follow(this);
        }

        /// <summary>
        /// PromptChar and MaskInput are only stored in this stub, so typing follows the date
        /// picker's own format, unlike Infragistics, whose editor takes its input through this
        /// mask.
        /// </summary>
        public char PromptChar { get; set; }

        public Appearance Appearance { get; set; } = new Appearance();

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public string MaskInput { get; set; }

        /// <summary>
        /// Read-only here disables the whole picker, unlike Infragistics, whose read-only editor
        /// stays enabled and only refuses changes.
        /// </summary>
        public bool ReadOnly
        {
            get => !Enabled;
            set => Enabled = !value;
        }

        /// <summary>A .NET date format ("g", "d", or a custom pattern).</summary>
        public string FormatString
        {
            get => _formatString;
            set
            {
                _formatString = value;
                Format = DateTimePickerFormat.Custom;
                var info = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
                CustomFormat = value == "g" ? info.ShortDatePattern + " " + info.ShortTimePattern : value == "d" ? info.ShortDatePattern : value;
            }
        }

        /// <summary>The date; null shows no date.</summary>
        public new object Value
        {
            get => Checked || !ShowCheckBox ? (object)base.Value : null;
            set
            {
                if (value is DateTime date)
                {
                    base.Value = date;
                    Checked = true;
                }
                else if (value == null && ShowCheckBox)
                {
                    Checked = false;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
