// Stand-in for the Infragistics option set: a list of options, one of which is chosen; its Value is the chosen item's data value.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraOptionSet : ListBox, ISupportInitialize
    {
        public UltraOptionSet()
        {
            Items.Changed += (sender, e) =>
            {
                base.Items.Clear();
                base.Items.AddRange(Items.Cast<object>().ToArray());
            };
        }

        public event EventHandler ValueChanged;

        public new ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        public object Value
        {
            get => DataSource != null ? SelectedValue : (base.SelectedItem as ValueListItem)?.DataValue;
            set
            {
                if (DataSource != null)
                {
                    SelectedValue = value;
                }
                else
                {
                    SelectedIndex = Items.ToList().FindIndex(x => Equals(x.DataValue, value));
                }
            }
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
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
