/*
 * Extends the output table view with editing: columns are addressed by band key and column key,
 * and cells also by row id, to switch editability, sort order, enum type and layout, with csv
 * import and masked values.
 */
using System;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IEditableTableView : IOutputTableView
    {
        void EnableColumnValueEdit(string bandKey, string columnKey, bool enabled);
        void SetColumnSortNumber(string bandKey, string columnKey, int sortNumber);
        void SetColumnEnumType(string bandKey, string columnKey, Type enumType);
        event EventHandler<GridColumnIsEditSwitchEventArgs> GridColumnIsEditSwitchRequested;
        event EventHandler<GridRowFormatRequestEventArgs> GridRowFormatRequested;
        void EnableValueEdit(bool enabled);
        void SetCellIsEditable(string bandKey, string columnKey, int rowId, bool isEditable);
        void SetCellLayout(string bandKey, string columnKey, int rowId, ValueLayout layout);
        /// <summary>
        /// Try pattern: the bool reports whether a csv import path was obtained.
        /// </summary>
        bool TryGetCsvImportFilePath(out string filePath);
        void RefreshData();
        object GetMaskedValue(object value, ValueLayout layout);
    }
}
