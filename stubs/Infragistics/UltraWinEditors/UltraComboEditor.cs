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
            ValueList.ValueListItems.Changed += (sender, e) =>
            {
                base.Items.Clear();
                base.Items.AddRange(ValueList.ValueListItems.Cast<object>().ToArray());
            };
        }

        public event EventHandler SelectionChanged;

        public event EventHandler ValueChanged;

        public ValueList ValueList { get; } = new ValueList();

        public new ValueListItemsCollection Items => ValueList.ValueListItems;

        public new ValueListItem SelectedItem => base.SelectedItem as ValueListItem;

        public new DropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown;
            set => base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public int DropDownListWidth { get; set; }

        public object Value
        {
            get => SelectedItem?.DataValue;
            set => SelectedIndex = Items.ToList().FindIndex(x => Equals(x.DataValue, value) || x.DataValue?.ToString() == value?.ToString());
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
