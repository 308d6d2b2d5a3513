// Stand-in for the Infragistics grid's cell click events.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public partial class UltraGrid
    {
        public event ClickCellEventHandler ClickCell;

        public event DoubleClickCellEventHandler DoubleClickCell;

        private void RaiseDoubleClickCell(UltraGridCell cell) => DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell));

        private DataGridViewCell _clickedCell;
        private object _clickedValue;

        /// <summary>Raised on the button's press, before a check box cell turns (Mono's grid turns it on the release).</summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !base.Rows[e.RowIndex].IsNewRow)
            {
                _clickedCell = base.Rows[e.RowIndex].Cells[e.ColumnIndex];
                _clickedValue = _clickedCell.Value;
                ClickCell?.Invoke(this, new ClickCellEventArgs(CellAt(e.RowIndex, e.ColumnIndex)));
            }
        }

        /// <summary>
        /// A check box cell turns from the value it had when clicked, also where a ClickCell handler has set the row's item to
        /// the new value itself (Mono's grid turns the value the cell holds by then, which undid the handler's change), and
        /// raises CellChange as it turns, as the real grid does: Mono's grid raises no dirty state change for it, so a
        /// handler that takes the tick at once (Row.Update) ran only when the cell was left.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (CurrentCell is DataGridViewCheckBoxCell cell && cell == _clickedCell && cell.IsInEditMode)
            {
                if (_clickedValue is bool value)
                {
                    cell.EditingCellFormattedValue = !value;
                }
                CellChange?.Invoke(this, new CellEventArgs(CellAt(cell.RowIndex, cell.ColumnIndex)));
            }
            _clickedCell = null;
        }
    }
}
