// Stand-in for the Infragistics grid: a DataGridView whose layout, bands, columns, rows and cells wrap the grid's own.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : DataGridView
    {
        private readonly ConditionalWeakTable<DataGridViewColumn, UltraGridColumn> _columns = new ConditionalWeakTable<DataGridViewColumn, UltraGridColumn>();
        private int _activeRowIndex = -1;

        public UltraGrid()
        {
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
        }

        public event EventHandler<AfterSelectChangeEventArgs> AfterSelectChange;

        public event EventHandler AfterRowActivate;

        public event EventHandler<CellEventArgs> CellChange;

        public event EventHandler<CellEventArgs> AfterCellUpdate;

        public UltraGridLayout DisplayLayout { get; }

        public new RowsCollection Rows { get; }

        public Selected Selected { get; }

        public UltraGridRow ActiveRow
        {
            get => base.CurrentRow == null || base.CurrentRow.IsNewRow ? null : new UltraGridRow(this, base.CurrentRow);
            set
            {
                if (value == null)
                {
                    CurrentCell = null;
                }
                else
                {
                    value.Activate();
                }
            }
        }

        public void DeleteSelectedRows(bool displayPrompt)
        {
            if (displayPrompt && MessageBox.Show(this, "Delete the selected rows?", string.Empty, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            foreach (DataGridViewRow row in SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    base.Rows.Remove(row);
                }
            }
        }

        internal DataGridViewRowCollection GridRows => base.Rows;

        internal UltraGridColumn Wrap(DataGridViewColumn column) => _columns.GetValue(column, x => new UltraGridColumn(this, x));

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int index = CurrentCell?.RowIndex ?? -1;
            if (index != _activeRowIndex)
            {
                _activeRowIndex = index;
                if (index >= 0)
                {
                    AfterRowActivate?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            if (IsCurrentCellDirty)
            {
                CellChange?.Invoke(this, new CellEventArgs(new UltraGridCell(new UltraGridRow(this, base.CurrentRow), Wrap(Columns[CurrentCell.ColumnIndex]))));
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                AfterCellUpdate?.Invoke(this, new CellEventArgs(new UltraGridCell(new UltraGridRow(this, base.Rows[e.RowIndex]), Wrap(Columns[e.ColumnIndex]))));
            }
        }

        /// <summary>A value outside the column's MinValue..MaxValue is refused and the cell stays in edit.</summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            UltraGridColumn column = Wrap(Columns[e.ColumnIndex]);
            if (!e.Cancel && (column.MinValue != null || column.MaxValue != null) && !column.Accepts(e.FormattedValue))
            {
                e.Cancel = true;
            }
        }

        /// <summary>Text that does not convert to the cell's type is refused without the grid's message box.</summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            base.OnDataError(false, e);
            e.ThrowException = false;
        }
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }

    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }

    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }

    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }

    public enum FilterUIType { Default, HeaderIcons, FilterRow }

    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }

    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }

    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }

    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateTime, Integer, Double, Currency }

    public enum RefreshRow { FireInitializeRow, ReloadData, RefreshDisplay }

    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }

    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }

    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

    public enum ScrollStyle { Deferred, Immediate }
}
