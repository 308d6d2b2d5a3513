// Stand-in for the Infragistics explorer bar: a panel that lists each group's header with its items as buttons (a separator item as a
// line); a click makes an item the active one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; }
    }

    public partial class UltraExplorerBar : Panel, ISupportInitialize
    {
        private UltraExplorerBarItem _activeItem;
        private UltraExplorerBarGroup _activeGroup;

        public UltraExplorerBar()
        {
            AutoScroll = true;
            Groups = new UltraExplorerBarGroupsCollection(this);
        }

        public event ActiveItemChangedEventHandler ActiveItemChanged;

        public UltraExplorerBarGroupsCollection Groups { get; }

        public UltraExplorerBarGroup ActiveGroup
        {
            get => _activeGroup;
            set
            {
                if (_activeGroup == value) return;
                _activeGroup = value;
                RefreshItems();
                ActiveGroupChanged?.Invoke(this, new GroupEventArgs(value));
            }
        }

        /// <summary>
        /// Stored only; the display follows ActiveGroup, unlike Infragistics, where the selected
        /// group is the one a navigation pane shows.
        /// </summary>
        public UltraExplorerBarGroup SelectedGroup { get; set; }

        public UltraExplorerBarItem ActiveItem
        {
            get => _activeItem;
            set
            {
                if (_activeItem == value) return;
                _activeItem = value;
                RefreshItems();
                ActiveItemChanged?.Invoke(this, new ItemEventArgs(value));
            }
        }

        public UltraExplorerBarItem GetItemByKey(string key) => Groups.SelectMany(g => g.Items).FirstOrDefault(i => i.Key == key);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Shows the groups and their items again, after any change to them.</summary>
        internal void RefreshItems()
        {
            SuspendLayout();
            var old = Controls.Cast<Control>().ToArray();
            Controls.Clear();
            foreach (var control in old.Where(c => !Groups.Any(g => g.Container == c))) control.Dispose();
            var top = 0;
            foreach (var group in Groups.Where(g => g.Visible))
            {
                if (group.Settings.HeaderVisible != DefaultableBoolean.False)
                {
                    var header = new Label { Text = group.Text, Font = new Font(Font, FontStyle.Bold), Enabled = group.Enabled, Location = new Point(0, top), Width = ClientSize.Width, Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top, Tag = group };
                    // A header click only makes its group active; groups here never expand or
                    // collapse, unlike Infragistics.
                    header.Click += (sender, e) => ActiveGroup = (UltraExplorerBarGroup)((Control)sender).Tag;
                    Controls.Add(header);
                    top += header.Height;
                }

                if (group.Settings.Style == GroupStyle.ControlContainer)
                {
                    group.Container.Location = new Point(0, top);
                    group.Container.Width = ClientSize.Width;
                    group.Container.Enabled = group.Enabled;
                    // A container group's panel shows only while its group is the active one or no
                    // group is active.
                    group.Container.Visible = group == ActiveGroup || ActiveGroup == null;
                    Controls.Add(group.Container);
                    top += group.Container.Visible ? group.Container.Height : 0;
                    continue;
                }

                foreach (var item in group.Items.Where(i => i.Visible))
                {
                    if (item.Settings.Style == ItemStyle.Separator)
                    {
                        Controls.Add(new Label { BorderStyle = BorderStyle.Fixed3D, Location = new Point(4, top + 5), Size = new Size(ClientSize.Width - 8, 2), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top });
                        top += 12;
                        continue;
                    }

                    // Every item that is not a separator becomes a flat button, whatever its
                    // style, so StateButton items get no checked state here.
                    var button = new Button
                    {
                        Text = item.Text,
                        Image = item.Settings.AppearancesSmall.Appearance.Image as Image,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        TextAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText,
                        FlatStyle = FlatStyle.Flat,
                        Enabled = group.Enabled,
                        Font = item == _activeItem ? new Font(Font, FontStyle.Bold) : Font,
                        Location = new Point(0, top),
                        Width = ClientSize.Width,
                        Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top,
                        Tag = item
                    };
                    button.FlatAppearance.BorderSize = 0;
                    button.Click += (sender, e) =>
                    {
                        ActiveItem = (UltraExplorerBarItem)((Control)sender).Tag;
                        ItemClick?.Invoke(this, new ItemEventArgs(ActiveItem));
                    };
                    if (!string.IsNullOrEmpty(item.ToolTipText))
                    {
                        _toolTip.SetToolTip(button, item.ToolTipText);
                    }

                    Controls.Add(button);
                    top += button.Height;
                }
            }
            ResumeLayout();
        }
    }

    public class UltraExplorerBarGroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly List<UltraExplorerBarGroup> _groups = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar _bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            _bar = bar;
        }

        public int Count => _groups.Count;

        public UltraExplorerBarGroup this[int index] => _groups[index];

        public UltraExplorerBarGroup this[string key] => _groups.FirstOrDefault(g => g.Key == key) ?? throw new KeyNotFoundException("No group with key " + key);

        public UltraExplorerBarGroup Add(string key) => Add(key, key);

        public bool Exists(string key) => _groups.Any(g => g.Key == key);

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (var group in groups)
            {
                group.ExplorerBar = _bar;
                _groups.Add(group);
            }

            _bar.RefreshItems();
        }

        public UltraExplorerBarGroup Add(string key, string text)
        {
            var group = new UltraExplorerBarGroup { Key = key, Text = text, ExplorerBar = _bar };
            _groups.Add(group);
            _bar.RefreshItems();
            return group;
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator() => _groups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class UltraExplorerBarGroup : Infragistics.Shared.SubObjectBase
    {
        private bool _enabled = true;

        public UltraExplorerBarGroup()
        {
            Items = new UltraExplorerBarItemsCollection(this);
        }

        public string Key { get; set; }

        public string Text { get; set; }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                // The main window sets it after each change to the model; only a change redraws the bar.
                if (_enabled == value) return;
                _enabled = value;
                ExplorerBar?.RefreshItems();
            }
        }

        public UltraExplorerBarItemsCollection Items { get; }

        public UltraExplorerBar ExplorerBar { get; internal set; }
    }

    public class UltraExplorerBarItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        private readonly List<UltraExplorerBarItem> _items = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup _group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group)
        {
            _group = group;
        }

        public int Count => _items.Count;

        public UltraExplorerBarItem this[int index] => _items[index];

        /// <summary>The item with the key, or null where the group holds none.</summary>
        public UltraExplorerBarItem this[string key] => _items.FirstOrDefault(i => i.Key == key);

        public UltraExplorerBarItem Add(string key) => Add(key, key);

        public void AddRange(UltraExplorerBarItem[] items)
        {
            foreach (var item in items)
            {
                item.Group = _group;
                _items.Add(item);
            }

            _group.ExplorerBar?.RefreshItems();
        }

        public UltraExplorerBarItem Add(string key, string text)
        {
            var item = new UltraExplorerBarItem { Key = key, Group = _group };
            item.Text = text;
            _items.Add(item);
            _group.ExplorerBar?.RefreshItems();
            return item;
        }

        public void Clear()
        {
            foreach (var item in _items.ToArray()) Remove(item);
        }

        public void Remove(UltraExplorerBarItem item)
        {
            if (!_items.Remove(item)) return;
            item.Group = null;
            var bar = _group.ExplorerBar;
            if (bar != null && bar.ActiveItem == item) bar.ActiveItem = null;
            bar?.RefreshItems();
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class UltraExplorerBarItem : Infragistics.Shared.SubObjectBase
    {
        private string _text;
        private bool _visible = true;

        public string Key { get; set; }

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                Group?.ExplorerBar?.RefreshItems();
            }
        }

        public UltraExplorerBarGroup Group { get; internal set; }

        public string ToolTipText { get; set; }

        public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                Group?.ExplorerBar?.RefreshItems();
            }
        }
    }

    public class UltraExplorerBarItemSettings
    {
        public ItemAppearances AppearancesSmall { get; } = new ItemAppearances();

        public ItemAppearances AppearancesLarge { get; } = new ItemAppearances();

        public DefaultableBoolean UseDefaultImage { get; set; }

        public ItemDragStyle AllowDragCopy { get; set; }

        public ItemDragStyle AllowDragMove { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public ItemStyle Style { get; set; }
    }

    public class ItemAppearances
    {
        public Appearance Appearance { get; set; } = new Appearance();

        public Appearance ActiveAppearance { get; set; } = new Appearance();

        public Appearance CheckedAppearance { get; set; } = new Appearance();

        public Appearance EditAppearance { get; set; } = new Appearance();

        public Appearance HotTrackAppearance { get; set; } = new Appearance();
    }
}
