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

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> _dockAreas = new List<UltraToolbarsDockArea>();
        private bool _visible = true;

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
        }

        public event EventHandler<ToolClickEventArgs> ToolClick;

        public ToolsCollection Tools { get; } = new ToolsCollection();

        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();

        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();

        public Control DockWithinContainer { get; set; }

        public ImageList ImageListLarge { get; set; }

        public ImageList ImageListSmall { get; set; }

        public int DesignerFlags { get; set; }

        public int ShowFullMenusDelay { get; set; }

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

        /// <summary>Builds a ToolStrip per toolbar, docked at the top; the buttons take caption, image and state from the manager's tool with the same key.</summary>
        public void EndInit()
        {
            foreach (UltraToolbar toolbar in Toolbars)
            {
                UltraToolbarsDockArea area = _dockAreas.FirstOrDefault(x => x.DockedPosition == DockedPosition.Top);
                if (area == null)
                {
                    continue;
                }
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Text = toolbar.Text };
                foreach (ToolBase tool in toolbar.NonInheritedTools)
                {
                    ToolBase root = Tools.Exists(tool.Key) ? Tools[tool.Key] : tool;
                    strip.Items.Add(root.CreateItem(this));
                }
                area.Controls.Add(strip);
                area.Height = strip.PreferredSize.Height;
                area.Visible = _visible;
            }
        }

        internal void OnToolClick(ToolBase tool)
        {
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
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
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key)
        {
        }

        public string Text { get; set; }

        public int DockedColumn { get; set; }

        public int DockedRow { get; set; }

        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
    }

    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> _toolbars = new List<UltraToolbar>();

        public void AddRange(UltraToolbar[] toolbars)
        {
            _toolbars.AddRange(toolbars);
        }

        public IEnumerator<UltraToolbar> GetEnumerator() => _toolbars.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> _tools = new List<ToolBase>();

        public ToolBase this[string key] => _tools.FirstOrDefault(x => x.Key == key) ?? throw new KeyNotFoundException(key);

        internal bool Exists(string key) => _tools.Any(x => x.Key == key);

        public void AddRange(ToolBase[] tools)
        {
            _tools.AddRange(tools);
        }

        public IEnumerator<ToolBase> GetEnumerator() => _tools.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }
}
