// Stand-in for the Infragistics grid's reloading of its rows (Rows.Refresh with ReloadData).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        /// <summary>
        /// Reads the list again and initializes every row again. Mono's grid makes its rows anew when its list is read
        /// again, which emptied their unbound cells (the building parts' surface, orientations and aspects): a row whose
        /// list item stays keeps its unbound cells' values, as the real grid's rows do.
        /// </summary>
        internal void ReloadRows(Action reload)
        {
            List<DataGridViewColumn> unbound = Columns.Cast<DataGridViewColumn>().Where(x => !x.IsDataBound).ToList();
            var kept = new Dictionary<object, object[]>();
            foreach (DataGridViewRow row in base.Rows)
            {
                if (row.DataBoundItem != null && !kept.ContainsKey(row.DataBoundItem))
                {
                    kept.Add(row.DataBoundItem, unbound.Select(x => row.Cells[x.Index].Value).ToArray());
                }
            }
            reload();
            foreach (DataGridViewRow row in base.Rows)
            {
                if (row.DataBoundItem != null && kept.TryGetValue(row.DataBoundItem, out object[] values))
                {
                    for (var i = 0; i < unbound.Count; i++)
                    {
                        row.Cells[unbound[i].Index].Value = values[i];
                    }
                }
            }
            foreach (UltraGridRow row in Rows)
            {
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, true));
            }
        }
    }
}
