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

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !base.Rows[e.RowIndex].IsNewRow)
            {
                ClickCell?.Invoke(this, new ClickCellEventArgs(CellAt(e.RowIndex, e.ColumnIndex)));
            }
        }
    }
}
