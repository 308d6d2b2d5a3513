// Stand-in for the Infragistics grid's first active cell: the cell of the column shown first, at the left edge of the grid.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        /// <summary>The row's visible cell in the column that stands first (lowest DisplayIndex), or null.</summary>
        internal DataGridViewCell FirstShownCell(DataGridViewRow row) =>
            Columns.Cast<DataGridViewColumn>().OrderBy(x => x.DisplayIndex).Select(x => row.Cells[x.Index]).FirstOrDefault(x => x.Visible);

        /// <summary>
        /// With no cell current, the list's current row becomes current in the column shown first. Mono's grid takes the first
        /// visible column by index there, which the stand-in may show far to the right at the position the code gives it: the
        /// building parts list opened scrolled sideways to an aspect column, and Return scrolled to it again.
        /// </summary>
        /// <param name="bound">The list was just bound: its row is told activated once the code that bound it has run, as the real
        /// grid activates a bound list's row when it shows it (the library items' screens listen for it after binding their list,
        /// to show the item's time schedule: opened again, Installation hours showed no hours).</param>
        private void ActivateFirstShownCell(bool bound = false)
        {
            if (CurrentCell == null && _rowsManager != null && _rowsManager.Position >= 0 && _rowsManager.Position < base.Rows.Count)
            {
                DataGridViewCell cell = FirstShownCell(base.Rows[_rowsManager.Position]);
                if (bound && cell != null && IsHandleCreated)
                {
                    _activeRowIndex = cell.RowIndex;
                    BeginInvoke((Action)(() =>
                    {
                        if (CurrentCell?.RowIndex == cell.RowIndex)
                        {
                            AfterRowActivate?.Invoke(this, EventArgs.Empty);
                        }
                    }));
                }
                CurrentCell = cell;
            }
        }
    }
}
