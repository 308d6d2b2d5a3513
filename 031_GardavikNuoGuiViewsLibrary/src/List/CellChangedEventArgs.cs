namespace Gardavik.NuoGui.Views.Library.List
{
    using System;

    /// <summary>
    /// Event when a <see cref="Infragistics.Win.UltraWinGrid.UltraGridRow"/>'s cell is changed.
    /// </summary>
    public class CellChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="columnKey">Key of the <see cref="Infragistics.Win.UltraWinGrid.UltraGridColumn"/> for which it concerns.</param>
        /// <param name="listObject">List object it belongs to.</param>
        /// <param name="cellValue">The value of the cell.</param>
        public CellChangedEventArgs(string columnKey, object listObject, object cellValue)
        {
            // All three values are set once here and have private setters, so handlers see the
            // state captured when the event was raised.
            ColumnKey = columnKey;
            // The row's bound object, typed as object because the args are shared by lists of any
            // item type.
            ListObject = listObject;
            CellValue = cellValue;
        }

        /// <summary>
        /// Key of the <see cref="Infragistics.Win.UltraWinGrid.UltraGridColumn"/> for which it concerns.
        /// </summary>
        public string ColumnKey { get; private set; }

        /// <summary>
        /// Gets the object in the list it belongs to.
        /// </summary>
        public object ListObject { get; private set; }

        /// <summary>
        /// Cell value.
        /// </summary>
        public object CellValue { get; private set; }
    }
}
