// Stand-in for the Infragistics grid rows, cells and selection over the DataGridView's rows.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid _grid;

        internal RowsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        public ColumnFiltersCollection ColumnFilters => _grid.DisplayLayout.Bands[0].ColumnFilters;

        public UltraGridRow[] All => this.ToArray();

        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.ReloadData && _grid.DataSource is BindingSource bindingSource)
            {
                bindingSource.ResetBindings(false);
            }
            _grid.Invalidate();
        }

        /// <summary>
        /// Each enumeration wraps the grid rows in new UltraGridRow objects, so the same row gives
        /// a different object each time in this stub, while Infragistics keeps one row object per
        /// row.
        /// </summary>
        public RowEnumerator GetEnumerator() => new RowEnumerator(_grid.GridRows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => new UltraGridRow(_grid, x)).ToList());

        IEnumerator<UltraGridRow> IEnumerable<UltraGridRow>.GetEnumerator() => GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class UltraGridRow
    {
        private readonly UltraGrid _grid;

        internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
        {
            _grid = grid;
            GridRow = row;
        }

        internal DataGridViewRow GridRow { get; }

        public object ListObject => GridRow.DataBoundItem;

        public bool Selected
        {
            get => GridRow.Selected;
            set => GridRow.Selected = value;
        }

        public CellsCollection Cells => new CellsCollection(this, _grid);

        public void Activate()
        {
            DataGridViewCell cell = _grid.FirstShownCell(GridRow);
            if (cell != null)
            {
                _grid.CurrentCell = cell;
            }
        }
    }

    public partial class CellsCollection
    {
        private readonly UltraGridRow _row;
        private readonly UltraGrid _grid;

        internal CellsCollection(UltraGridRow row, UltraGrid grid)
        {
            _row = row;
            _grid = grid;
        }

        public UltraGridCell this[string key] => new UltraGridCell(_row, _grid.DisplayLayout.Bands[0].Columns[key]);
    }

    public partial class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
            GridCell = row.GridRow.Cells[column.GridColumn.Index];
        }

        internal DataGridViewCell GridCell { get; }

        public string ToolTipText
        {
            get => GridCell.ToolTipText;
            set => GridCell.ToolTipText = value;
        }

        public UltraGridRow Row { get; }

        public UltraGridColumn Column { get; }

        public UltraGridBand Band => Column.Band;

        /// <summary>
        /// The cell's own colours and image, kept with the grid's cell (the image shows on it); a new appearance is applied at
        /// once and follows later changes.
        /// </summary>
        public Appearance Appearance
        {
            get
            {
                System.Drawing.Color foreColor = GridCell.Style.ForeColor, backColor = GridCell.Style.BackColor;
                Appearance appearance = CellAppearance(GridCell) ?? (Appearance = new Appearance());
                appearance.ForeColor = foreColor;
                appearance.BackColor = backColor;
                return appearance;
            }
            set
            {
                Appearance appearance = value ?? new Appearance();
                CellState state = States.GetOrCreateValue(GridCell);
                DataGridViewCell cell = GridCell;
                if (!ReferenceEquals(state.Appearance, appearance))
                {
                    state.Appearance = appearance;
                    appearance.Changed += (sender, e) => ApplyAppearance(cell, ReferenceEquals(state.Appearance, appearance) ? appearance : null);
                }
                ApplyAppearance(cell, appearance);
            }
        }

        private static void ApplyAppearance(DataGridViewCell cell, Appearance appearance)
        {
            if (appearance != null)
            {
                cell.Style.ForeColor = appearance.ForeColor;
                cell.Style.BackColor = appearance.BackColor;
            }
        }

        public object Value
        {
            get => GridCell.Value;
            set => GridCell.Value = value;
        }

        /// <summary>
        /// Disabled and ActivateOnly both just make the cell read-only and read back as NoEdit in
        /// this stub, while Infragistics keeps the four values apart, with Disabled also barring
        /// activation.
        /// </summary>
        public Activation Activation
        {
            get => GridCell.ReadOnly ? Activation.NoEdit : Activation.AllowEdit;
            set => GridCell.ReadOnly = value != Activation.AllowEdit;
        }
    }

    public partial class Selected
    {
        private readonly UltraGrid _grid;

        internal Selected(UltraGrid grid)
        {
            _grid = grid;
            Rows = new SelectedRowsCollection(grid);
        }

        public SelectedRowsCollection Rows { get; }
    }

    /// <summary>The selected rows in grid order.</summary>
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid _grid;

        internal SelectedRowsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        public int Count => Enumerable.Count(this);

        public UltraGridRow this[int index] => this.ElementAt(index);

        public void Add(UltraGridRow row)
        {
            row.Selected = true;
        }

        public void AddRange(UltraGridRow[] rows)
        {
            foreach (UltraGridRow row in rows)
            {
                row.Selected = true;
            }
        }

        public void Clear()
        {
            _grid.ClearSelection();
        }

        public RowEnumerator GetEnumerator() => new RowEnumerator(_grid.GridRows.Cast<DataGridViewRow>().Where(x => x.Selected && !x.IsNewRow).Select(x => new UltraGridRow(_grid, x)).ToList());

        IEnumerator<UltraGridRow> IEnumerable<UltraGridRow>.GetEnumerator() => GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Walks a snapshot of rows; Reset starts it over.</summary>
    public class RowEnumerator : IEnumerator<UltraGridRow>
    {
        private readonly IList<UltraGridRow> _rows;
        private int _index = -1;

        internal RowEnumerator(IList<UltraGridRow> rows)
        {
            _rows = rows;
        }

        public UltraGridRow Current => _rows[_index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++_index < _rows.Count;

        public void Reset() => _index = -1;

        public void Dispose()
        {
        }
    }
}
