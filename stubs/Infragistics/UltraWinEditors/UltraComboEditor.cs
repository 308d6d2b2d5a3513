// Stand-in for the Infragistics combo editor: a ComboBox over a value list, whose Value is the data value of the selected item.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraComboEditor : ComboBox, ISupportInitialize
    {
        public UltraComboEditor()
        {
            BoundValueFollowing.Follow(this);
            if (WheelTurn != null)
                MouseWheel -= (MouseEventHandler)Delegate.CreateDelegate(typeof(MouseEventHandler), this, WheelTurn);
            ValueList.ValueListItems.Changed += (sender, e) =>
            {
                base.Items.Clear();
                base.Items.AddRange(ValueList.ValueListItems.Cast<object>().ToArray());
            };
        }

        public event EventHandler SelectionChanged;

        private EventHandler _valueChanged;

        /// <summary>The binding that has formatted a value to set, and the one setting it now.</summary>
        private Binding _formatting, _setting;

        /// <summary>Windows Forms' binding takes no value back from the editor while it sets the editor itself; Mono's takes back
        /// at once, through ValueChanged, what it has just set, so a value whose setter sets others too (one occupancy scale sets
        /// every scale) changed the data just by being shown. Mono's binding formats a value right before it sets it: the binding
        /// that formatted the value hears nothing of the change it makes; the other handlers do, and a value set by other code or
        /// picked by a user reaches every binding.</summary>
        public event EventHandler ValueChanged
        {
            add
            {
                _valueChanged += value;
                if (value?.Target is Binding binding)
                    binding.Format += (sender, e) => _formatting = binding;
            }
            remove => _valueChanged -= value;
        }

        public ValueList ValueList { get; } = new ValueList();

        /// <summary>The items added by hand; with a data source, its items, each wrapped as SelectedItem wraps it.</summary>
        public new ValueListItemsCollection Items
        {
            get
            {
                if (DataSource == null) return ValueList.ValueListItems;
                var items = new ValueListItemsCollection();
                foreach (var item in base.Items)
                    items.Add(new ValueListItem(FilterItemOnProperty(item, ValueMember), GetItemText(item)) { ListObject = item });
                return items;
            }
        }

        /// <summary>The selected item; an item of a bound list comes wrapped, its object in ListObject. Setting an item not in the list selects nothing.</summary>
        public new ValueListItem SelectedItem
        {
            get => base.SelectedItem as ValueListItem ?? (base.SelectedItem == null ? null : new ValueListItem(DataSource == null ? base.SelectedItem : SelectedValue, GetItemText(base.SelectedItem)) { ListObject = base.SelectedItem });
            set => SelectedIndex = value == null ? -1 : base.Items.IndexOf(value.ListObject ?? value);
        }

        public new DropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown;
            set => base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        /// <summary>The list's width when it drops down; -1 fits the list to its widest item, never narrower than the editor.</summary>
        public int DropDownListWidth { get; set; }

        // Mono's combo turns its selection on the wheel in a handler of its own, before the handlers that may mark the wheel as
        // handled (a template list keeps its template so while it is closed): it turns it after them, where none did.
        private static readonly System.Reflection.MethodInfo WheelTurn = typeof(ComboBox).GetMethod("OnMouseWheelCB", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        // Windows Forms hands the wheel on as HandledMouseEventArgs, which the combos' handlers set Handled on; Mono as plain MouseEventArgs.
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var args = e as HandledMouseEventArgs ?? new HandledMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            base.OnMouseWheel(args);
            if (!args.Handled)
                WheelTurn?.Invoke(this, new object[] { this, args });
        }

        // Mono's combo lays out the list that a click drops down before it raises DropDown.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            FitDropDownWidth();
            base.OnMouseDown(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            FitDropDownWidth();
            base.OnDropDown(e);
        }

        private void FitDropDownWidth()
        {
            if (DropDownListWidth != 0)
                DropDownWidth = DropDownListWidth > 0 ? DropDownListWidth
                    : Math.Max(Width, base.Items.Cast<object>().Select(x => TextRenderer.MeasureText(GetItemText(x), Font).Width + SystemInformation.VerticalScrollBarWidth).DefaultIfEmpty(0).Max());
        }

        public object Value
        {
            get => SelectedItem?.DataValue;
            set
            {
                var setting = _setting;
                _setting = _formatting;
                _formatting = null;
                try
                {
                    SelectedIndex = DataSource != null ? FindBoundIndex(value) : Items.ToList().FindIndex(x => Equals(x.DataValue, value) || x.DataValue?.ToString() == value?.ToString());
                }
                finally
                {
                    _setting = setting;
                }
            }
        }

        private int FindBoundIndex(object value)
        {
            for (var i = 0; i < base.Items.Count; i++)
            {
                var itemValue = FilterItemOnProperty(base.Items[i], ValueMember);
                if (Equals(itemValue, value) || (itemValue != null && itemValue.ToString() == value?.ToString())) return i;
            }
            return -1;
        }

        /// <summary>An index past the items selects nothing instead of throwing.</summary>
        public new int SelectedIndex
        {
            get => base.SelectedIndex;
            set => base.SelectedIndex = value < base.Items.Count ? value : -1;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private bool _connectingDataSource;

        private bool _connectingUnselected;

        /// <summary>Connecting a data source, or its members, is no user's change, so no ValueChanged is raised then. The combo
        /// follows no list position: where no item was selected, none is after (the base selects the list's current one), and
        /// no SelectionChanged is raised; the bound value or a set index selects one, raising SelectionChanged.</summary>
        private void ConnectDataSource(Action connect)
        {
            var connecting = _connectingDataSource;
            var unselected = _connectingUnselected;
            _connectingDataSource = true;
            _connectingUnselected = unselected || base.SelectedIndex == -1;
            try
            {
                connect();
                if (_connectingUnselected) base.SelectedIndex = -1;
            }
            finally
            {
                _connectingDataSource = connecting;
                _connectingUnselected = unselected;
            }
        }

        protected override void OnBindingContextChanged(EventArgs e) => ConnectDataSource(() => base.OnBindingContextChanged(e));

        protected override void OnDataSourceChanged(EventArgs e) => ConnectDataSource(() => base.OnDataSourceChanged(e));

        protected override void OnDisplayMemberChanged(EventArgs e) => ConnectDataSource(() => base.OnDisplayMemberChanged(e));

        protected override void OnValueMemberChanged(EventArgs e) => ConnectDataSource(() => base.OnValueMemberChanged(e));

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_connectingUnselected)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            if (!_connectingDataSource && _valueChanged != null)
                foreach (var handler in _valueChanged.GetInvocationList().Where(x => _setting == null || x.Target != _setting))
                    ((EventHandler)handler)(this, EventArgs.Empty);
        }
    }
}
