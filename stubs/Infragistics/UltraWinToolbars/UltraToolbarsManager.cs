// Stand-in for the Infragistics toolbars manager: each toolbar becomes a ToolStrip in the dock area at its side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Left, Right, Top, Bottom, Floating }

    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007 }

    public enum GrabHandleStyle { Default, None, Glyph, Office2000 }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> _dockAreas = new List<UltraToolbarsDockArea>();
        private bool _visible = true;

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            Tools.Manager = this;
            Toolbars.Manager = this;
        }

        public UltraToolbarsManager() : this(null)
        {
        }

        public event ToolClickEventHandler ToolClick;

        public event ToolEventHandler ToolValueChanged;

        public Cursor Cursor { get; set; }

        public System.Drawing.Size ImageSizeLarge { get; set; }

        public bool ShowShortcutsInToolTips { get; set; }

        public bool UseLargeImagesOnToolbar { get; set; }

        public ToolsCollection Tools { get; } = new ToolsCollection();

        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();

        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

        public Control DockWithinContainer { get; set; }

        public ImageList ImageListLarge { get; set; }

        public ImageList ImageListSmall { get; set; }

        public int DesignerFlags { get; set; }

        public int ShowFullMenusDelay { get; set; }

        public ToolbarStyle Style { get; set; }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                foreach (UltraToolbarsDockArea area in _dockAreas.Where(x => x.Controls.Count > 0))
                {
                    area.Visible = value;
                }
            }
        }

        internal void Register(UltraToolbarsDockArea dockArea)
        {
            _dockAreas.Add(dockArea);
        }

        public void BeginInit()
        {
        }

        /// <summary>Builds a ToolStrip per toolbar, one row each at the top in the toolbars' order; the buttons take caption, image and state from the manager's tool with the same key.
        /// A toolbar that a control added at run time before a derived designer's EndInit keeps its one row (it got a second
        /// row, with only the tools added later, which the dock area did not count: a results table in a cluster hid its Edit).</summary>
        public void EndInit()
        {
            foreach (UltraToolbar toolbar in Toolbars)
            {
                // A tool that the code puts on a designer's toolbar later is the manager's tool of that key.
                toolbar.Tools.Manager = this;
                // Every toolbar goes into the top dock area whatever its DockedPosition, DockedRow
                // or DockedColumn, one row each in list order, unlike Infragistics, which docks
                // each toolbar at its own side, row and column, or floats it.
                UltraToolbarsDockArea area = _dockAreas.FirstOrDefault(x => x.DockedPosition == DockedPosition.Top);
                if (area == null || toolbar.Strip != null)
                {
                    continue;
                }
                // The strip is a plain ToolStrip with no grip and the default look. Style,
                // ToolbarSettings and the image sizes never reach it, while in Infragistics they
                // set how the toolbar is drawn and what the user may do with it.
                var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Text = toolbar.Text, Visible = toolbar.Visible };
                foreach (ToolBase tool in toolbar.NonInheritedTools)
                {
                    ToolBase root = Tools.Exists(tool.Key) ? Tools[tool.Key] : tool;
                    root.Manager = this;
                    toolbar.Tools.Add(root);
                    strip.Items.Add(root.CreateItem(this));
                }
                toolbar.Strip = strip;
                area.Controls.Add(strip);
                strip.BringToFront();
                area.Height = Toolbars.Where(x => x.Strip?.Parent == area && x.Visible).Sum(x => x.Strip.PreferredSize.Height);
                area.Visible = _visible;
            }
        }

        internal void OnToolClick(ToolBase tool)
        {
            var args = new ToolClickEventArgs(tool);
            tool.RaiseToolClick(args);
            ToolClick?.Invoke(this, args);
        }

        public event ToolKeyEventHandler ToolKeyUp;

        internal void OnToolKeyUp(ToolBase tool, KeyEventArgs e) => ToolKeyUp?.Invoke(this, new ToolKeyEventArgs(tool, e.KeyData));

        internal void OnToolValueChanged(ToolBase tool)
        {
            ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
        }
    }

    public class UltraToolbarsDockArea : Panel
    {
        private UltraToolbarsManager _toolbarsManager;
        private DockedPosition _dockedPosition;

        public DockedPosition DockedPosition
        {
            get => _dockedPosition;
            set
            {
                _dockedPosition = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
                if (Controls.Count == 0)
                {
                    Size = new System.Drawing.Size(0, 0);
                }
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get => _toolbarsManager;
            set
            {
                _toolbarsManager = value;
                value?.Register(this);
            }
        }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }

        public DefaultableBoolean AllowHiding { get; set; }

        public DefaultableBoolean FillEntireRow { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public GrabHandleStyle GrabHandleStyle { get; set; }

        public int PaddingLeft { get; set; }

        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    public class UltraToolbar
    {
        private bool _visible = true;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools.Toolbar = this;
        }

        public string Key { get; }

        public bool Visible
        {
            get => _visible;
            set
            {
                // The dock area keeps the height of the toolbars it shows.
                if (Strip?.Parent != null && value != _visible)
                    Strip.Parent.Height += (value ? 1 : -1) * Strip.PreferredSize.Height;
                _visible = value;
                if (Strip != null) Strip.Visible = value;
            }
        }

        internal ToolStrip Strip { get; set; }

        /// <summary>The manager's tools shown on this toolbar, filled when the manager builds the toolbars.</summary>
        public ToolsCollection Tools { get; } = new ToolsCollection();

        public UltraToolbarSettings Settings { get; } = new UltraToolbarSettings();

        public System.Drawing.Point FloatingLocation { get; set; }

        public System.Drawing.Size FloatingSize { get; set; }

        public string Text { get; set; }

        public int DockedColumn { get; set; }

        public DockedPosition DockedPosition { get; set; }

        public int DockedRow { get; set; }

        public bool IsStockToolbar { get; set; }

        public bool IsMainMenuBar { get; set; }

        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
    }

    public partial class UltraToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public partial class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> _toolbars = new List<UltraToolbar>();

        public UltraToolbar this[string key] => _toolbars.FirstOrDefault(x => x.Key == key) ?? throw new KeyNotFoundException(key);

        public void AddRange(UltraToolbar[] toolbars)
        {
            _toolbars.AddRange(toolbars);
        }

        public IEnumerator<UltraToolbar> GetEnumerator() => _toolbars.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> _tools = new List<ToolBase>();

        /// <summary>Keys match regardless of case.</summary>
        public ToolBase this[string key] => _tools.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)) ?? throw new KeyNotFoundException(key);

        public bool Exists(string key) => _tools.Any(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));

        public void AddRange(ToolBase[] tools)
        {
            _tools.AddRange(tools);
        }

        public void Add(ToolBase tool)
        {
            _tools.Add(tool);
            Added(tool);
        }

        public IEnumerator<ToolBase> GetEnumerator() => _tools.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);

    public class ToolKeyEventArgs : KeyEventArgs
    {
        public ToolKeyEventArgs(ToolBase tool, Keys keyData) : base(keyData)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : this(tool)
        {
            ListToolItem = listToolItem;
        }

        public ListToolItem ListToolItem { get; }

        public ToolBase Tool { get; }
    }
}
