// Stand-in for Infragistics.Win.Misc: panels, splitter and expandable group box over their Windows Forms counterparts.
using System.ComponentModel;
using System.Drawing;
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
        public Panel ClientArea { get; }
    }

    public class UltraSplitter : Splitter
    {
        public int RestoreExtent { get; set; }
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
}
