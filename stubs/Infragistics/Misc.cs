// Stand-in for Infragistics.Win.Misc: panels, splitter and expandable group box over their Windows Forms counterparts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new UltraPanelClientArea { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }

        /// <summary>The inner panel that holds the panel's child controls.</summary>
        /// <summary>The panel's colours, applied when set and whenever they change.</summary>
        public Appearance Appearance
        {
            get => _appearance ?? (Appearance = new Appearance());
            set
            {
                _appearance = value;
                if (value != null)
                {
                    value.Changed += (sender, e) => ApplyAppearance();
                    ApplyAppearance();
                }
            }
        }

        private Appearance _appearance;

        private void ApplyAppearance()
        {
            if (!_appearance.BackColor.IsEmpty) BackColor = _appearance.BackColor;
            if (!_appearance.ForeColor.IsEmpty) ForeColor = _appearance.ForeColor;
        }

        public Panel ClientArea { get; }

        /// <summary>Scrolls the client area, which holds the panel's controls.</summary>
        public override bool AutoScroll
        {
            get => ClientArea.AutoScroll;
            set => ClientArea.AutoScroll = value;
        }

        /// <summary>As large as the client area's controls want (for AutoSize).</summary>
        public override Size GetPreferredSize(Size proposedSize) =>
            ClientArea.GetPreferredSize(proposedSize) + (Size - ClientSize);

        public new UIElementBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
            set => base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : value == UIElementBorderStyle.Solid ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }

    public class SplitterDragCompletedEventArgs : EventArgs
    {
    }

    public enum CollapseUIType { Default, None, CollapsePreviousControl, CollapseNextControl }

    public class UltraSplitter : Splitter
    {
        public CollapseUIType CollapseUIType { get; set; }

        private bool _collapsed;

        public event EventHandler CollapsedChanged;

        public event EventHandler<SplitterDragCompletedEventArgs> SplitterDragCompleted;

        public int RestoreExtent { get; set; }

        /// <summary>Keeps its thickness when it is docked to another edge, as on Windows (Mono's kept its size, so a
        /// splitter 6 px high, docked to the left instead, stood 640 px wide).</summary>
        public override DockStyle Dock
        {
            get => base.Dock;
            set
            {
                var thickness = Dock == DockStyle.Left || Dock == DockStyle.Right ? Width : Height;
                base.Dock = value;
                if (value == DockStyle.Left || value == DockStyle.Right)
                    Width = thickness;
                else
                    Height = thickness;
            }
        }

        /// <summary>Hides the docked control that the splitter sizes, and shows it again when set back.</summary>
        public bool Collapsed
        {
            get => _collapsed;
            set
            {
                if (_collapsed == value)
                    return;
                _collapsed = value;
                var target = SizedControl();
                if (target != null)
                    target.Visible = !value;
                CollapsedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            base.OnSplitterMoved(sevent);
            SplitterDragCompleted?.Invoke(this, new SplitterDragCompletedEventArgs());
        }

        private Control SizedControl()
        {
            if (Parent == null)
                return null;
            var index = Parent.Controls.GetChildIndex(this);
            for (var i = index + 1; i < Parent.Controls.Count; i++)
            {
                if (Parent.Controls[i].Dock == Dock)
                    return Parent.Controls[i];
            }
            return null;
        }
    }

    public enum GroupBoxExpansionIndicator { Default, None, Near, Far, CollapsedEx, CheckBox }

    public enum GroupBoxViewStyle { Default, Office2003, Office2007, XP, VisualStudio2005 }

    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }

        public GroupBoxViewStyle ViewStyle { get; set; }

        public GroupBoxHeaderClickAction HeaderClickAction { get; set; }

        public Size ExpandedSize
        {
            get => Size;
            set => Size = value;
        }

        public bool ShowFocus { get; set; }

        /// <summary>The panel inside the box that holds its controls.</summary>
        public UltraExpandableGroupBoxPanel Panel => Controls.OfType<UltraExpandableGroupBoxPanel>().FirstOrDefault();

        /// <summary>The header and borders take this much of the box's height, as the screens count that size a box by
        /// its panel (TableLayoutPanelExtended).</summary>
        private const int HeaderHeight = 33;

        public override Rectangle DisplayRectangle =>
            new Rectangle(Padding.Left, HeaderHeight - Padding.Bottom, Width - Padding.Horizontal, Math.Max(0, Height - HeaderHeight));

        /// <summary>As large as its panel wants, with the header and borders; Mono's group box counts the header of a
        /// filling panel twice and so grows at each layout.</summary>
        public override Size GetPreferredSize(Size proposedSize) => Panel == null
            ? base.GetPreferredSize(proposedSize)
            : Panel.GetPreferredSize(proposedSize) + new Size(Padding.Horizontal, HeaderHeight);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
        /// <summary>Also as wide as an auto-sized child docked to its top, bottom or across it wants, as .NET's layout
        /// counts it (Mono's counts only the heights of docked children).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            foreach (Control child in Controls)
            {
                if (child.AutoSize && (child.Dock == DockStyle.Top || child.Dock == DockStyle.Bottom || child.Dock == DockStyle.Fill))
                    size.Width = Math.Max(size.Width, child.GetPreferredSize(Size.Empty).Width + Padding.Horizontal);
            }
            return size;
        }
    }

    public enum GroupBoxHeaderClickAction { Default, None, ToggleExpansion, SelectOnClick, AnywhereInHeader, TogglesExpansion, Select, ToggleExpansionWithoutCapture, Toggle, Expansion, ToggleExpansionAndActivateGroupBox, TogglePanelExpansionByClickAnywhere }

    public partial class UltraLabel : Label
    {
        private Appearance _appearance;

        public UIElementBorderStyle BorderStyleOuter { get; set; }

        /// <summary>Its fore and back colours show on the label, also when changed later.</summary>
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
            if (!_appearance.ForeColor.IsEmpty || ForeColor != DefaultForeColor)
            {
                ForeColor = _appearance.ForeColor.IsEmpty ? DefaultForeColor : _appearance.ForeColor;
            }
            if (!_appearance.BackColor.IsEmpty)
            {
                BackColor = _appearance.BackColor;
            }
        }
    }

    public class UltraButton : Button
    {
        private Appearance _appearance;

        /// <summary>Size the button's image is shown at.</summary>
        public Size ImageSize { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>Look while the mouse is over the button; its back colour shows then.</summary>
        public Appearance HotTrackAppearance { get; } = new Appearance();

        private Color _backColorBeforeHotTrack = Color.Empty;

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!HotTrackAppearance.BackColor.IsEmpty)
            {
                _backColorBeforeHotTrack = BackColor;
                BackColor = HotTrackAppearance.BackColor;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!_backColorBeforeHotTrack.IsEmpty)
            {
                BackColor = _backColorBeforeHotTrack;
                _backColorBeforeHotTrack = Color.Empty;
            }
        }

        /// <summary>Its Click handlers run before its DialogResult closes the form, as on Windows: Mono's button closed a
        /// modal form first, so a dialog that reads its OK button's click when it is closed took OK for Cancel. A result
        /// that a handler gave the form stands.</summary>
        protected override void OnClick(EventArgs e)
        {
            var result = DialogResult;
            DialogResult = DialogResult.None;
            base.OnClick(e);
            DialogResult = result;
            var form = FindForm();
            if (result != DialogResult.None && form != null && form.DialogResult == DialogResult.None)
            {
                form.DialogResult = result;
            }
        }

        public UIElementButtonStyle ButtonStyle
        {
            get => FlatStyle == FlatStyle.Flat ? UIElementButtonStyle.Flat : UIElementButtonStyle.Default;
            set => FlatStyle = value == UIElementButtonStyle.Flat || value == UIElementButtonStyle.Borderless ? FlatStyle.Flat : FlatStyle.Standard;
        }

        public Appearance Appearance
        {
            get => _appearance;
            set
            {
                _appearance = value;
                if (value?.Image is string key)
                {
                    ImageKey = key;
                }
                else if (value?.Image is Image image)
                {
                    Image = image;
                }
            }
        }
    }

    public enum GroupBoxBorderStyle { Default, None, Rectangular3D, RectangularSolid, RectangularInset, HeaderSolid, HeaderDouble, HeaderDoubleSolid, Header3D, HeaderInset, BoxControl }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxBorderStyle BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
