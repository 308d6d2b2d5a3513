// Stand-in for the Infragistics grid's event arguments and delegates.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);

    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row, bool reInitialize)
        {
            Row = row;
            ReInitialize = reInitialize;
        }

        public UltraGridRow Row { get; }

        public bool ReInitialize { get; }
    }

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool cancellingEditOperation)
        {
            CancellingEditOperation = cancellingEditOperation;
        }

        public bool CancellingEditOperation { get; }
    }

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue)
        {
            Cell = cell;
            NewValue = newValue;
        }

        public UltraGridCell Cell { get; }

        public object NewValue { get; }
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg)
        {
            Rows = rows;
            DisplayPromptMsg = displayPromptMsg;
        }

        public UltraGridRow[] Rows { get; }

        public bool DisplayPromptMsg { get; set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    public enum ErrorType { Generic, Data, MaskValidation, Printing, Export }

    public enum DataErrorSource { Unknown, CellUpdate, RowAdd, RowUpdate, RowDelete, Multiline }

    public class DataErrorInfo
    {
        public DataErrorInfo(DataErrorSource source, UltraGridCell cell, Exception exception)
        {
            Source = source;
            Cell = cell;
            Exception = exception;
        }

        public DataErrorSource Source { get; }

        public UltraGridCell Cell { get; }

        public Exception Exception { get; }
    }

    public class ErrorEventArgs : CancelEventArgs
    {
        public ErrorEventArgs(ErrorType errorType, string errorText, DataErrorInfo dataErrorInfo)
        {
            ErrorType = errorType;
            ErrorText = errorText;
            DataErrorInfo = dataErrorInfo;
        }

        public ErrorType ErrorType { get; }

        public string ErrorText { get; set; }

        public DataErrorInfo DataErrorInfo { get; }
    }

    [Flags]
    public enum PropertyCategories { None = 0, AppearanceCollection = 1, Bands = 2, ColScrollRegions = 4, General = 8, Groups = 16, RowScrollRegions = 32, ColumnFilters = 64, SortedColumns = 128, Summaries = 256, All = 0x7fffffff }
}
