// Stand-in for the Infragistics tab control: a panel with a strip of tab buttons that shows the selected tab's page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab)
        {
            PreviousSelectedTab = previousSelectedTab;
            Tab = tab;
        }

        public UltraTab PreviousSelectedTab { get; }

        public UltraTab Tab { get; }
    }

    public class UltraTabControl : Panel, ISupportInitialize
    {
        private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private UltraTab _selectedTab;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            Controls.Add(_strip);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }

        /// <summary>
        /// The shared page is only stored, so its controls show on no tab in this stub, while
        /// Infragistics shows them on every tab page.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public UltraTab ActiveTab
        {
            get => _selectedTab;
            // Setting ActiveTab selects the tab in this stub, while in Infragistics the active
            // tab, the one with focus, can differ from the selected tab whose page is shown.
            set => SelectedTab = value;
        }

        public UltraTab SelectedTab
        {
            get => _selectedTab;
            set
            {
                if (_selectedTab == value)
                    return;
                var previous = _selectedTab;
                _selectedTab = value;
                ShowSelectedTab();
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, value));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnTabsChanged();
        }

        internal void OnTabsChanged()
        {
            _strip.Items.Clear();
            foreach (var tab in Tabs)
            {
                var button = new ToolStripButton(tab.Text) { Tag = tab, Visible = tab.Visible };
                button.Click += (sender, e) => SelectedTab = (UltraTab)((ToolStripItem)sender).Tag;
                _strip.Items.Add(button);
            }

            if (_selectedTab != null && !Tabs.Contains(_selectedTab))
                _selectedTab = null;
            if (_selectedTab == null && Tabs.Count > 0)
                SelectedTab = Tabs[0];
            else
                ShowSelectedTab();
        }

        private void ShowSelectedTab()
        {
            foreach (var tab in Tabs)
            {
                if (tab.TabPage != null)
                {
                    tab.TabPage.Dock = DockStyle.Fill;
                    tab.TabPage.Visible = tab == _selectedTab;
                    if (tab == _selectedTab)
                        tab.TabPage.BringToFront();
                }
            }

            foreach (ToolStripButton button in _strip.Items.OfType<ToolStripButton>())
                button.Checked = button.Tag == _selectedTab;
        }

        internal void OnTabVisibleChanged(UltraTab tab)
        {
            foreach (var button in _strip.Items.OfType<ToolStripButton>().Where(b => b.Tag == tab))
                button.Visible = tab.Visible;
            // Mono's strip, laid out for the change, moves a button from its overflow without placing it: a second layout does.
            _strip.PerformLayout();
        }
    }

    public class UltraTab
    {
        private UltraTabPageControl _tabPage;
        private string _text;

        public UltraTab()
        {
        }

        public UltraTab(string key, string text)
        {
            Key = key;
            _text = text;
        }

        public string Key { get; set; }

        public string ForceApplyResources { get; set; }

        public string Text
        {
            get => _text;
            set { _text = value; TabControl?.OnTabsChanged(); }
        }

        public object Tag { get; set; }

        private bool _visible = true;

        /// <summary>A hidden tab's button leaves the strip.</summary>
        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value)
                    return;
                _visible = value;
                TabControl?.OnTabVisibleChanged(this);
            }
        }

        public UltraTabControl TabControl { get; internal set; }

        public int Index => TabControl?.Tabs.IndexOf(this) ?? -1;

        public bool Selected => TabControl != null && TabControl.SelectedTab == this;

        public UltraTabPageControl TabPage
        {
            get => _tabPage;
            set
            {
                _tabPage = value;
                if (value != null)
                    value.Tab = this;
                TabControl?.OnTabsChanged();
            }
        }
    }

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> _tabs = new List<UltraTab>();
        private readonly UltraTabControl _owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            _owner = owner;
        }

        public int Count => _tabs.Count;

        public UltraTab this[int index] => _tabs[index];

        public UltraTab this[string key] => _tabs.FirstOrDefault(t => t.Key == key) ?? throw new ArgumentException("No tab with key " + key, nameof(key));

        public bool Exists(string key) => _tabs.Any(t => t.Key == key);

        public bool Contains(UltraTab tab) => _tabs.Contains(tab);

        public int IndexOf(UltraTab tab) => _tabs.IndexOf(tab);

        public UltraTab Add(string key, string text)
        {
            var tab = new UltraTab(key, text);
            Add(tab);
            return tab;
        }

        public int Add(UltraTab tab)
        {
            tab.TabControl = _owner;
            _tabs.Add(tab);
            _owner.OnTabsChanged();
            return _tabs.Count - 1;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (var tab in tabs)
                Add(tab);
        }

        public void Remove(UltraTab tab)
        {
            if (_tabs.Remove(tab))
            {
                tab.TabPage?.Parent?.Controls.Remove(tab.TabPage);
                tab.TabControl = null;
                _owner.OnTabsChanged();
            }
        }

        public void Clear()
        {
            foreach (var tab in _tabs.ToList())
                Remove(tab);
        }

        public IEnumerator<UltraTab> GetEnumerator() => _tabs.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
