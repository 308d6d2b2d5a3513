/*
 * A grid view of items of reference type T. The presenter gives it a data source, reads and sets
 * the active item and the selection, and can rebuild the rows. The presenter also controls which
 * standard buttons are visible, enabled or handled externally, and sets the search column. It
 * builds toolbars and context-menu buttons bound to actions and shows, hides, enables or disables
 * ranges of buttons by key. The view raises requests for new, copy, delete and export-to-Excel
 * actions for the presenter to handle.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Drawing;
using System;

using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library
{
    public interface IGridListViewBase<T> : IView where T : class
    {
        void SetDataSource(object dataSource);
        T GetActiveItem();
        void SetActiveItem(T item);
        ReadOnlyCollection<T> GetSelectedItems();
        void SetSelectedItems(ReadOnlyCollection<T> items);
        void ReInitializeRows();

        bool ToolbarsManagerVisible { get; set; }
        bool ContextMenuVisible { get; set; }

        StandardButton StandardButtonVisible { get; set; }
        StandardButton StandardButtonEnabled { get; set; }
        StandardButton StandardButtonHandlingExternally { get; set; }
        string SearchColumnKey { get; set; }

        event EventHandler NewItemRequested;
        event EventHandler<ObjectsEventArgs> CopyItemsRequested;
        event EventHandler<ObjectsEventArgs> DeleteItemsRequested;
        event EventHandler ExportToExcelRequested;

        void CreateToolbar(string key);
        void CreateButtonToToolbar(string toolbarKey, string buttonKey, string caption, Image image, Action action, int position = -1, bool stateButton = false);
        void CreateButtonToStandardToolbar(string key, string caption, Image image, Action action, int position = -1, bool stateButton = false);
        void CreateButtonToContextMenu(string key, string caption, Image image, Action action);
        void AddButtonToContextMenu(string key);
        void ShowButtonRange(IEnumerable<string> keys);
        void HideButtonRange(IEnumerable<string> keys);
        void EnableButtonRange(IEnumerable<string> keys);
        void DisableButtonRange(IEnumerable<string> keys);
    }
}
