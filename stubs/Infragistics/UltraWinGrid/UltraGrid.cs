// Stand-in for the Infragistics grid: a DataGridView whose layout, bands, columns, rows and cells wrap the grid's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid : DataGridView
    {
        private readonly ConditionalWeakTable<DataGridViewColumn, UltraGridColumn> _columns = new ConditionalWeakTable<DataGridViewColumn, UltraGridColumn>();
        private int _activeRowIndex = -1;
        private bool _layoutPending;
        private object _layoutSource;
        private DataGridViewColumn _layoutColumn;
        private bool _fitting;

        public UltraGrid()
        {
            AllowUserToAddRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersVisible = false;
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
            HookListFormatting();
        }

        public event AfterSelectChangeEventHandler AfterSelectChange;

        public event EventHandler AfterRowActivate;

        public event CellEventHandler CellChange;

        public event CellEventHandler AfterCellUpdate;

        public event InitializeRowEventHandler InitializeRow;

        public event InitializeLayoutEventHandler InitializeLayout;

        public event BeforeCellUpdateEventHandler BeforeCellUpdate;

        public UltraGridLayout DisplayLayout { get; }

        public new RowsCollection Rows { get; }

        public Selected Selected { get; }

        /// <summary>A Type as data source shows the columns of its public properties and no rows, through an empty binding source over the type.</summary>
        public new object DataSource
        {
            get => base.DataSource;
            set => base.DataSource = value is Type ? new BindingSource { DataSource = value } : value;
        }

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

        public void DeleteSelectedRows() => DeleteSelectedRows(true);

        /// <summary>Removes the selected rows once BeforeRowsDeleted lets them go and, where asked, the user agrees.</summary>
        public void DeleteSelectedRows(bool displayPrompt)
        {
            var rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in SelectedRows)
            {
                if (!row.IsNewRow)
                {
                    rows.Add(row);
                }
            }
            if (rows.Count == 0 || !ConfirmDelete(rows.ConvertAll(x => new UltraGridRow(this, x)).ToArray(), displayPrompt))
            {
                return;
            }

            foreach (DataGridViewRow row in rows)
            {
                base.Rows.Remove(row);
            }
        }

        internal DataGridViewRowCollection GridRows => base.Rows;

        internal UltraGridColumn Wrap(DataGridViewColumn column) => _columns.GetValue(column, x => new UltraGridColumn(this, x));

        // Windows Forms hands the wheel on as HandledMouseEventArgs, which the grids' handlers set Handled on; Mono as plain MouseEventArgs.
        protected override void OnMouseWheel(MouseEventArgs e) => base.OnMouseWheel(e as HandledMouseEventArgs ?? new HandledMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));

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

        /// <summary>A value outside the column's MinValue..MaxValue, or one a BeforeCellUpdate handler cancels, is refused and the cell stays in edit.</summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            UltraGridColumn column = Wrap(Columns[e.ColumnIndex]);
            if (!e.Cancel && (column.MinValue != null || column.MaxValue != null) && !column.Accepts(e.FormattedValue))
            {
                e.Cancel = true;
            }
            if (!e.Cancel && BeforeCellUpdate != null && e.RowIndex >= 0 && IsCurrentCellInEditMode)
            {
                var args = new BeforeCellUpdateEventArgs(new UltraGridCell(new UltraGridRow(this, base.Rows[e.RowIndex]), column), column.Parse(e.FormattedValue));
                BeforeCellUpdate(this, args);
                e.Cancel = args.Cancel;
            }
        }

        /// <summary>Text cells parse through CellParsing, which Mono's grid never raises itself.</summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (e.Column.CellTemplate?.GetType() == typeof(DataGridViewTextBoxCell))
            {
                e.Column.CellTemplate = new ParsingTextBoxCell();
            }
            base.OnColumnAdded(e);
        }

        internal void RaiseCellParsing(DataGridViewCellParsingEventArgs e) => OnCellParsing(e);

        private sealed class ParsingTextBoxCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                var e = new DataGridViewCellParsingEventArgs(RowIndex, ColumnIndex, formattedValue, OwningColumn?.ValueType ?? ValueType, cellStyle);
                (DataGridView as UltraGrid)?.RaiseCellParsing(e);
                if (!e.ParsingApplied)
                {
                    return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
                }
                Type type = OwningColumn?.ValueType ?? ValueType;
                var converter = e.Value == null || type == null || type.IsInstanceOfType(e.Value) ? null : System.ComponentModel.TypeDescriptor.GetConverter(type);
                return converter != null && converter.CanConvertFrom(e.Value.GetType()) ? converter.ConvertFrom(e.Value) : e.Value;
            }
        }

        /// <summary>Text typed into a cell whose column has a text editor with a data filter becomes the cell's value through that filter.</summary>
        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            base.OnCellParsing(e);
            if (!e.ParsingApplied && e.ColumnIndex >= 0 && Wrap(Columns[e.ColumnIndex]).Editor is EditorWithText editor)
            {
                object value = editor.Convert(ConversionDirection.DisplayToEditor, e.Value, out bool handled);
                if (handled)
                {
                    e.Value = value;
                    e.ParsingApplied = true;
                }
            }
        }

        /// <summary>A cell shows its value through its column's data filter, in the column's Format when the shown value is formattable.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex < 0 || e.FormattingApplied)
            {
                return;
            }
            UltraGridColumn column = Wrap(Columns[e.ColumnIndex]);
            object value = e.Value;
            if (column.Editor is EditorWithText editor)
            {
                value = editor.Convert(ConversionDirection.EditorToDisplay, value, out _);
            }
            if (!ReferenceEquals(value, e.Value) || !string.IsNullOrEmpty(column.Format))
            {
                e.Value = value is IFormattable formattable && !string.IsNullOrEmpty(column.Format) ? formattable.ToString(column.Format, null) : Convert.ToString(value);
                e.FormattingApplied = true;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            FitColumns();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (!_fitting)
            {
                Wrap(e.Column).OwnWidth = e.Column.Width;
            }
        }

        /// <summary>
        /// The layout's AutoFitStyle, once a layout: ExtendLastColumn widens the last visible column to the rest of the grid's
        /// width (never below its own width); ResizeAllColumns scales the visible columns that have no MaxWidth to it, in
        /// proportion to their own widths.
        /// </summary>
        private void FitColumns()
        {
            AutoFitStyle style = DisplayLayout?.AutoFitStyle ?? AutoFitStyle.None;
            if (_fitting || style == AutoFitStyle.None)
            {
                return;
            }
            _fitting = true;
            try
            {
                List<UltraGridColumn> visible = Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).Select(Wrap).ToList();
                List<UltraGridColumn> fitted = style == AutoFitStyle.ExtendLastColumn ? visible.Skip(visible.Count - 1).ToList() : visible.Where(x => x.MaxWidth <= 0).ToList();
                VScrollBar bar = Controls.OfType<VScrollBar>().FirstOrDefault();
                int rest = ClientSize.Width - (BorderStyle == BorderStyle.None ? 0 : BorderStyle == BorderStyle.FixedSingle ? 2 : 4) - (RowHeadersVisible ? RowHeadersWidth : 0)
                    - (bar != null && bar.Visible ? bar.Width : 0) - visible.Except(fitted).Sum(x => x.Width);
                fitted.ForEach(x => x.OwnWidth = x.OwnWidth > 0 ? x.OwnWidth : x.Width);
                int own = fitted.Sum(x => x.OwnWidth), done = 0, given = 0;
                foreach (UltraGridColumn column in fitted)
                {
                    done += column.OwnWidth;
                    int width = style == AutoFitStyle.ExtendLastColumn ? Math.Max(column.OwnWidth, rest) : Math.Max(column.MinWidth, rest * done / own - given);
                    given += width;
                    if (width > 0 && column.Width != width)
                    {
                        column.Width = width;
                    }
                }
            }
            finally
            {
                _fitting = false;
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            _layoutPending = !ReferenceEquals(_layoutSource, DataSource);
            base.OnDataSourceChanged(e);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            // Each binding of Mono's grid (also when its handle or binding context comes) makes its columns anew.
            DataGridViewColumn generated = Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => !string.IsNullOrEmpty(x.DataPropertyName));
            if (_layoutPending || !ReferenceEquals(_layoutSource, DataSource) || generated != _layoutColumn)
            {
                _layoutPending = false;
                _layoutSource = DataSource;
                _layoutColumn = generated;
                InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            }
            if (InitializeRow != null)
            {
                foreach (UltraGridRow row in Rows)
                {
                    InitializeRow(this, new InitializeRowEventArgs(row, false));
                }
            }
            FitColumns();
        }

        /// <summary>A disposed grid lets go of its list, as Mono's grid kept following it and failed on the rows it had cleared.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DataSource = null;
            }
            base.Dispose(disposing);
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

    public enum ColumnStyle { Default, Edit, EditButton, EditMask, DoublePositive, IntegerPositive, DoubleNonNegative, IntegerNonNegative, CheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateTime, Integer, Double, Currency, Image }

    public enum RefreshRow { FireInitializeRow, ReloadData, RefreshDisplay }

    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }

    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }

    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

    public enum ScrollStyle { Deferred, Immediate }
}
