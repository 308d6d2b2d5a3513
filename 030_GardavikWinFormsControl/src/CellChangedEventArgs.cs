/*
 * Carries the column key and two values, one for the list and one for the cell, for a cell-change
 * event; all three are set once in the constructor.
 */
using System;

namespace Gardavik.WinForms.Control
{
    public class CellChangedEventArgs : EventArgs
    {
        public CellChangedEventArgs(string columnKey, object listValue, object cellValue)
        {
            ColumnKey = columnKey;
            ListValue = listValue;
            CellValue = cellValue;
        }

        public string ColumnKey { get; private set; }

        public object ListValue { get; private set; }

        public object CellValue { get; private set; }
    }
}
