// Stand-in for the Infragistics grid's first active cell: the cell of the column shown first, at the left edge of the grid.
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
        private void ActivateFirstShownCell()
        {
            if (CurrentCell == null && _rowsManager != null && _rowsManager.Position >= 0 && _rowsManager.Position < base.Rows.Count)
            {
                CurrentCell = FirstShownCell(base.Rows[_rowsManager.Position]);
            }
        }
    }
}
