// Stand-in for the Infragistics combo editor's look: its colours, border and drop-down button settings.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor
    {
        private Appearance _appearance;

        /// <summary>The editor's colours, applied when set and whenever they change.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                    Appearance = new Appearance();
                return _appearance;
            }
            set
            {
                _appearance = value ?? new Appearance();
                _appearance.Changed += (sender, e) => ApplyAppearance();
                ApplyAppearance();
            }
        }

        /// <summary>
        /// Any style but None reads back as Default here, while the Infragistics editor keeps
        /// whatever style it was given.
        /// </summary>
        public UIElementBorderStyle BorderStyle
        {
            get => FlatStyle == FlatStyle.Flat ? UIElementBorderStyle.None : UIElementBorderStyle.Default;
            set => FlatStyle = value == UIElementBorderStyle.None ? FlatStyle.Flat : FlatStyle.Standard;
        }

        public UIElementButtonStyle ButtonStyle { get; set; }

        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public DefaultableBoolean UseFlatMode { get; set; }

        private void ApplyAppearance()
        {
            ForeColor = _appearance.ForeColor.IsEmpty ? DefaultForeColor : _appearance.ForeColor;
            BackColor = _appearance.BackColor.IsEmpty ? DefaultBackColor : _appearance.BackColor;
        }
    }
}
