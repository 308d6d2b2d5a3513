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

        /// <summary>
        /// GlyphInfo, the column widths, indentation and UseOsThemes are only stored in this stub,
        /// since the options show as list box rows rather than the option buttons Infragistics lays
        /// out and draws with them.
        /// </summary>
        public object GlyphInfo { get; set; }

        public int MaxColumnWidth { get; set; }

        public int TextIndentation { get; set; }

        public int MinColumnWidth { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public new ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        /// <summary>A list box has no transparent background, so a transparent colour keeps the current one.</summary>
        public override System.Drawing.Color BackColor
        {
            get => base.BackColor;
            set { if (value.A == 255 || value.IsEmpty) base.BackColor = value; }
        }

        public System.Drawing.Color BackColorInternal
        {
            get => BackColor;
            set => BackColor = value;
        }

        public int ItemSpacingVertical { get; set; }

        public int ItemSpacingHorizontal { get; set; }

        public System.Drawing.Point ItemOrigin { get; set; }

        /// <summary>
        /// Hides the list box's own border property and is only stored, so setting it never changes
        /// the border in this stub.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }

        public int CheckedIndex
        {
            get => SelectedIndex;
            set => SelectedIndex = value;
        }

        public ValueListItem CheckedItem
        {
            get => base.SelectedItem as ValueListItem ?? (base.SelectedItem == null ? null : new ValueListItem(SelectedValue, GetItemText(base.SelectedItem)));
            set => Value = value?.DataValue;
        }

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
                    SelectedIndex = Items.ToList().FindIndex(x => Equals(x.DataValue, value) || (value != null && x.DataValue?.ToString() == value.ToString()));
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private bool _connectingDataSource;

        /// <summary>Connecting a data source selects its first item without a user's change, so no ValueChanged is raised then.</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            _connectingDataSource = true;
            try
            {
                base.OnBindingContextChanged(e);
            }
            finally
            {
                _connectingDataSource = false;
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            _connectingDataSource = true;
            try
            {
                base.OnDataSourceChanged(e);
            }
            finally
            {
                _connectingDataSource = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_connectingDataSource)
                ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
