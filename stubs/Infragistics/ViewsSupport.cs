// Stand-in for more Infragistics look settings: text alignment and image transparency of appearances, picture box and cell
// appearances, the combo editor's empty-text look and rebinding, and wrapping spin buttons.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }

    public partial class Appearance
    {
        public string TextVAlignAsString
        {
            get => TextVAlign.ToString();
            set => TextVAlign = (VAlign)System.Enum.Parse(typeof(VAlign), value, true);
        }

        public Alpha ImageAlpha { get; set; }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Base of the editors that show buttons; read-only editors keep their value.</summary>
    public abstract class EditorButtonControlBase : Control
    {
        public bool ReadOnly { get; set; }
    }

    public partial class UltraPictureBox
    {
        private Appearance _appearance;

        /// <summary>An image alpha of Transparent hides the picture.</summary>
        public Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                {
                    _appearance = new Appearance();
                    _appearance.Changed += (sender, e) => Invalidate();
                }

                return _appearance;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_appearance?.ImageAlpha == Alpha.Transparent)
            {
                pe.Graphics.Clear(BackColor);
                return;
            }

            base.OnPaint(pe);
        }
    }

    public partial class UltraComboEditor
    {
        public Appearance NullTextAppearance { get; } = new Appearance();

        /// <summary>Reads the bound list again.</summary>
        public void DataBind()
        {
            var dataSource = DataSource;
            var selected = SelectedIndex;
            DataSource = null;
            DataSource = dataSource;
            if (selected < Items.Count)
            {
                SelectedIndex = selected;
            }
        }
    }

    public partial class UltraNumericEditor
    {
        /// <summary>Spinning past the maximum goes on from the minimum, and back.</summary>
        public bool SpinWrap { get; set; }

        public override void UpButton()
        {
            if (SpinWrap && base.Value >= Maximum)
            {
                base.Value = Minimum;
                return;
            }

            base.UpButton();
        }

        public override void DownButton()
        {
            if (SpinWrap && base.Value <= Minimum)
            {
                base.Value = Maximum;
                return;
            }

            base.DownButton();
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridCell
    {
        public Appearance ActiveAppearance { get; set; } = new Appearance();

        public Appearance SelectedAppearance { get; set; } = new Appearance();
    }
}
