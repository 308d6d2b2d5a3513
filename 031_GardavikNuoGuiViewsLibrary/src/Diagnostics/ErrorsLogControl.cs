/*
 * A Windows Forms view showing logged items in a virtual-mode grid, with toggle buttons for three
 * item levels and a clear button. A caller hands over a BindingList through SetItems; from then on
 * the grid's row count follows that list's change events, and cell values are pulled from the list
 * on demand. Button toggles and the clear click only raise events, leaving filtering and clearing
 * to whoever listens. Count setters rewrite the button captions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.Elements.Views.Forms;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Views.Library.Diagnostics
{
    /// <summary>
    /// The messages pane: filter buttons for errors, warnings and messages with their counts, a
    /// button that clears the list, and the list of logged items.
    /// </summary>
    public class ErrorsLogControl : UserControl, IErrorsLogView
    {
        private readonly ToolStrip _toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton _btnErrors = new ToolStripButton { CheckOnClick = true };
        private readonly ToolStripButton _btnWarnings = new ToolStripButton { CheckOnClick = true };
        private readonly ToolStripButton _btnMessages = new ToolStripButton { CheckOnClick = true };
        private readonly ToolStripButton _btnClear = new ToolStripButton(ErrorsLogControlResources.ClearAll);
        /// <summary>
        /// With VirtualMode on and AutoGenerateColumns off, the grid stores no data: it only knows
        /// RowCount and asks for each value through CellValueNeeded.
        /// </summary>
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            VirtualMode = true
        };

        /// <summary>
        /// Starts as an empty list rather than null, so the first SetItems can unsubscribe from it
        /// without a null check.
        /// </summary>
        private BindingList<ErrorLogItemBase> _items = new BindingList<ErrorLogItemBase>();

        public ErrorsLogControl()
        {
            _toolStrip.Items.AddRange(new ToolStripItem[] { _btnErrors, _btnWarnings, _btnMessages, new ToolStripSeparator(), _btnClear });
            // DataPropertyName is only a lookup key for CellValueNeeded and must match a property
            // that TypeDescriptor reports for every item. The fill weights sum to 15+20+20+60 =
            // 115, so the description takes about 52% of the width.
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(ErrorLogItemBase.ProblemLevel), HeaderText = ErrorsLogControlResources.Level, FillWeight = 15 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(ErrorLogItemBase.Timestamp), HeaderText = ErrorsLogControlResources.Timestamp, FillWeight = 20 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(ErrorLogItemBase.FacilityAreaName), HeaderText = ErrorsLogControlResources.Area, FillWeight = 20 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(ErrorLogItemBase.Description), HeaderText = ErrorsLogControlResources.Description, FillWeight = 60 });
            // The rows hold items of several kinds, so each cell's value is read from its own item.
            _grid.CellValueNeeded += (sender, e) => e.Value = TypeDescriptor.GetProperties(_items[e.RowIndex])[_grid.Columns[e.ColumnIndex].DataPropertyName].GetValue(_items[e.RowIndex]);
            // The grid is added before the tool strip so the tool strip, docked to the top by
            // default, is laid out first and the filling grid takes the remaining space.
            Controls.Add(_grid);
            Controls.Add(_toolStrip);
            // CheckedChanged fires whenever the checked state actually changes, so setting
            // ShowErrors, ShowWarnings or ShowMessages from code raises FilterChanged as well.
            _btnErrors.CheckedChanged += (sender, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
            _btnWarnings.CheckedChanged += (sender, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
            _btnMessages.CheckedChanged += (sender, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
            _btnClear.Click += (sender, e) => RequestClearAll?.Invoke(this, EventArgs.Empty);
            // Formats a count of zero into each caption, so the buttons have text before any
            // counts are supplied.
            SetErrorCount(0);
            SetWarningCount(0);
            SetInfoCount(0);
        }

        public event EventHandler FilterChanged;

        public event EventHandler RequestClearAll;

        public bool ShowErrors
        {
            get => _btnErrors.Checked;
            set => _btnErrors.Checked = value;
        }

        public bool ShowWarnings
        {
            get => _btnWarnings.Checked;
            set => _btnWarnings.Checked = value;
        }

        public bool ShowMessages
        {
            get => _btnMessages.Checked;
            set => _btnMessages.Checked = value;
        }

        public void SetErrorCount(int errorCount)
        {
            this.InvokeSafely(c => _btnErrors.Text = string.Format(ErrorsLogControlResources.ErrorsFormat, errorCount));
        }

        public void SetWarningCount(int warningCount)
        {
            this.InvokeSafely(c => _btnWarnings.Text = string.Format(ErrorsLogControlResources.WarningsFormat, warningCount));
        }

        public void SetInfoCount(int infoCount)
        {
            this.InvokeSafely(c => _btnMessages.Text = string.Format(ErrorsLogControlResources.MessagesFormat, infoCount));
        }

        /// <summary>
        /// The items must not be null, because subscribing to the new list would then throw.
        /// Unhooking before hooking means passing the same list twice still leaves exactly one
        /// subscription. The handler is then called directly so the grid is sized to the new list
        /// at once.
        /// </summary>
        public void SetItems(BindingList<ErrorLogItemBase> items)
        {
            this.InvokeSafely(c =>
            {
                _items.ListChanged -= ItemsListChanged;
                _items = items;
                _items.ListChanged += ItemsListChanged;
                ItemsListChanged(items, null);
            });
        }

        /// <summary>
        /// Every kind of list change just resets RowCount and repaints. For example, a list growing
        /// from 3 to 4 items gives 4 rows, and the repaint asks CellValueNeeded for the values
        /// again.
        /// </summary>
        private void ItemsListChanged(object sender, ListChangedEventArgs e)
        {
            this.InvokeSafely(c =>
            {
                _grid.RowCount = _items.Count;
                _grid.Invalidate();
            });
        }

        /// <summary>
        /// Selects every row whose item equals the alert item and deselects the rest. A matching
        /// row is scrolled to the top of the view, and if several match, the last one decides the
        /// scroll. If nothing matches, all rows end up unselected. Rows are mapped to items by
        /// index, which relies on RowCount matching the list.
        /// </summary>
        public void Alert(ErrorLogItemBase alertItem)
        {
            this.InvokeSafely(c =>
            {
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    row.Selected = _items[row.Index] == alertItem;
                    if (row.Selected)
                    {
                        _grid.FirstDisplayedScrollingRowIndex = row.Index;
                    }
                }
            });
        }
    }
}
