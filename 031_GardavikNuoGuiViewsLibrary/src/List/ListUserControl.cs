/*
 * Wraps an Infragistics grid and toolbar manager as a list view bound through a BindingSource,
 * showing only the columns named in VisibleColumns with the name column first and sorted. Toolbar
 * clicks and grid events become events such as NewItemRequested, ItemCopyRequested and
 * ItemsDeleteRequested; when nobody handles copy or delete, the grid does the work itself. Typing
 * in the filter textbox filters the Name column and records the filter text as an undo step
 * through IUndoRedoMember, which OnUndo and OnRedo reapply. Assign DataSource before DataMember,
 * because the DataSource setter clears DataMember; SetBinding does this in the right order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Views.Library.Properties;

namespace Gardavik.NuoGui.Views.Library.List
{
    public partial class ListUserControl : UserControl, ISetBinding, IUndoRedoMember
    {
        /// <summary>
        /// Column keys matched against the bound columns: the Name and NameWithDefault columns get
        /// the localized caption, first position and ascending sort, and the Id column is skipped
        /// when a row is copied in the grid.
        /// </summary>
        private const string IdColumnKey = "Id";
        private const string NameColumnKey = "Name";
        private const string NameWithDefaultColumnKey = "NameWithDefault";
        /// <summary>
        /// These tool keys must equal the keys given to the tools in InitializeComponent; the
        /// ToolClick switch, the filter handler and the Show...Button properties look tools up by
        /// them.
        /// </summary>
        private const string NewKey = "New";
        private const string OpenKey = "Open";
        private const string CopyKey = "Copy";
        private const string DeleteKey = "Delete";
        private const string RenameKey = "Rename";
        private const string OpenLibraryKey = "OpenLibrary";
        private const string ExchangeKey = "Exchange";
        private const string ImportKey = "Import";
        private const string FilterValueKey = "Filter value";
        /// <summary>
        /// Any column whose key is not in this list is hidden by UpdateVisibleColumns; a change
        /// made directly to the list shows only on the next UpdateVisibleColumns call.
        /// </summary>
        protected List<string> VisibleColumns = new List<string> {NameColumnKey};
        /// <summary>
        /// True only while DeleteRows runs DeleteSelectedRows, copied from the handler's
        /// ItemDeleteEventArgs; GridListBeforeRowsDeleted reads it to skip the confirmation prompt.
        /// </summary>
        private bool _suppressMessage;
        private bool _showColumnHeaders;

        /// <summary>
        /// Filter state that undo and redo restore; each assignment of DataSource replaces it with
        /// a fresh ListState.
        /// </summary>
        private ListState _currentListState;
        /// <summary>
        /// True only while OnUndo or OnRedo reapply a state, so FilterList neither records a new
        /// undo step nor ignores the textbox, and writes the restored text back into it.
        /// </summary>
        private bool _onUndoRedoFlag;
        
        /// <summary>
        /// When false, RenameSelectedItem does nothing; new, copy and delete are not affected.
        /// </summary>
        public bool Editable { get; set; } = true;

        public ListUserControl()
        {
            InitializeComponent();
            // The grid stand-in makes its columns when it is first bound under Mono, after the data source was set.
            gridList.InitializeLayout += (sender, e) => UpdateVisibleColumns();
        }

        protected UltraGrid List
        {
            get { return gridList; }
        }

        /// <summary>
        /// The setter accepts only a BindingSource or null; any other type fails the cast below
        /// with an InvalidCastException.
        /// </summary>
        public virtual object DataSource
        {
            get { return List.DataSource; }
            set
            {
                // Detach from the old BindingSource and its model first, so a replaced source no
                // longer calls back into this control.
                var ds = List.DataSource as BindingSource;
                if (ds != null)
                {
                    ds.DataSourceChanged -= ListUserControlDataSourceChanged;
                    if (ds.DataSource is INotifyModelChanged)
                    {
                        ((INotifyModelChanged) ds.DataSource).ModelChanged -= ListUserControlModelChanged;
                    }
                }

                // Clearing DataMember first binds the new source at its root; SetBinding sets the
                // member again afterwards.
                DataMember = string.Empty;
                ds = (BindingSource) value;
                List.DataSource = ds;

                if (ds != null)
                {
                    ds.DataSourceChanged += ListUserControlDataSourceChanged;
                    if (ds.DataSource is INotifyModelChanged)
                    {
                        ((INotifyModelChanged) ds.DataSource).ModelChanged += ListUserControlModelChanged;
                    }
                }

                // Set even when value is null; only the DataMember setter can set it back to
                // false.
                IsBound = true;
                UpdateVisibleColumns();

                _currentListState = new ListState();
            }
        }

        /// <summary>
        /// False only after the grid threw a NullReferenceException while DataMember was set;
        /// ListUserControlModelChanged then retries the binding on the next model change.
        /// </summary>
        public bool IsBound { get; private set; }

        private void ListUserControlModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Retries a binding that failed earlier, once the model reports a change, using the
            // stored source and member.
            if (!IsBound && DataSource != null && DataMember != "")
            {
                SetBinding(DataSource, DataMember);
            }
            // hier de actieve row bij updaten 
            if (e.IsUndoRedoChange)
            {
                if (DataSource == null) return;
                // Reselects the item at the changed index; BindingSource implements IList, so the
                // cast holds, and an index outside the range is ignored (with 5 items, an Index of
                // 5 reselects nothing).
                if ((e.Index != null) && ((e.Index >= 0) && (e.Index < ((IList)DataSource).Count)))
                    Value = ((IList)DataSource)[e.Index.Value];
            }
            // Refreshes only the active row, firing InitializeRow for it, so that its cells show
            // the changed values.
            List.ActiveRow?.Refresh(RefreshRow.FireInitializeRow);
        }

        /// <summary>
        /// Shows or hides the whole second toolbar, keyed "tlbrFilter" in InitializeComponent,
        /// which holds the filter label and textbox.
        /// </summary>
        public bool ShowFilter
        {
            get
            {
                return tlbrsmngrList.Toolbars["tlbrFilter"].Visible;
            }
            set
            {
                tlbrsmngrList.Toolbars["tlbrFilter"].Visible = value;
            }
        }

        /// <summary>
        /// The getter returns -1 when no row is active or the grid is empty. The setter ignores -1
        /// and throws for any other index outside 0..Rows.Count-1.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (List.ActiveRow == null || List.Rows.Count <= 0)
                {
                    return -1;
                }
                return List.ActiveRow.Index;
            }
            set
            {
                if (value >= 0 && value < List.Rows.Count)
                {
                    List.Selected.Rows.Clear();
                    List.ActiveRow = List.Rows[value];
                }
                else if (value != -1)
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gets the ListObject of the active row, or null when nothing is active.
        /// </summary>
        public object Value
        {
            get
            {
                if (SelectedIndex <= -1)
                {
                    return null;
                }
                return List.Rows[SelectedIndex].ListObject;
            }
            set
            {
                List.Selected.Rows.Clear();
                // Uses reference equality on object, so a boxed value never matches; with several
                // matches the last one stays active, and with none the selection is cleared but
                // the active row is kept.
                foreach (var row in List.Rows)
                {
                    if (row.ListObject == value)
                    {
                        SelectedIndex = row.Index;
                    }
                }
            }
        }

        /// <summary>
        /// Every change reapplies the column layout, since band 0's column and group headers follow
        /// this flag.
        /// </summary>
        public bool ShowColumnHeaders
        {
            get { return _showColumnHeaders; }
            set
            {
                _showColumnHeaders = value;
                UpdateVisibleColumns();
            }
        }

        /// <summary>
        /// SharedProps is shared by every instance of a tool key, so hiding a button here also
        /// hides it in the PopupListHandling menu.
        /// </summary>
        public bool ShowOpenButton
        {
            get
            {
                return tlbrsmngrList.Tools[OpenKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[OpenKey].SharedProps.Visible = value;
            }
        }

        public bool ShowImportButton
        {
            get
            {
                return tlbrsmngrList.Tools[ImportKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[ImportKey].SharedProps.Visible = value;
            }
        }

        public bool ShowNewButton
        {
            get
            {
                return tlbrsmngrList.Tools[NewKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[NewKey].SharedProps.Visible = value;
            }
        }

        public bool ShowCopyButton
        {
            get
            {
                return tlbrsmngrList.Tools[CopyKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[CopyKey].SharedProps.Visible = value;
            }
        }

        public bool ShowDeleteButton
        {
            get
            {
                return tlbrsmngrList.Tools[DeleteKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[DeleteKey].SharedProps.Visible = value;
            }
        }

        public bool ShowRenameButton
        {
            get
            {
                return tlbrsmngrList.Tools[RenameKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[RenameKey].SharedProps.Visible = value;
            }
        }

        public bool ShowOpenLibraryButton
        {
            get
            {
                return tlbrsmngrList.Tools[OpenLibraryKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[OpenLibraryKey].SharedProps.Visible = value;
            }
        }

        public bool ShowExchangeButton
        {
            get
            {
                return tlbrsmngrList.Tools[ExchangeKey].SharedProps.Visible;
            }
            set
            {
                tlbrsmngrList.Tools[ExchangeKey].SharedProps.Visible = value;
            }
        }

        /// <summary>
        /// Passes the row selection mode, such as single or extended, straight through to the
        /// grid's override.
        /// </summary>
        public SelectType SelectTypeRow
        {
            get { return gridList.DisplayLayout.Override.SelectTypeRow; }
            set { gridList.DisplayLayout.Override.SelectTypeRow = value; }
        }

        /// <summary>
        /// Duplicate names are allowed here; RemoveVisibleColumn removes every copy of a name.
        /// </summary>
        public void AddVisibleColumn(string columnName)
        {
            VisibleColumns.Add(columnName);
            UpdateVisibleColumns();
        }

        public void RemoveVisibleColumn(string columnName)
        {
            while (VisibleColumns.Contains(columnName))
            {
                VisibleColumns.Remove(columnName);
            }
            UpdateVisibleColumns();
        }

        /// <summary>
        /// Like the Value setter, but it activates the matching row without going through
        /// SelectedIndex, so no range check applies.
        /// </summary>
        public void SelectByValue(object value)
        {
            List.Selected.Rows.Clear();
            foreach (var row in List.Rows)
            {
                if (row.ListObject == value)
                {
                    row.Activate();
                }
            }
        }

        /// <summary>
        /// Returns early while the grid has no layout. Otherwise it shows the columns named in
        /// VisibleColumns, hides the rest and applies ShowColumnHeaders to band 0.
        /// </summary>
        private void UpdateVisibleColumns()
        {
            if (List.DisplayLayout == null)
            {
                return;
            }

            // A single comparer instance is shared by the Name and NameWithDefault columns.
            AlphaNumericStringGridCellComparer comparer = new AlphaNumericStringGridCellComparer();
            foreach (var column in Columns)
            {
                if (VisibleColumns.Contains(column.Key))
                {
                    column.Hidden = false;
                    if (column.Key == NameColumnKey || column.Key == NameWithDefaultColumnKey)
                    {
                        column.Header.Caption = Properties.Resources.ListUserControl_Name;
                        column.Header.VisiblePosition = 0;
                        column.SortIndicator = SortIndicator.Ascending;
                        column.SortComparer = comparer;
                    }
                }
                else
                {
                    column.Hidden = true;
                }
            }

            List.DisplayLayout.Bands[0].ColHeadersVisible = _showColumnHeaders;
            List.DisplayLayout.Bands[0].GroupHeadersVisible = _showColumnHeaders;
        }

        /// <summary>
        /// A NullReferenceException from the grid marks the control unbound rather than failing the
        /// caller; the columns are updated either way.
        /// </summary>
        public virtual string DataMember
        {
            get { return List.DataMember; }
            set
            {
                try
                {
                    List.DataMember = value;
                    IsBound = true;
                }
                catch (NullReferenceException)
                {
                    IsBound = false;
                }
                UpdateVisibleColumns();
            }
        }

        /// <summary>
        /// DataSource must come first, because its setter clears DataMember.
        /// </summary>
        public void SetBinding(object objDataSource, string sDataMember)
        {
            DataSource = objDataSource;
            DataMember = sDataMember;
            UpdateVisibleColumns();
        }

        /// <summary>
        /// Only band 0's column keys are accepted. An unknown key shows a message and leaves the
        /// caption unchanged; while the band has no columns the value is ignored without a message.
        /// </summary>
        public string CaptionField
        {
            get { return List.DisplayLayout.Bands[0].CardSettings.CaptionField; }
            set
            {
                if (List.DisplayLayout.Bands[0].Columns.Count > 0)
                {
                    var itemFound = false;
                    if ((from UltraGridColumn col in List.DisplayLayout.Bands[0].Columns
                        select col.Key).Any(sCaption => sCaption == value))
                    {
                        List.DisplayLayout.Bands[0].CardSettings.CaptionField = value;
                        itemFound = true;
                    }
                    if (!itemFound)
                    {
                        MessageBox.Show(string.Format(ListUserControlResources.ColumnIsUnavailableFormat,
                            value));
                    }
                }
            }
        }

        /// <summary>
        /// Always band 0; the grid layout allows a band depth of only 1.
        /// </summary>
        public ColumnsCollection Columns
        {
            get { return List.DisplayLayout.Bands[0].Columns; }
        }

        public UltraToolbarsManager Toolbars { get { return tlbrsmngrList; } }

        /// <summary>
        /// A left click on the row that was already active, that is a second click, starts renaming
        /// it. Every left click also raises ItemOpenRequested with the mouse arguments.
        /// </summary>
        private void GridListMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) 
            {
                if (LastSelectedRow == List.ActiveRow)
                {
                    RenameSelectedItem();
                }

                LastSelectedRow = List.ActiveRow;
                OnItemOpenRequested(e);
            }
        }

        /// <summary>
        /// New and Copy run inside an undo command and are committed before their After... events
        /// fire; Delete runs outside an undo command.
        /// </summary>
        private void TlbrsmngrListHandlingToolClick(object sender, ToolClickEventArgs e)
        {
            var key = e.Tool.Key;
            switch (key)
            {
                case NewKey:
                    using (UndoRedoManager.Instance.Start("Add new item"))
                    {
                        List.Selected.Rows.Clear();
                        OnNewItemRequested(EventArgs.Empty);

                        // After the handler has run, the last row becomes active, if the list has
                        // any rows.
                        if (List.Rows.Count > 0)
                            List.ActiveRow = List.Rows[List.Rows.Count - 1];

                        UndoRedoManager.Instance.Commit();
                        OnAfterAddNewItem(EventArgs.Empty);
                    }
                    break;
                case OpenKey:
                    OnItemOpenRequested(EventArgs.Empty);
                    break;
                case CopyKey:
                    using (UndoRedoManager.Instance.Start("Copy item"))
                    {
                        CopySelectedItems();
                        UndoRedoManager.Instance.Commit();
                        OnAfterCopyItem(EventArgs.Empty);
                    }
                    break;
                case DeleteKey:
                    DeleteRows();
                    OnAfterDeleteItem(EventArgs.Empty);
                    break;
                case RenameKey:
                    RenameSelectedItem();
                    break;
                case OpenLibraryKey:
                    OnOpenCentralLibraryRequested(EventArgs.Empty);
                    break;
                case ExchangeKey: 
                    OnExportDataFromCentralLibraryToProjectRequested(EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Each value change of the filter textbox refilters, and outside undo and redo each change
        /// becomes its own undo step.
        /// </summary>
        private void TlbrsmngrListHandlingToolValueChanged(object sender, ToolEventArgs e)
        {
            if (e.Tool.Key == FilterValueKey)
            {
                var val = (TextBoxTool) e.Tool;
                FilterList(val.Text);
            }
        }

        /// <summary>
        /// Outside undo and redo, stores the previous state, then the new text, as one "Filter
        /// List" command before the filter is applied.
        /// </summary>
        private void FilterList(string filterText)
        {
            if (!_onUndoRedoFlag)
            {
                UndoRedoManager.Instance.Start("Filter List", this);
                UndoRedoStoreState();
                _currentListState.FilterState = filterText;
                UndoRedoManager.Instance.Commit();
            }
            // The filter always acts on the Name column, even when NameWithDefault is the visible
            // one.
            var conditions = List.DisplayLayout.Bands[0].ColumnFilters[NameColumnKey].FilterConditions;
            conditions.Clear();
            if (!string.IsNullOrEmpty(filterText))
            {
                // Terms are split on single spaces and empty ones are skipped: "ab  cd" yields
                // "ab", "" and "cd", so only two Contains conditions are added.
                var terms = filterText.Split(' ');
                foreach (string term in terms)
                {
                    if (term.Length > 0)
                    {
                        conditions.Add(FilterComparisionOperator.Contains, term);
                    }
                }
            }

            // During undo or redo the textbox shows the restored text; the flag is still set, so
            // should this raise ToolValueChanged, no new undo step is recorded.
            if (_onUndoRedoFlag)
            {
                ((TextBoxTool)Toolbars.Tools[FilterValueKey]).Text = filterText;
            }
        }

        /// <summary>
        /// Row of the previous left click or double-click; GridListMouseClick compares it with the
        /// active row to detect a second click.
        /// </summary>
        private UltraGridRow LastSelectedRow { get; set; }
        private void GridListDoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            LastSelectedRow = e.Row;
            OnItemOpenRequested(e);
        }

        public event EventHandler ItemOpenRequested;

        /// <summary>
        /// The arguments may be MouseEventArgs, DoubleClickRowEventArgs or EventArgs.Empty,
        /// depending on what opened the item.
        /// </summary>
        protected virtual void OnItemOpenRequested(EventArgs e)
        {
            var handler = ItemOpenRequested;
            if (handler != null) handler(this, e);
        }

        private bool ListIsInEditMode
        {
            get { return List.ActiveCell != null && List.ActiveCell.IsInEditMode; }
        }

        /// <summary>
        /// Works only when Editable is set, no cell is being edited and exactly one row is
        /// selected. It switches clicks to cell selection so that the Name cell can be activated
        /// and put into edit mode.
        /// </summary>
        private void RenameSelectedItem()
        {
            if (Editable && !ListIsInEditMode && List.Selected.Rows.Count == 1)
            {
                var row = List.Selected.Rows[0];
                var column = List.DisplayLayout.Bands[0].Columns[NameColumnKey];

                List.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.CellSelect;
                row.Cells[column].Activate();
                List.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Once editing has begun, clicks go back to selecting whole rows, which undoes the switch
        /// made in RenameSelectedItem.
        /// </summary>
        private void GridListAfterEnterEdit(object sender, EventArgs e)
        {
            List.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void GridListKeyPress(object sender, KeyPressEventArgs e)
        {
            var key = e.KeyChar;
            // Enter ends the edit, selects the edited row again and deactivates its cell; Handled
            // keeps the grid from acting on the key as well.
            if (key == (int) Keys.Enter)
            {
                List.PerformAction(UltraGridAction.ExitEditMode);
                if (List.ActiveCell != null)
                {
                    List.ActiveCell.Row.Selected = true;
                    List.ActiveCell.Activated = false;
                }

                e.Handled = true;
            }
            else
            {
                Console.WriteLine(key);
            }
        }

        /// <summary>
        /// Raised on every exit from edit mode, whether or not the name actually changed.
        /// </summary>
        private void GridListAfterExitEditMode(object sender, EventArgs e)
        {
            OnItemRenamed(new EventArgs());
        }

        public event EventHandler ItemRenamed;

        protected virtual void OnItemRenamed(EventArgs e)
        {
            var handler = ItemRenamed;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Whether anyone subscribes decides which way CopyRow goes: raise this event or copy the
        /// row in the grid itself.
        /// </summary>
        public event EventHandler<ItemCopyEventArgs> ItemCopyRequested;

        protected virtual void OnItemCopyRequested(ItemCopyEventArgs e)
        {
            var handler = ItemCopyRequested;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// With no selection the active row is added to the grid's live selection collection, so it
        /// stays selected after the copy.
        /// </summary>
        private void CopySelectedItems()
        {
            var selected = List.Selected.Rows;
            if (selected.Count == 0 && List.ActiveRow != null)
            {
                selected.Add(List.ActiveRow);
            }
            foreach (var row in selected)
            {
                CopyRow(row);
            }
        }

        private void CopyRow(UltraGridRow row)
        {
            // The new name is the Name cell plus a suffix (a Name of "Pump" gives "Pump (copy)");
            // without a Name column it is the first visible cell's value, with no suffix.
            var nameValue = "";

            if (row.Band.Columns.Exists(NameColumnKey))
            {
                nameValue = string.Format("{0} (copy)", row.Cells[NameColumnKey].Value);
            }
            else
            {
                using (var cellEnumerator = row.Cells.GetEnumerator())
                {
                    while (cellEnumerator.MoveNext())
                    {
                        var dataCell = cellEnumerator.Current;
                        if (nameValue.Length == 0 && !dataCell.Hidden)
                        {
                            nameValue = dataCell.Value.ToString();
                        }
                    }
                }
            }

            var name = nameValue;

            // When no handler exists, a new grid row gets every column value except Id, with Name
            // replaced by the new name; Update then writes the row to the data source.
            if (ItemCopyRequested == null)
            {
                var newRow = List.Rows.Band.AddNew();
                using (var columnEnumerator = List.DisplayLayout.Bands[0].Columns.GetEnumerator())
                {
                    while (columnEnumerator.MoveNext())
                    {
                        var column = columnEnumerator.Current;
                        if (column.Key != IdColumnKey)
                        {
                            newRow.Cells[column].Value = column.Key == NameColumnKey ? name : row.Cells[column].Value;
                        }
                    }
                }
                newRow.Update();
                return;
            }
            OnItemCopyRequested(new ItemCopyEventArgs(row.ListObject, name));
        }

        public event EventHandler<ItemDeleteEventArgs> ItemsDeleteRequested;

        protected virtual void OnItemDeleteRequested(ItemDeleteEventArgs e)
        {
            var handler = ItemsDeleteRequested;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Adds the active row to the selection, remembers the lowest selected index and offers the
        /// list objects to ItemsDeleteRequested. The grid deletes the rows itself only when no
        /// handler exists or the handler sets CancelCustomDelete.
        /// </summary>
        private void DeleteRows()
        {
            if (List.ActiveRow != null && !List.Selected.Rows.Contains(List.ActiveRow))
            {
                List.Selected.Rows.Add(List.ActiveRow);
            }

            var selectedIndex = -1;
            foreach (var row in List.Selected.Rows)
            {
                if (selectedIndex == -1 || row.Index < selectedIndex)
                {
                    selectedIndex = row.Index;
                }
            }

            var e = new ItemDeleteEventArgs(List.Selected.Rows.Cast<UltraGridRow>().Select(row => row.ListObject).ToList());
            OnItemDeleteRequested(e);
            if (ItemsDeleteRequested == null || e.CancelCustomDelete)
            {
                // The rows collection is kept so it can be compared after DeleteSelectedRows.
                var currentListObject = List.Rows;
                _suppressMessage = e.SuppressMessage;
                // The flag lets GridListBeforeRowsDeleted tell this deletion from one the grid
                // starts by itself, and is cleared right after.
                _customDelete = true;
                List.DeleteSelectedRows();
                _customDelete = false;
                _suppressMessage = false;
                if (currentListObject == List.Rows)
                {
                    // nog steeds dezelfde container, was niet verwijderd
                    e.DeleteCanceled = true;
                }
            }
            // The row above the lowest deleted index becomes active: deleting from index 3
            // activates row 2, while deleting from index 0 or 1 activates row 0.
            if (!e.DeleteCanceled && List.Rows.Count > 0)
            {
                List.Selected.Rows.Clear();
                List.ActiveRow = selectedIndex - 1 > 0 ? List.Rows[selectedIndex - 1] : List.Rows[0];
            }
        }

        private bool _customDelete;

        /// <summary>
        /// The grid's own prompt is always replaced. Deletions not started by DeleteRows are
        /// cancelled, and the rest ask for confirmation with the row count and the word for one or
        /// several rows (1 Row, 3 Rows) unless SuppressMessage was set.
        /// </summary>
        private void GridListBeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;

            if (!_customDelete)
            {
                e.Cancel = true;
                return;
            }

            if (!_suppressMessage)
            {
                e.Cancel = MessageBox.Show(
                    string.Format(ListUserControlResources.DeleteQuestionFormat,
                        e.Rows.GetLength(0),
                        e.Rows.GetLength(0) == 1 ? ListUserControlResources.Row : ListUserControlResources.Rows),
                    ListUserControlResources.Delete, MessageBoxButtons.YesNo) != DialogResult.Yes;
            }
        }

        /// <summary>
        /// The control activates the last row after the handlers return, inside the "Add new item"
        /// undo command.
        /// </summary>
        public event EventHandler NewItemRequested;

        protected virtual void OnNewItemRequested(EventArgs e)
        {
            var handler = NewItemRequested;
            if (handler != null) handler(this, e);
        }

        public event EventHandler OpenCentralLibraryRequested;

        protected virtual void OnOpenCentralLibraryRequested(EventArgs e)
        {
            var handler = OpenCentralLibraryRequested;
            if (handler != null) handler(this, e);
        }

        public event EventHandler ExportDataFromCentralLibraryToProjectRequested;

        protected virtual void OnExportDataFromCentralLibraryToProjectRequested(EventArgs e)
        {
            var handler = ExportDataFromCentralLibraryToProjectRequested;
            if (handler != null) handler(this, e);
        }
        /// <summary>
        /// Raised after the toolbar action has finished and, for add and copy, after the undo
        /// command has been committed.
        /// </summary>
        public event EventHandler AfterAddNewItem;
        public event EventHandler AfterCopyItem;
        public event EventHandler AfterDeleteItem;
        public event EventHandler AfterSelectChange;

        protected void OnAfterAddNewItem(EventArgs e)
        {
            var handler = AfterAddNewItem;
            if (handler != null) handler(this, e);
        }

        private void OnAfterCopyItem(EventArgs e)
        {
            var handler = AfterCopyItem;
            if (handler != null) handler(this, e);
        }

        private void OnAfterDeleteItem(EventArgs e)
        {
            var handler = AfterDeleteItem;
            if (handler != null) handler(this, e);
        }

        private void GridListAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            var handler = AfterSelectChange;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Data errors coming from the Multiline source are cancelled; all other errors keep the
        /// grid's default handling.
        /// </summary>
        private void GridListError(object sender, ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.Data)
            {
                if (e.DataErrorInfo.Source == DataErrorSource.Multiline)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Raised each time the grid activates a row, including when SelectedIndex or Value is set
        /// in code.
        /// </summary>
        public delegate void OnSelectedIndexChanged(object sender, EventArgs e);
        public event OnSelectedIndexChanged SelectedIndexChanged;

        /// <summary>
        /// A new inner data source can bring different columns, so visibility, captions and sort
        /// are applied again.
        /// </summary>
        private void ListUserControlDataSourceChanged(object sender, EventArgs e)
        {
            UpdateVisibleColumns();
        }

        private void GridListAfterRowActivate(object sender, EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Stores the current filter state as the change's new value, which OnRedo reapplies later.
        /// </summary>
        public void OnCommit(IChange change)
        {
            ((Change<ListState>)change).NewValue = _currentListState;
        }

        /// <summary>
        /// The flag keeps SetListState from recording the restore as a new undo step.
        /// </summary>
        public void OnUndo(IChange change)
        {
            _onUndoRedoFlag = true;
            SetListState(((Change<ListState>)change).OldValue);
            _onUndoRedoFlag = false;
        }

        public void OnRedo(IChange change)
        {
            _onUndoRedoFlag = true;
            SetListState(((Change<ListState>)change).NewValue);
            _onUndoRedoFlag = false;
        }

        /// <summary>
        /// Only the first call within a command enlists this control and captures the state before
        /// the change; later calls in the same command keep that first old value.
        /// </summary>
        private void UndoRedoStoreState()
        {
            var uarCommand = UndoRedoArea.CurrentArea.CurrentCommand;
            if (!uarCommand.IsEnlisted(this))
            {
                var change = new Change<ListState> { OldValue = _currentListState };
                uarCommand[this] = change;
            }
        }

        /// <summary>
        /// The filter text is the only state a ListState restores.
        /// </summary>
        private void SetListState(ListState listState)
        {
            FilterList(listState.FilterState);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Delete is treated as an input key, so it reaches the control and the grid rather
            // than being handled as a command key.
            if (keyData == Keys.Delete) return true;
            return base.IsInputKey(keyData);
        }
    }
}
