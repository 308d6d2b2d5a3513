// Stand-in for the Infragistics toolbar tools: a tool shows as a ToolStrip item whose state follows its shared properties.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public SharedProps SharedProps => SharedPropsInternal;

        public SharedProps SharedPropsInternal { get; } = new SharedProps();

        public string ForceApplyResources { get; set; }

        internal abstract ToolStripItem CreateItem(UltraToolbarsManager manager);
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            var button = new ToolStripButton(SharedProps.Caption ?? Key) { Name = Key };
            object image = SharedProps.AppearancesSmall.Appearance?.Image;
            button.Image = image as Image ?? (image is string imageKey && manager.ImageListSmall != null ? manager.ImageListSmall.Images[imageKey] : null);
            button.Click += (sender, e) => manager.OnToolClick(this);
            SharedProps.Add(button);
            return button;
        }
    }

    public class SharedProps
    {
        private readonly List<ToolStripItem> _items = new List<ToolStripItem>();
        private bool _visible = true;
        private bool _enabled = true;

        public string Caption { get; set; }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; _items.ForEach(x => x.Visible = value); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; _items.ForEach(x => x.Enabled = value); }
        }

        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();

        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();

        internal void Add(ToolStripItem item)
        {
            item.Visible = _visible;
            item.Enabled = _enabled;
            _items.Add(item);
        }
    }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }
}
