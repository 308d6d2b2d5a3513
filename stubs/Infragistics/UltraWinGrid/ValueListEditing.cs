// Stand-in for the Infragistics grid's editing of a cell whose column or cell has a value list (a drop-down of the list's
// items by their texts; a pick sets the list's selected item and the cell's value, then raises CellChange), and for its rows
// keeping their unbound cells when an item of the bound list changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private static readonly MethodInfo GridListChanged = typeof(DataGridView).GetMethod("OnListChanged", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(ListChangedEventArgs) }, null);
        private static readonly MethodInfo GridPositionChanged = typeof(DataGridView).GetMethod("OnListPositionChanged", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null);
        private CurrencyManager _rowsManager;

        /// <summary>The value list a cell is edited through: its own, else its column's.</summary>
        internal IValueList ListOf(DataGridViewCell cell) => cell == null || cell.ColumnIndex < 0 ? null : UltraGridCell.CellValueList(cell) ?? Wrap(Columns[cell.ColumnIndex]).ValueList;

        private void HookListEditing()
        {
            ColumnAdded += GiveRowsTemplateCells;
            CellMouseClick += DropDownListCell;
            CellParsing += ParseListCell;
        }

        /// <summary>A text column added to rows already there (an unbound one, once the list is bound) gives them cells of its template, which edit through a value list.</summary>
        private void GiveRowsTemplateCells(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.CellTemplate is ParsingTextBoxCell)
            {
                foreach (DataGridViewRow row in base.Rows)
                {
                    // Mono's setter of a row's cell inserts it: the cell is taken out first.
                    if (row.Cells[e.Column.Index].GetType() == typeof(DataGridViewTextBoxCell))
                    {
                        row.Cells.RemoveAt(e.Column.Index);
                        row.Cells.Insert(e.Column.Index, new ParsingTextBoxCell());
                    }
                }
            }
        }

        /// <summary>A click on a value list cell that may be edited drops its list down.</summary>
        private void DropDownListCell(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && CurrentCell != null && CurrentCell.RowIndex == e.RowIndex && CurrentCell.ColumnIndex == e.ColumnIndex
                && ListOf(CurrentCell) != null && (IsCurrentCellInEditMode || BeginEdit(false)) && EditingControl is ValueListEditingControl editor)
            {
                editor.FitDropDown();
                editor.DroppedDown = true;
            }
        }

        /// <summary>The edit of a value list cell ends with the value the cell holds: its pick has set it.</summary>
        private void ParseListCell(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (!e.ParsingApplied && EditingControl is ValueListEditingControl && CurrentCell != null && e.RowIndex == CurrentCell.RowIndex && e.ColumnIndex == CurrentCell.ColumnIndex)
            {
                e.ParsingApplied = true;
            }
        }

        /// <summary>A pick of the current cell's list item: the list's selected item, the cell's value where BeforeCellUpdate lets it, then CellChange.</summary>
        internal void PickListItem(int index)
        {
            DataGridViewCell cell = CurrentCell;
            IValueList list = ListOf(cell);
            if (list == null || index < 0 || index >= list.ItemCount)
            {
                return;
            }
            list.SelectedItemIndex = index;
            UltraGridCell picked = CellAt(cell.RowIndex, cell.ColumnIndex);
            var args = new BeforeCellUpdateEventArgs(picked, list.GetValue(index));
            BeforeCellUpdate?.Invoke(this, args);
            if (!args.Cancel)
            {
                cell.Value = args.NewValue;
            }
            if (cell.DataGridView == this)
            {
                CellChange?.Invoke(this, new CellEventArgs(picked));
            }
        }

        /// <summary>
        /// A changed item of the bound list keeps its row and raises its InitializeRow again, and the list read anew with the
        /// same items keeps all rows and raises InitializeRow for each: Mono's grid made all its rows anew for either, which
        /// lost the unbound cells that InitializeRow had filled on every row (and the current cell, moved to the first column).
        /// A list read anew with other items makes its rows anew, and InitializeRow is raised for each.
        /// </summary>
        private void FollowRowChanges()
        {
            if (_rowsManager != null)
            {
                _rowsManager.ListChanged -= RowsManagerOnListChanged;
                _rowsManager.PositionChanged -= RowsManagerOnPositionChanged;
            }
            _rowsManager = base.DataSource == null || BindingContext == null || GridListChanged == null || GridPositionChanged == null ? null : (CurrencyManager)BindingContext[base.DataSource, base.DataMember];
            if (_rowsManager != null)
            {
                _rowsManager.ListChanged -= (ListChangedEventHandler)Delegate.CreateDelegate(typeof(ListChangedEventHandler), this, GridListChanged);
                _rowsManager.ListChanged += RowsManagerOnListChanged;
                _rowsManager.PositionChanged -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this, GridPositionChanged);
                _rowsManager.PositionChanged += RowsManagerOnPositionChanged;
            }
        }

        /// <summary>A position already current leaves the current cell as it is (Mono's grid made it current again, scrolling sideways by its column's index).</summary>
        private void RowsManagerOnPositionChanged(object sender, EventArgs e)
        {
            ActivateFirstShownCell();
            if (CurrentCell == null || CurrentCell.RowIndex != _rowsManager.Position)
            {
                GridPositionChanged.Invoke(this, new[] { sender, e });
            }
        }

        private void RowsManagerOnListChanged(object sender, ListChangedEventArgs e)
        {
            List<DataGridViewRow> rows = base.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).ToList();
            IList items = _rowsManager.List;
            bool kept = true;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < rows.Count && ReferenceEquals(rows[e.NewIndex].DataBoundItem, items[e.NewIndex]))
            {
                rows = rows.GetRange(e.NewIndex, 1);
            }
            else if (e.ListChangedType != ListChangedType.Reset || rows.Count != items.Count || rows.Where((x, i) => !ReferenceEquals(x.DataBoundItem, items[i])).Any())
            {
                GridListChanged.Invoke(this, new[] { sender, e });
                if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemMoved)
                {
                    return;
                }
                rows = base.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).ToList();
                kept = false;
            }
            foreach (DataGridViewRow row in rows)
            {
                InvalidateRow(row.Index);
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(new UltraGridRow(this, row), kept));
            }
        }

        private sealed partial class ParsingTextBoxCell
        {
            public override Type EditType => (DataGridView as UltraGrid)?.ListOf(this) != null ? typeof(ValueListEditingControl) : base.EditType;

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                if (DataGridView?.EditingControl is ValueListEditingControl editor)
                {
                    editor.Fill(((UltraGrid)DataGridView).ListOf(this), GetValue(rowIndex));
                }
                else
                {
                    base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                }
            }
        }
    }

    /// <summary>The drop-down a value list cell is edited through: the list's item texts, the cell's item shown; a pick of an item goes to the grid.</summary>
    internal sealed class ValueListEditingControl : ComboBox, IDataGridViewEditingControl
    {
        private bool _filling;
        private int _picked = -1;

        public ValueListEditingControl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        /// <summary>The value the cell holds, as a pick has set it at once.</summary>
        public object EditingControlFormattedValue
        {
            get => GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            set { }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor => Cursors.Default;

        public bool RepositionEditingControlOnValueChange => false;

        /// <summary>Shows the items; the list's selected item is that of the value (-1 for none), the one shown that of the value or of its text.</summary>
        internal void Fill(IValueList list, object value)
        {
            _filling = true;
            Items.Clear();
            Items.AddRange(Enumerable.Range(0, list.ItemCount).Select(i => (object)list.GetText(i)).ToArray());
            Func<Func<object, bool>, int> find = match => Enumerable.Range(0, list.ItemCount).Where(i => match(list.GetValue(i))).DefaultIfEmpty(-1).First();
            list.SelectedItemIndex = find(x => Equals(x, value));
            SelectedIndex = list.SelectedItemIndex >= 0 || value == null ? list.SelectedItemIndex : find(x => Equals(x?.ToString(), value.ToString()));
            _picked = -1;
            _filling = false;
        }

        /// <summary>The list is as wide as its widest text, never narrower than the cell (items alike but for their ends were cut alike).</summary>
        internal void FitDropDown() => DropDownWidth = Math.Max(Width, Items.Cast<string>().Select(x => TextRenderer.MeasureText(x, Font).Width + SystemInformation.VerticalScrollBarWidth).DefaultIfEmpty(0).Max());

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Pick();
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            Pick();
        }

        /// <summary>An item the user chose, once (Mono raises both events for a click on an item).</summary>
        private void Pick()
        {
            if (!_filling && SelectedIndex >= 0 && SelectedIndex != _picked)
            {
                _picked = SelectedIndex;
                (EditingControlDataGridView as UltraGrid)?.PickListItem(SelectedIndex);
            }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        /// <summary>The keys that move through the list stay with it, and all keys while it is dropped down.</summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                case Keys.F4:
                    return true;
                default:
                    return DroppedDown || !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => EditingControlDataGridView?.CurrentCell?.Value;

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
    }
}
