// Stand-in for the Infragistics grid Excel exporter: writes the grid's headers and rows into a worksheet, cell by cell, with events to take over any cell.
using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    /// <summary>
    /// Raises ExportStarted, then writes the top band's unhidden columns in visible-position order,
    /// first their captions when the grid shows column headers, then each row's values, with DBNull
    /// written as null, and raises ExportEnding last. A handler that sets Cancel on a cell's event
    /// leaves that sheet cell unwritten. In these events the row index counts from the sheet's top,
    /// but the column index counts from the table's first column.
    /// </summary>
    public class ExportStartedEventArgs : EventArgs
    {
        internal ExportStartedEventArgs(UltraGridLayout layout, Worksheet worksheet)
        {
            Layout = layout;
            CurrentWorksheet = worksheet;
        }

        public UltraGridLayout Layout { get; }

        public Worksheet CurrentWorksheet { get; }
    }

    public class ExportEndingEventArgs : EventArgs
    {
        internal ExportEndingEventArgs(Worksheet worksheet)
        {
            CurrentWorksheet = worksheet;
        }

        public Worksheet CurrentWorksheet { get; }

        public bool Cancel { get; set; }
    }

    public class CellExportingEventArgs : CancelEventArgs
    {
        internal CellExportingEventArgs(Worksheet worksheet, int rowIndex, int columnIndex, UltraGridRow row, UltraGridColumn column, object value)
        {
            CurrentWorksheet = worksheet;
            CurrentRowIndex = rowIndex;
            CurrentColumnIndex = columnIndex;
            GridRow = row;
            GridColumn = column;
            GridValue = value;
        }

        public Worksheet CurrentWorksheet { get; }

        public int CurrentRowIndex { get; }

        public int CurrentColumnIndex { get; }

        public UltraGridRow GridRow { get; }

        public UltraGridColumn GridColumn { get; }

        public object GridValue { get; }
    }

    public class HeaderCellExportingEventArgs : CancelEventArgs
    {
        internal HeaderCellExportingEventArgs(Worksheet worksheet, int rowIndex, int columnIndex, ColumnHeader header)
        {
            CurrentWorksheet = worksheet;
            CurrentRowIndex = rowIndex;
            CurrentColumnIndex = columnIndex;
            GridHeader = header;
        }

        public Worksheet CurrentWorksheet { get; }

        public int CurrentRowIndex { get; }

        public int CurrentColumnIndex { get; }

        public ColumnHeader GridHeader { get; }
    }

    public class UltraGridExcelExporter : Component
    {
        public event EventHandler<ExportStartedEventArgs> ExportStarted;

        public event EventHandler<CellExportingEventArgs> CellExporting;

        public event EventHandler<HeaderCellExportingEventArgs> HeaderCellExporting;

        public event EventHandler<ExportEndingEventArgs> ExportEnding;

        /// <summary>Writes a header row and then every row of the grid; columns in their visible order, hidden columns left out.</summary>
        public Worksheet Export(UltraGrid grid, Worksheet worksheet) => Export(grid, worksheet, 0, 0);

        /// <summary>As Export, with the first row and column of the table on the sheet given.</summary>
        public Worksheet Export(UltraGrid grid, Worksheet worksheet, int beginRow, int beginColumn)
        {
            ExportStarted?.Invoke(this, new ExportStartedEventArgs(grid.DisplayLayout, worksheet));
            UltraGridColumn[] columns = grid.DisplayLayout.Bands[0].Columns.Where(x => !x.Hidden).OrderBy(x => x.Header.VisiblePosition).ToArray();
            int rowIndex = beginRow;
            if (grid.ColumnHeadersVisible)
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    var args = new HeaderCellExportingEventArgs(worksheet, rowIndex, i, columns[i].Header);
                    HeaderCellExporting?.Invoke(this, args);
                    if (!args.Cancel)
                    {
                        worksheet.Rows[rowIndex].Cells[i + beginColumn].Value = columns[i].Header.Caption;
                    }
                }
                rowIndex++;
            }
            foreach (UltraGridRow row in grid.Rows)
            {
                for (int i = 0; i < columns.Length; i++)
                {
                    object value = row.Cells[columns[i].Key].Value;
                    var args = new CellExportingEventArgs(worksheet, rowIndex, i, row, columns[i], value);
                    CellExporting?.Invoke(this, args);
                    if (!args.Cancel)
                    {
                        worksheet.Rows[rowIndex].Cells[i + beginColumn].Value = value is DBNull ? null : value;
                    }
                }
                rowIndex++;
            }
            ExportEnding?.Invoke(this, new ExportEndingEventArgs(worksheet));
            return worksheet;
        }
    }
}
