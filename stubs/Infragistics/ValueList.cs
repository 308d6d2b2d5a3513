// Stand-in for the Infragistics value lists: the items a combo editor offers, each a data value with its display text.
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Win
{
    public enum DropDownStyle { Default, DropDown, DropDownList }

    public enum ValueListDisplayStyle { Default, DisplayText, Picture, DisplayTextAndPicture, DataValue }

    public class ValueListItem
    {
        public ValueListItem()
        {
        }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }

        public string DisplayText { get; set; }

        public Appearance Appearance { get; set; }

        public string ForceApplyResources { get; set; }

        public System.Windows.Forms.CheckState CheckState { get; set; }

        /// <summary>The object of a bound list that the item stands for.</summary>
        public object ListObject { get; set; }

        public override string ToString() => DisplayText ?? DataValue?.ToString() ?? string.Empty;
    }

    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        internal event EventHandler Changed;

        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        public void AddRange(ValueListItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, ValueListItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class ValueList
    {
        public ValueList()
        {
        }

        public ValueList(int key)
        {
        }

        public System.Drawing.Size PreferredDropDownSize { get; set; }

        public int MaxDropDownItems { get; set; } = 8;

        /// <summary>
        /// Stored only and read by nothing in this stub, while Infragistics picks text, picture or
        /// data value by it.
        /// </summary>
        public ValueListDisplayStyle DisplayStyle { get; set; }

        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
    }
}
