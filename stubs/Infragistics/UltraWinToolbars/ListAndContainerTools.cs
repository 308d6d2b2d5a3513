// Stand-in for the Infragistics list, MDI window list and control container tools: menu items listing entries or windows, and a hosted control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }

    public partial class ToolBase
    {
        private Control _control;

        /// <summary>Name of the control, on the manager's container, that the tool hosts.</summary>
        public string ControlName { get; set; }

        public Control Control
        {
            get => _control ?? (string.IsNullOrEmpty(ControlName) ? null : Manager?.DockWithinContainer?.Controls.Find(ControlName, true).FirstOrDefault());
            set => _control = value;
        }
    }

    public partial class UltraToolbarsManager
    {
        public Type DockWithinContainerBaseType { get; set; }

        /// <summary>
        /// Only stored in this stub, so menus keep small images, unlike Infragistics, where true
        /// shows the large images on menus.
        /// </summary>
        public bool UseLargeImagesOnMenu { get; set; }

        internal void OnToolClick(ToolBase tool, ListToolItem item)
        {
            var args = new ToolClickEventArgs(tool, item);
            tool.RaiseToolClick(args);
            ToolClick?.Invoke(this, args);
        }
    }

    public class ListToolItemsCollection : IEnumerable<ListToolItem>
    {
        private readonly List<ListToolItem> _items = new List<ListToolItem>();

        public int Count => _items.Count;

        public ListToolItem Add(string key, string text)
        {
            var item = new ListToolItem { Key = key, Text = text };
            _items.Add(item);
            return item;
        }

        public void Clear() => _items.Clear();

        public IEnumerator<ListToolItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A list of entries shown as menu items; a click raises ToolClick with the entry.</summary>
    public class ListTool : ToolBase
    {
        public ListTool(string key) : base(key)
        {
        }

        public ListToolItemsCollection ListToolItems { get; } = new ListToolItemsCollection();

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            var menu = new ToolStripMenuItem(SharedProps.Caption) { Name = Key };
            var root = manager.Tools.Exists(Key) ? (ListTool)manager.Tools[Key] : this;
            menu.DropDownOpening += (sender, e) =>
            {
                menu.DropDownItems.Clear();
                foreach (ListToolItem item in root.ListToolItems)
                {
                    var entry = new ToolStripMenuItem(item.Text) { ToolTipText = item.Key };
                    entry.Click += (s, a) => manager.OnToolClick(root, item);
                    menu.DropDownItems.Add(entry);
                }
            };
            menu.DropDownItems.Add(new ToolStripMenuItem());
            SharedProps.Add(menu);
            return menu;
        }
    }

    /// <summary>The open MDI child windows of the manager's form; a click activates the window.</summary>
    public class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            var menu = new ToolStripMenuItem(SharedProps.Caption) { Name = Key };
            menu.DropDownOpening += (sender, e) =>
            {
                menu.DropDownItems.Clear();
                if (manager.DockWithinContainer is Form form)
                {
                    foreach (Form child in form.MdiChildren)
                    {
                        var entry = new ToolStripMenuItem(child.Text) { Checked = child == form.ActiveMdiChild };
                        entry.Click += (s, a) => child.Activate();
                        menu.DropDownItems.Add(entry);
                    }
                }
            };
            menu.DropDownItems.Add(new ToolStripMenuItem());
            SharedProps.Add(menu);
            return menu;
        }
    }

    /// <summary>Shows its control on the toolbar.</summary>
    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            Manager = manager;
            Control control = Control;
            Control = control;
            ToolStripItem item = control != null ? (ToolStripItem)new ToolStripControlHost(control) { Name = Key } : new ToolStripLabel(SharedProps.Caption) { Name = Key };
            SharedProps.Add(item);
            return item;
        }
    }
}
