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
    }

    public class SplitterDragCompletedEventArgs : EventArgs
    {
    }

    public class UltraSplitter : Splitter
    {
        private bool _collapsed;

        public event EventHandler CollapsedChanged;

        public event EventHandler<SplitterDragCompletedEventArgs> SplitterDragCompleted;

        public int RestoreExtent { get; set; }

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

    public class UltraExpandableGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxHeaderClickAction HeaderClickAction { get; set; }

        public Size ExpandedSize
        {
            get => Size;
            set => Size = value;
        }

        public bool ShowFocus { get; set; }

        /// <summary>The panel inside the box that holds its controls.</summary>
        public UltraExpandableGroupBoxPanel Panel => Controls.OfType<UltraExpandableGroupBoxPanel>().FirstOrDefault();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraExpandableGroupBoxPanel : Panel
    {
    }

    public enum GroupBoxHeaderClickAction { Default, None, ToggleExpansion }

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

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
