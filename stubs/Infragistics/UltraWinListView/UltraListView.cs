// Stand-in for the Infragistics list view: a ListView whose items carry a value and a check state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum Sorting { None, Ascending, Descending }

    public enum CheckBoxStyle { None, CheckBox }

    public enum UltraListViewStyle { List, Details, Icons, Tiles, Thumbnails }

    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);

    public class ItemCheckStateChangedEventArgs : EventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }

    public enum SelectionType { None, Single, Extended }

    public class UltraListViewItemSettings
    {
        public DefaultableBoolean AllowEdit { get; set; }

        public SelectionType SelectionType { get; set; }
    }

    /// <summary>Settings of the details view; kept, as this list view shows its items as a list.</summary>
    public class UltraListViewSettingsDetails
    {
        public CheckBoxStyle CheckBoxStyle { get; set; }
    }

    public class UltraListViewItem : ListViewItem
    {
        public string Key
        {
            get { return Name; }
            set { Name = value; }
        }

        public object Value
        {
            get { return Tag; }
            set { Tag = value; Text = value?.ToString(); }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }
    }

    public class UltraListViewMainColumn
    {
        private readonly ListView _owner;
        internal UltraListViewMainColumn(ListView owner) { _owner = owner; }

        public Sorting Sorting
        {
            get { return (Sorting)(int)_owner.Sorting; }
            set { _owner.Sorting = (SortOrder)(int)value; }
        }
    }

    public class UltraListViewSettingsList
    {
        private readonly ListView _owner;
        internal UltraListViewSettingsList(ListView owner) { _owner = owner; }

        public CheckBoxStyle CheckBoxStyle
        {
            get { return _owner.CheckBoxes ? CheckBoxStyle.CheckBox : CheckBoxStyle.None; }
            set { _owner.CheckBoxes = value == CheckBoxStyle.CheckBox; }
        }

        public Size ImageSize { get; set; }

        public bool MultiColumn { get; set; }
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly ListView _owner;
        internal UltraListViewItemsCollection(ListView owner) { _owner = owner; }

        public int Count => _owner.Items.Count;

        public UltraListViewItem this[int index] => (UltraListViewItem)_owner.Items[index];

        public void Add(UltraListViewItem item) { _owner.Items.Add(item); }

        public void Clear() { _owner.Items.Clear(); }

        public IEnumerator<UltraListViewItem> GetEnumerator() => _owner.Items.Cast<UltraListViewItem>().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraListView : ListView, ISupportInitialize
    {
        public UltraListView()
        {
            MainColumn = new UltraListViewMainColumn(this);
            ViewSettingsList = new UltraListViewSettingsList(this);
            Items = new UltraListViewItemsCollection(this);
            base.View = System.Windows.Forms.View.List;
            ItemChecked += (sender, e) => ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(e.Item as UltraListViewItem));
        }

        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public UltraListViewMainColumn MainColumn { get; }

        public UltraListViewSettingsList ViewSettingsList { get; }

        public UltraListViewSettingsDetails ViewSettingsDetails { get; } = new UltraListViewSettingsDetails();

        /// <summary>
        /// AllowEdit and SelectionType change nothing on the list in this stub, while in
        /// Infragistics they govern label editing and how items are selected.
        /// </summary>
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();

        public Appearance Appearance { get; set; }

        public new UIElementBorderStyle BorderStyle { get; set; }

        public new UltraListViewItemsCollection Items { get; }

        public new IEnumerable<UltraListViewItem> CheckedItems => Items.Where(i => i.Checked).ToList();

        /// <summary>
        /// Icons, Tiles and Thumbnails all show as List in this stub, while Infragistics has a
        /// layout for each of these styles.
        /// </summary>
        public new UltraListViewStyle View
        {
            get { return base.View == System.Windows.Forms.View.Details ? UltraListViewStyle.Details : UltraListViewStyle.List; }
            set { base.View = value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List; }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
