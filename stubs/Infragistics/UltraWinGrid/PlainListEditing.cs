// Stand-in for the Infragistics grid's editing of a plain list's items (a list that is no binding list), and the new
// initialization of a row whose item took an edit.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        /// <summary>
        /// The columns made for a plain list's writable properties take edits, as the real grid's do: Mono's grid makes every
        /// column of a list that is no binding list read-only (a table of the plug-ins' rows took no typed value).
        /// </summary>
        private void EditPlainList(IEnumerable<DataGridViewColumn> made)
        {
            var manager = base.DataSource == null || BindingContext == null ? null : (CurrencyManager)BindingContext[base.DataSource, base.DataMember];
            if (manager == null || manager.List is IBindingList || manager.List.IsReadOnly)
            {
                return;
            }
            PropertyDescriptorCollection properties = manager.GetItemProperties();
            foreach (DataGridViewColumn column in made)
            {
                column.ReadOnly = properties.Find(column.DataPropertyName, false)?.IsReadOnly ?? true;
            }
        }

        /// <summary>
        /// A row whose cell edit reached its list item is initialized anew (InitializeRow, ReInitialize), as its handlers
        /// expect: a table's edit switch turned on makes the cells it unlocks editable (they stayed locked).
        /// </summary>
        private void ReinitializeEditedRow(int index, int column)
        {
            if (InitializeRow != null && !_reinitializing && index == CurrentCellAddress.Y && column == CurrentCellAddress.X && IsCurrentCellInEditMode && Columns[column].IsDataBound)
            {
                // What the handlers set on the row's cells is no edit of the user's.
                _reinitializing = true;
                try
                {
                    InitializeRow(this, new InitializeRowEventArgs(new UltraGridRow(this, base.Rows[index]), true));
                }
                finally
                {
                    _reinitializing = false;
                }
            }
        }

        private bool _reinitializing;
    }
}
