// Stand-in for the Infragistics toolbars added at run time: toolbars and tools added after the designer's set-up, tool click events and context menus.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class MenuSettings
    {
        public bool ForceSerialization { get; set; }
    }

    public partial class UltraToolbarsManager
    {
        private readonly Dictionary<Control, string> _contextMenus = new Dictionary<Control, string>();

        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

        public MenuSettings MenuSettings { get; } = new MenuSettings();

        public string GetContextMenuUltra(Control control) => _contextMenus.TryGetValue(control, out string key) ? key : string.Empty;

        /// <summary>Gives the control the popup menu tool with the key as its context menu; an empty key removes it.</summary>
        public void SetContextMenuUltra(Control control, string key)
        {
            if (string.IsNullOrEmpty(key) || !Tools.Exists(key) || !(Tools[key] is PopupMenuTool popup))
            {
                _contextMenus.Remove(control);
                control.ContextMenuStrip = null;
                return;
            }
            _contextMenus[control] = key;
            control.ContextMenuStrip = popup.CreateContextMenu(this);
        }

        /// <summary>Shows a toolbar added after set-up in the top dock area, in a row below the others.</summary>
        internal void BuildToolbar(UltraToolbar toolbar)
        {
            // Toolbars added at run time always go to the top dock area in this stub, unlike
            // Infragistics, which docks a toolbar at its own position.
            UltraToolbarsDockArea area = _dockAreas.FirstOrDefault(x => x.DockedPosition == DockedPosition.Top);
            if (area == null || toolbar.Strip != null)
            {
                return;
            }
            var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Text = toolbar.Text, Visible = toolbar.Visible };
            foreach (ToolBase tool in toolbar.Tools)
            {
                tool.Manager = this;
                strip.Items.Add(tool.CreateItem(this));
            }
            toolbar.Strip = strip;
            area.Controls.Add(strip);
            strip.BringToFront();
            area.Height = area.Controls.Cast<Control>().Sum(x => x.Visible ? x.PreferredSize.Height : 0);
            area.Visible = Visible;
            strip.VisibleChanged += (sender, e) => area.Height = area.Controls.Cast<Control>().Sum(x => x.Visible ? x.PreferredSize.Height : 0);
        }
    }

    public partial class ToolbarsCollection
    {
        internal UltraToolbarsManager Manager { get; set; }

        public bool Exists(string key) => this.Any(x => x.Key == key);

        public UltraToolbar AddToolbar(string key)
        {
            var toolbar = new UltraToolbar(key);
            AddRange(new[] { toolbar });
            if (Manager != null)
            {
                toolbar.Tools.Manager = Manager;
                Manager.BuildToolbar(toolbar);
            }
            return toolbar;
        }
    }

    public partial class ToolsCollection
    {
        internal UltraToolbarsManager Manager { get; set; }

        internal UltraToolbar Toolbar { get; set; }

        /// <summary>Puts the manager's tool with the key on this toolbar or menu.</summary>
        public ToolBase AddTool(string key) => InsertTool(-1, key);

        public ToolBase InsertTool(int index, string key)
        {
            ToolBase tool = Manager != null && Manager.Tools.Exists(key) ? Manager.Tools[key] : new ButtonTool(key);
            if (index < 0 || index >= _tools.Count)
            {
                _tools.Add(tool);
            }
            else
            {
                _tools.Insert(index, tool);
            }
            ShowOnToolbar(tool, index);
            return tool;
        }

        private void Added(ToolBase tool)
        {
            if (Toolbar == null && tool is PopupMenuTool popup)
            {
                popup.Tools.Manager = Manager;
            }
            if (Manager != null && tool.Manager == null && Toolbar == null)
            {
                tool.Manager = Manager;
            }
        }

        private void ShowOnToolbar(ToolBase tool, int index)
        {
            UltraToolbarsManager manager = Manager ?? tool.Manager;
            if (Toolbar?.Strip == null || manager == null)
            {
                return;
            }
            tool.Manager = manager;
            ToolStripItem item = tool.CreateItem(manager);
            if (index < 0 || index >= Toolbar.Strip.Items.Count)
            {
                Toolbar.Strip.Items.Add(item);
            }
            else
            {
                Toolbar.Strip.Items.Insert(index, item);
            }
        }
    }

    public partial class UltraToolbarSettings
    {
        /// <summary>
        /// These settings are only stored in this stub, and the strips it builds have a hidden
        /// grip, so they cannot be dragged or floated, unlike Infragistics, where the settings let
        /// toolbars dock at those edges and float.
        /// </summary>
        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public GrabHandleStyle GrabHandleStyle { get; set; }

        public int PaddingLeft { get; set; }
    }

    public partial class ToolBase
    {
        public event ToolClickEventHandler ToolClick;

        public string CustomizedCaption
        {
            get => SharedProps.Caption;
            set => SharedProps.Caption = value;
        }

        public Image CustomizedImage
        {
            get => SharedProps.AppearancesSmall.Appearance?.Image as Image;
            set
            {
                if (SharedProps.AppearancesSmall.Appearance == null)
                {
                    SharedProps.AppearancesSmall.Appearance = new Appearance();
                }
                SharedProps.AppearancesSmall.Appearance.Image = value;
            }
        }

        internal void RaiseToolClick(ToolClickEventArgs args) => ToolClick?.Invoke(this, args);
    }

    public partial class StateButtonTool
    {
        public StateButtonTool(string key) : this(key, null)
        {
        }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public class ListToolItem
    {
        public string Key { get; set; }

        public string Text { get; set; }
    }

    public partial class ToolBase : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
