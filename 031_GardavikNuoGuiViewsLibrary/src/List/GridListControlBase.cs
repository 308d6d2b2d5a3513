/*
 * A Windows Forms list control built around an Infragistics grid and toolbar manager, where
 * callers bind a data source, configure columns by key and add toolbar or context menu buttons.
 * Data flows from SetDataSource into the DomainBindingSource and from there into the grid. Toolbar
 * and menu clicks are routed through a key-to-action dictionary. Each standard button either runs
 * a built-in operation inside an undo/redo transaction or, when its flag is set in
 * StandardButtonHandlingExternally, raises an event for the owner to handle. Grid events are
 * hooked in OnLoad, unhooked in Dispose, and re-raised as this control's own events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Views.Library.List
{
    public partial class GridListControlBase : UserControl
    {
        /// <summary>
        /// Set once by Dispose so cleanup runs only once; GrdListMouseUp also checks it so a
        /// mouse-up arriving during teardown raises no event.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Objects this control creates and owns, disposed together in Dispose: the binding source,
        /// column editors created by the SetColumn… helpers, and the context menu tool.
        /// </summary>
        private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

        /// <summary>
        /// The grid is bound to this wrapper rather than to the raw source, so AddItem and
        /// CopyItems can add rows through it.
        /// </summary>
        public DomainBindingSource BindingSource { get; } = new DomainBindingSource();

        /// <summary>
        /// Maps a tool key to the action run when that tool is clicked; filled by
        /// CreateButtonToToolbar and CreateButtonToContextMenu, read by ButtonToolClickRequested.
        /// </summary>
        private Dictionary<string, Action> ButtonToolActionDictionary { get; } = new Dictionary<string, Action>();

        public GridListControlBase()
        {
            // Must run first: grdList, ultraToolbarsManager and imageList are only created inside
            // InitializeComponent.
            InitializeComponent();

            _disposableControls.Add(BindingSource);

            // Limits the layout to the top band; the column helpers below all work on Bands[0].
            grdList.DisplayLayout.MaxBandDepth = 1;
            grdList.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            grdList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grdList.DisplayLayout.MaxColScrollRegions = 1;
            grdList.DisplayLayout.MaxRowScrollRegions = 1;
            grdList.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            grdList.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            // Toolbars and the context menu are built before the property defaults below, because
            // ContextMenuVisible refers to the popup tool that InitializeContextMenu registers.
            InitializeToolbarsManager();
            InitializeStandardToolbar();
            InitializeSearchToolbar();
            InitializeContextMenu();

            EditContent = false;
            RowSelectors = false;
            MultipleRowSelection = true;
            ExtendedLastColumn = true;
            ToolbarsManagerVisible = true;
            // Detaches the context menu that InitializeContextMenu attached, so a fresh control
            // shows no grid context menu until this is set to true.
            ContextMenuVisible = false;
        }

        #region grdList

        #region Behaviour

        /// <summary>
        /// Reads and writes the header visibility of band 0 only; the Set… header helpers turn it
        /// on as a side effect.
        /// </summary>
        public bool HeaderVisible
        {
            get
            {
                return grdList.DisplayLayout.Bands[0].ColHeadersVisible;
            }
            set
            {
                grdList.DisplayLayout.Bands[0].ColHeadersVisible = value;
            }
        }

        public HeaderClickAction HeaderClickAction
        {
            get
            {
                return grdList.DisplayLayout.Override.HeaderClickAction;
            }
            set
            {
                grdList.DisplayLayout.Override.HeaderClickAction = value;
            }
        }

        /// <summary>
        /// True maps to ExtendLastColumn and false to None; after SetColumnsScalable switches to
        /// ResizeAllColumns this getter returns false.
        /// </summary>
        [DefaultValue(true)]
        public bool ExtendedLastColumn
        {
            get
            {
                return grdList.DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn;
            }
            set
            {
                grdList.DisplayLayout.AutoFitStyle = value ? AutoFitStyle.ExtendLastColumn : AutoFitStyle.None;
            }
        }

        /// <summary>
        /// Switches two grid settings together: click-to-edit with updates allowed, or row
        /// selection with updates refused. The getter checks only the click action.
        /// </summary>
        [DefaultValue(false)]
        public bool EditContent
        {
            get
            {
                return grdList.DisplayLayout.Override.CellClickAction == CellClickAction.Edit;
            }
            set
            {
                // With RowSelect a click selects the whole row instead of entering a cell.
                grdList.DisplayLayout.Override.CellClickAction = value ? CellClickAction.Edit : CellClickAction.RowSelect;
                grdList.DisplayLayout.Override.AllowUpdate = value ? DefaultableBoolean.True : DefaultableBoolean.False;
            }
        }

        [DefaultValue(false)]
        public bool RowSelectors
        {
            get
            {
                return grdList.DisplayLayout.Override.RowSelectors == DefaultableBoolean.True;
            }
            set
            {
                grdList.DisplayLayout.Override.RowSelectors = value ? DefaultableBoolean.True : DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Extended allows Shift/Ctrl multi-selection and enables the Ctrl+A handling in
        /// GrdListKeyDown; Single allows one row.
        /// </summary>
        [DefaultValue(true)]
        public bool MultipleRowSelection
        {
            get
            {
                return grdList.DisplayLayout.Override.SelectTypeRow == SelectType.Extended;
            }
            set
            {
                grdList.DisplayLayout.Override.SelectTypeRow = value ? SelectType.Extended : SelectType.Single;
            }
        }

        [DefaultValue(false)]
        public bool RowFilters
        {
            get
            {
                return grdList.DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow;
            }
            set
            {
                // Turning filters on also sets the filter button images from imageList and
                // localizes the filter texts. Turning them off only resets the UI type and leaves
                // the images in place.
                if (value)
                {
                    grdList.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                    grdList.DisplayLayout.FilterDropDownButtonImage = imageList.Images["Filterempty.ico"];
                    grdList.DisplayLayout.FilterDropDownButtonImageActive = imageList.Images["Filterfull.ico"];

                    UltraGridExtension.LocalizeFilterText();
                }
                else
                {
                    grdList.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "JD: Field is disposed here, however CA does not recognize it due to the ?. syntax")]
        protected override void Dispose(bool disposing)
        {
            // The guard makes a second Dispose call skip the cleanup; base.Dispose still runs
            // every time.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Grid handlers are detached before the owned objects are disposed, so no grid
                    // event reaches this control's handlers during teardown.
                    UnsubscribeFromExternalEvents();

                    // Null entries are skipped, so a helper that stored a null editor does not
                    // stop the loop.
                    foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                    {
                        disposableControl.Dispose();
                    }

                    components?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Grid events are only hooked once the control loads; selection or cell changes made
            // before loading raise none of this control's events.
            SubscribeToExternalEvents();
        }

        #endregion

        #region Events

        public event EventHandler<ObjectsEventArgs> AfterSelectChangeRequested;
        public event EventHandler AfterRowActivateRequested;
        public event EventHandler<DoubleClickRowEventArgs> DoubleClickRowRequested;
        public event EventHandler EscapeKeyClickRowRequested;
        public event EventHandler LeftMouseClickInEmptySpaceRequested;
        public event EventHandler<CellChangedEventArgs> UnboundCellChanged;

        private void GrdListAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            InvokeAfterSelectChange();
        }

        /// <summary>
        /// Activating a row first reports the current selection and then the activation itself, in
        /// that order.
        /// </summary>
        private void GrdListAfterRowActivate(object sender, EventArgs e)
        {
            InvokeAfterSelectChange();
            InvokeAfterRowActivate(e);
        }

        private void GrdListDoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            InvokeDoubleClickRow(e);
        }

        private void GrdListKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A is taken over only in extended selection mode: the selection is replaced by
            // every row not hidden by a filter, and the key is marked handled.
            if (grdList.DisplayLayout.Override.SelectTypeRow == SelectType.Extended && e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;

                grdList.Selected.Rows.Clear();
                grdList.Selected.Rows.AddRange(grdList.Rows.Where(row => !row.IsFilteredOut).ToArray());
            }
            else if (e.KeyValue == (char) Keys.Escape)
            {
                InvokeEscapeKeyClick();
            }
        }

        private void GrdListMouseUp(object sender, MouseEventArgs e)
        {
            if (!_disposed && e.Button == MouseButtons.Left)
            {
                // Hit-tests the click position. A left click whose element has no row context
                // raises LeftMouseClickInEmptySpaceRequested, while a click that hits no element
                // raises nothing.
                var element = grdList.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                if (element != null)
                {
                    var gridRow = (UltraGridRow)element.GetContext(typeof(UltraGridRow));
                    if (gridRow == null)
                    {
                        InvokeLeftMouseClickInEmptySpace();
                    }
                }
            }
        }

        private void GrdListCellChange(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            // Bound cells write back through data binding, so only edits in unbound columns are
            // reported, carrying the column key, the row's list object and the new value.
            if (!cell.Column.IsBound)
            {
                var columnKey = cell.Column.Key;
                var listObject = cell.Row.ListObject;
                var cellValue = cell.Value;

                InvokeUnboundCellChanged(new CellChangedEventArgs(columnKey, listObject, cellValue));
            }
        }

        private void InvokeAfterSelectChange()
        {
            // Rows whose ListObject is null are dropped. If the selection is empty no event is
            // raised, so clearing the selection is never reported here.
            ReadOnlyCollection<object> readOnlyCollection = this.GetSelectedItems<object>();
            if (readOnlyCollection.Any())
            {
                AfterSelectChangeRequested?.Invoke(this, new ObjectsEventArgs(readOnlyCollection));
            }
        }

        private void InvokeAfterRowActivate(EventArgs eventArgs)
        {
            AfterRowActivateRequested?.Invoke(this, eventArgs);
        }

        private void InvokeDoubleClickRow(DoubleClickRowEventArgs eventArgs)
        {
            DoubleClickRowRequested?.Invoke(this, eventArgs);
        }

        private void InvokeEscapeKeyClick()
        {
            EscapeKeyClickRowRequested?.Invoke(this, new EventArgs());
        }

        private void InvokeLeftMouseClickInEmptySpace()
        {
            LeftMouseClickInEmptySpaceRequested?.Invoke(this, new EventArgs());
        }

        private void InvokeUnboundCellChanged(CellChangedEventArgs cellChangedEventArgs)
        {
            UnboundCellChanged?.Invoke(this, cellChangedEventArgs);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Columns whose key is not in the dictionary keep their caption. Afterwards the header
        /// height is recomputed from the new captions.
        /// </summary>
        public void SetHeaderCaption(Dictionary<string, string> columnKeysWithCaption)
        {
            HeaderVisible = true;
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                string caption;

                if (columnKeysWithCaption.TryGetValue(column.Key, out caption))
                {
                    column.Header.Caption = caption;
                }
            }

            HeaderColumnLines();
        }

        /// <summary>
        /// Tooltips do not affect header height, so unlike the caption setter this one does not
        /// call HeaderColumnLines.
        /// </summary>
        public void SetHeaderToolTip(Dictionary<string, string> columnKeysWithToolTip)
        {
            HeaderVisible = true;
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                string toolTip;

                if (columnKeysWithToolTip.TryGetValue(column.Key, out toolTip))
                {
                    column.Header.ToolTipText = toolTip;
                }
            }
        }

        /// <summary>
        /// Only listed columns get a new fore color; the header height is recomputed as in
        /// SetHeaderCaption.
        /// </summary>
        public void SetHeaderTextColor(Dictionary<string, Color> columnKeysWithTextColor)
        {
            HeaderVisible = true;
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                Color textColor;

                if (columnKeysWithTextColor.TryGetValue(column.Key, out textColor))
                {
                    column.Header.Appearance.ForeColor = textColor;
                }
            }

            HeaderColumnLines();
        }

        /// <summary>
        /// Every band-0 column not in the list is hidden, and the listed ones are then ordered by
        /// their position in the list.
        /// </summary>
        public void SetColumnsVisible(IList<string> columnKeys)
        {
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                column.Hidden = !columnKeys.Contains(column.Key);
            }

            SetColumnOrder(columnKeys);
        }

        /// <summary>
        /// Each column's visible position is its index in the list. Keys with no matching column
        /// are skipped but still take up an index: for ["A","X","B"] with no X, A gets 0 and B gets
        /// 2. IndexOf returns the first match, so a repeated key gets its first index.
        /// </summary>
        public void SetColumnOrder(IList<string> columnKeys)
        {
            foreach (var columnKey in columnKeys)
            {
                if (grdList.DisplayLayout.Bands[0].Columns.Exists(columnKey))
                {
                    grdList.DisplayLayout.Bands[0].Columns[columnKey].Header.VisiblePosition = columnKeys.IndexOf(columnKey);
                }
            }
        }

        public void SetColumnsWidth(Dictionary<string, int> columnKeysWithWidth)
        {
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                int width;
                if (columnKeysWithWidth.TryGetValue(column.Key, out width))
                {
                    column.Width = width;
                }
            }
        }

        /// <summary>
        /// Returns 0 for a key that is not a column of band 0, rather than throwing.
        /// </summary>
        public int GetColumnWidth(string columnKey)
        {
            var columns = grdList.DisplayLayout.Bands[0].Columns;
            if (!columns.Exists(columnKey))
            {
                return 0;
            }

            return columns[columnKey].Width;
        }

        /// <summary>
        /// Sets auto-fit to resize all columns, then pins every unlisted column at its current
        /// width by making its minimum and maximum width equal, so only the listed columns stretch.
        /// </summary>
        public void SetColumnsScalable(IList<string> columnKeys)
        {
            grdList.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                if (!columnKeys.Contains(column.Key))
                {
                    column.MinWidth = column.Width;
                    column.MaxWidth = column.Width;
                }
            }
        }

        /// <summary>
        /// String columns that get an indicator also get one shared alphanumeric comparer; a later
        /// SetColumnsSortComparer call can replace it.
        /// </summary>
        public void SetColumnsSortIndicators(Dictionary<string, SortIndicator> columnKeysWithSortIndicator)
        {
            var comparer = new AlphaNumericStringGridCellComparer();
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                SortIndicator sortIndicator;
                if (columnKeysWithSortIndicator.TryGetValue(column.Key, out sortIndicator))
                {
                    column.SortIndicator = sortIndicator;
                    if (column.DataType == typeof(string))
                    {
                        column.SortComparer = comparer;
                    }
                }
            }
        }

        /// <summary>
        /// Existing sorted columns are cleared first. The new sort keys are added in band column
        /// order, not dictionary order, and each value is the descending flag.
        /// </summary>
        public void SetColumnsSortOrder(Dictionary<string, bool> columnKeysWithSortOrderDescending)
        {
            grdList.DisplayLayout.Bands[0].SortedColumns.Clear();
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                var sortOrderDescending = false;
                if (columnKeysWithSortOrderDescending.TryGetValue(column.Key, out sortOrderDescending))
                {
                    grdList.DisplayLayout.Bands[0].SortedColumns.Add(column.Key, sortOrderDescending);
                }
            }
        }

        public void SetColumnsSortComparer(Dictionary<string, IComparer> columnKeysWithSortComparer)
        {
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                IComparer comparer;
                if (columnKeysWithSortComparer.TryGetValue(column.Key, out comparer))
                {
                    column.SortComparer = comparer;
                }
            }
        }

        /// <summary>
        /// True makes the column editable and false disables it; columns not in the dictionary keep
        /// their current activation.
        /// </summary>
        public void SetColumnsCellActivation(Dictionary<string, bool> columnKeysWhichIsEditable)
        {
            foreach (var column in grdList.DisplayLayout.Bands[0].Columns)
            {
                var isItemEditable = false;
                if (columnKeysWhichIsEditable.TryGetValue(column.Key, out isItemEditable))
                {
                    column.CellActivation = isItemEditable ? Activation.AllowEdit : Activation.Disabled;
                }
            }
        }

        #region Column Editors

        /// <summary>
        /// First throws InvalidOperationException when no band-0 column has this key, as do the
        /// other single-column helpers below.
        /// </summary>
        public void SetColumnAsInteger(string columnKey, string maskInput)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            
            column.Style = ColumnStyle.Integer;
            
            column.CellAppearance.TextHAlign = HAlign.Right;

            // The mask is set through the owner settings, and the space prompt character keeps
            // unfilled mask positions blank.
            var defaultEditorOwner = new DefaultEditorOwner(new DefaultEditorOwnerSettings
            {
                MaskInput = maskInput
            });
            column.Editor = new EditorWithMask(defaultEditorOwner);
            column.PromptChar = ' ';
            // The editor is created here, so it is stored for disposal with the control.
            _disposableControls.Add(column.Editor);
        }

        /// <summary>
        /// Free-text variant: the data filter converts between cell values and text within the
        /// given range, which defaults to the whole double range. The domain comparer sorts by
        /// value instead of by display text.
        /// </summary>
        public void SetColumnDomainValueTypeToDouble(string columnKey, string format, double minimumValue = double.MinValue, double maximumValue = double.MaxValue)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);

            column.Format = format;

            column.CellAppearance.TextHAlign = HAlign.Right;

            column.Editor = new EditorWithText
            {
                DataFilter = new DomainValueTypeDataFilter(minimumValue, maximumValue)
            };

            column.SortComparer = new DomainValueTypeGridCellComparer();

            _disposableControls.Add(column.Editor);
        }

        /// <summary>
        /// Masked variant: the input mask limits what can be typed, and DoublePositive style
        /// applies on top of the same range filter and comparer as the overload above.
        /// </summary>
        public void SetColumnDomainValueTypeToDouble(string columnKey, string format, string inputMask, double minimumValue, double maximumValue)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);

            column.Format = format;

            column.Style = ColumnStyle.DoublePositive;

            column.CellAppearance.TextHAlign = HAlign.Right;

            var defaultEditorOwner = new DefaultEditorOwner(new DefaultEditorOwnerSettings
            {
                MaskInput = inputMask
            });
            column.Editor = new EditorWithMask(defaultEditorOwner)
            {
                DataFilter = new DomainValueTypeDataFilter(minimumValue, maximumValue),
                ExpectedType = typeof(double) // NOTE: This is to avoid any BadNumberException when saving a valid value in a masked editor
            };

            column.SortComparer = new DomainValueTypeGridCellComparer();

            column.PromptChar = ' ';

            _disposableControls.Add(column.Editor);
        }

        /// <summary>
        /// Sets the grid's minimum value for the column; the value is passed through as given.
        /// </summary>
        public void SetColumnMinValue(string columnKey, object minimumValue)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            column.MinValue = minimumValue;
        }

        public void SetColumnMaxValue(string columnKey, object maximumValue)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            column.MaxValue = maximumValue;
        }

        public void SetColumnNullText(string columnKey, string nullText)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            column.NullText = nullText;
        }

        /// <summary>
        /// Finds the band by key (throws if none matches) and then applies the same enum drop-down
        /// setup as the band-0 overload.
        /// </summary>
        public void SetColumnEnumTypeToDropDownList(string bandKey, string columnKey, Type type)
        {
            SetColumnEnumTypeToDropDownList(grdList.DisplayLayout.Bands.Cast<UltraGridBand>().First(x => x.Key == bandKey), columnKey, type);
        }

        public void SetColumnEnumTypeToDropDownList(string columnKey, Type type)
        {
            SetColumnEnumTypeToDropDownList(grdList.DisplayLayout.Bands[0], columnKey, type);
        }

        /// <summary>
        /// ConvertEnumToValueList turns the enum type into the column's value list, and
        /// DropDownList style limits input to those values.
        /// </summary>
        private static void SetColumnEnumTypeToDropDownList(UltraGridBand band, string columnKey, Type type)
        {
            var column = band.Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            column.Style = ColumnStyle.DropDownList;
            column.ValueList = type.ConvertEnumToValueList();
        }

        /// <summary>
        /// The list binds to the given source through this control's BindingContext; a null
        /// displayMember is passed through unchanged.
        /// </summary>
        public void SetColumnValueList(string columnKey, object dataSource, ValueListSortStyle sortStyle = ValueListSortStyle.None, string displayMember = null)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            column.Style = ColumnStyle.DropDownList;

            column.ValueList = new BindableValueList
            {
                DataSource = dataSource,
                BindingContext = BindingContext,
                DisplayMember = displayMember,
                ValueMember = "//",
                SortStyle = sortStyle
            };
        }

        /// <summary>
        /// Same as SetColumnValueList but set on one cell, so each row can offer its own choices.
        /// </summary>
        public void SetCellValueList(UltraGridCell cell, object dataSource, ValueListSortStyle sortStyle = ValueListSortStyle.None, string displayMember = null)
        {
            cell.Style = ColumnStyle.DropDownList;

            cell.ValueList = new BindableValueList
            {
                DataSource = dataSource,
                BindingContext = BindingContext,
                DisplayMember = displayMember,
                ValueMember = "//",
                SortStyle = sortStyle
            };
        }

        #endregion

        /// <summary>
        /// Color.Empty removes the row's own back color so the normal appearance shows again;
        /// disabled rows are painted light gray.
        /// </summary>
        protected void SetRowActivation(UltraGridRow row, bool isEditable)
        {
            row.Activation = isEditable ? Activation.AllowEdit : Activation.Disabled;
            row.Appearance.BackColor = isEditable ? Color.Empty : Color.LightGray;
        }

        #region Column Unbound 

        /// <summary>
        /// An existing column with this key is reused. If that column is bound only its caption
        /// changes, and the data type and editor are set only on unbound columns. A non-null
        /// editorComponent that is not a Component causes an InvalidCastException from the cast.
        /// </summary>
        public void AddUnboundColumn(string columnKey, string caption, Type dataType, IProvidesEmbeddableEditor editorComponent)
        {
            var band = grdList.DisplayLayout.Bands[0];

            var visibleColumn = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : band.Columns.Add(columnKey);

            visibleColumn.Header.Caption = caption;
            if (!visibleColumn.IsBound)
            {
                visibleColumn.DataType = dataType;

                if (editorComponent != null)
                {
                    visibleColumn.EditorComponent = (Component)editorComponent;
                }
            }
        }

        /// <summary>
        /// The row is found by reference equality of its ListObject. Null is returned for an
        /// unknown or bound column or an unmatched object, which looks the same as a cell whose
        /// value is null.
        /// </summary>
        public object GetUnboundCellValue(string columnKey, object listObject)
        {
            var band = grdList.DisplayLayout.Bands[0];

            var visibleColumn = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : null;
            var visibleRow = grdList.Rows.FirstOrDefault(r => r.ListObject == listObject);

            if (visibleColumn == null || visibleColumn.IsBound || visibleRow == null)
            {
                return null;
            }

            return visibleRow.Cells[columnKey].Value;
        }

        /// <summary>
        /// The same checks as GetUnboundCellValue apply, but a failed check just leaves the grid
        /// unchanged.
        /// </summary>
        public void SetUnboundCellValue(string columnKey, object listObject, object cellValue)
        {
            var band = grdList.DisplayLayout.Bands[0];

            var visibleColumn = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : null;
            var visibleRow = grdList.Rows.FirstOrDefault(r => r.ListObject == listObject);

            if ((visibleColumn != null && !visibleColumn.IsBound && visibleRow != null))
            {
                visibleRow.Cells[columnKey].Value = cellValue;
            }
        }

        #endregion

        #region Cell Read-only / Backcolor

        /// <summary>
        /// The mapping is the inverse of SetColumnsCellActivation: read-only means Disabled,
        /// otherwise AllowEdit.
        /// </summary>
        public void SetCellReadOnly(UltraGridCell cell, bool isReadOnly)
        {
            cell.Activation = isReadOnly ? Activation.Disabled : Activation.AllowEdit;
        }

        public void SetCellBackColor(UltraGridCell cell, Color backColor)
        {
            cell.Appearance.BackColor = backColor;
        }

        #endregion

        #region Filter

        /// <summary>
        /// Filters one column by the search text. With no SearchColumnKey set, the first band-0
        /// column is chosen and stored, so later searches use the same column.
        /// </summary>
        private void FilterList(string filterText)
        {
            if (string.IsNullOrEmpty(SearchColumnKey))
            {
                SearchColumnKey = grdList.DisplayLayout.Bands[0].Columns[0].Key;
            }

            // The conditions are cleared on every call, so empty search text removes the filter on
            // that column.
            var filterConditions = grdList.DisplayLayout.Bands[0].ColumnFilters[SearchColumnKey].FilterConditions;
            filterConditions.Clear();
            if (!String.IsNullOrEmpty(filterText))
            {
                // Splits on single spaces and skips empty tokens, so "ab  cd" yields "ab", "" and
                // "cd" and adds only two Contains conditions.
                foreach (var token in filterText.Split(' '))
                {
                    if (token.Length > 0)
                    {
                        filterConditions.Add(FilterComparisionOperator.Contains, token);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Functions

        private void AddItem()
        {
            // Adding the new row runs inside an undo/redo transaction committed before the scope
            // closes, so it forms one undoable step.
            using (UndoRedoManager.Instance.Start(GridListControlResources.AddNewItem))
            {
                BindingSource.AddNew();
                UndoRedoManager.Instance.Commit();
            }
        }
        private void CopyItems()
        {
            var selectedRows = grdList.Selected.Rows;
            // Each selected row's object is cast to DomainObject and its DomainCopy is added to
            // the binding source. All copies are one undo step, and nothing happens with no
            // selection.
            if (selectedRows.Count> 0)
            {
                using (UndoRedoManager.Instance.Start(GridListControlResources.CopyItem))
                {
                    foreach (UltraGridRow row in selectedRows)
                    {
                        DomainObject copy = (DomainObject)row.ListObject;
                        var newItem = copy.DomainCopy();
                        BindingSource.Add(newItem);
                    }
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        private void DeleteItems()
        {
            if (grdList.Selected.Rows.Count > 0)
            {
                using (UndoRedoManager.Instance.Start(GridListControlResources.DeleteItem))
                {
                    // False asks the grid not to show its delete confirmation prompt; the deletion
                    // is committed as one undo step.
                    grdList.DeleteSelectedRows(false);
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        private void ExportToExcel(string worksheetName)
        {
            grdList.SaveToExcelFile(worksheetName);
        }

        private void HeaderColumnLines()
        {
            // The header height in lines is the largest number of lines in any visible caption,
            // counted as newlines plus one. Captions "Name" and "Start\nEnd\nTotal" give 1 and 3,
            // so 3 lines. The appended 1 keeps Max from throwing when every column is hidden.
            var headerMaxLines = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Where(column => !column.Hidden).Select(column => column.Header.Caption.Count(x => x == '\n') + 1).Concat(new[] {1}).Max();
            grdList.DisplayLayout.Bands[0].ColHeaderLines = headerMaxLines;
        }

        /// <summary>
        /// The grid is always bound to the wrapper, so later edits made through BindingSource
        /// appear in the grid.
        /// </summary>
        public virtual void SetDataSource(object dataSource)
        {
            BindingSource.DataSource = dataSource;
            grdList.DataSource = BindingSource;
        }

        protected T GetActiveItem<T>()
        {
            // With no active row the cast is applied to null, which gives null for reference
            // types.
            return (T)grdList.ActiveRow?.ListObject;
        }

        protected void SetActiveItem<T>(T item)
        {
            // The active row is cleared first, so if no row holds the item the grid is left with
            // no active row.
            grdList.ActiveRow = null;

            // Rows are matched by reference equality; only the first match is activated.
            var correspondingRow = grdList.Rows.Where(row => row.ListObject == (object)item);
            foreach (var row in correspondingRow)
            {
                row.Activate();
                break;
            }
        }

        protected ReadOnlyCollection<T> GetSelectedItems<T>()
        {
            return new ReadOnlyCollection<T>(grdList.Selected.Rows.Cast<UltraGridRow>().Where(row => row.ListObject != null).Select(row => row.ListObject).Cast<T>().ToList());
        }

        /// <summary>
        /// Null clears the selection. Otherwise every row is set to selected or unselected by
        /// whether its object is in items, so rows not listed are deselected.
        /// </summary>
        protected void SetSelectedItems<T>(ReadOnlyCollection<T> items)
        {
            if (items == null)
            {
                grdList.Selected.Rows.Clear();
            }
            else
            {
                foreach (var row in grdList.Rows)
                {
                    row.Selected = items.Contains((T) row.ListObject);
                }
            }
        }

        #endregion

        #region Subscription Management

        public void ReInitializeRows()
        {
            // Every row reloads its values from the bound objects, for changes made to the objects
            // outside the grid.
            grdList.Rows.Refresh(RefreshRow.ReloadData);
        }

        private void SubscribeToExternalEvents()
        {
            grdList.AfterSelectChange += GrdListAfterSelectChange;
            grdList.AfterRowActivate += GrdListAfterRowActivate;
            grdList.CellChange += GrdListCellChange;
            grdList.DoubleClickRow += GrdListDoubleClickRow;
        }

        private void UnsubscribeFromExternalEvents()
        {
            grdList.AfterSelectChange -= GrdListAfterSelectChange;
            grdList.AfterRowActivate -= GrdListAfterRowActivate;
            grdList.CellChange -= GrdListCellChange;
            grdList.DoubleClickRow -= GrdListDoubleClickRow;
        }

        #endregion

        #endregion

        #region ultraToolbarsManager

        #region Behaviour

        [DefaultValue(true)]
        public bool ToolbarsManagerVisible
        {
            get
            {
                // The toolbar manager's visibility setting is passed straight through.
                return ultraToolbarsManager.Visible;
            }
            set
            {
                ultraToolbarsManager.Visible = value;
            }
        }

        [DefaultValue(false)]
        public bool ContextMenuVisible
        {
            get
            {
                // True only while the grid's assigned context menu key is ContextMenuKey.
                return ultraToolbarsManager.GetContextMenuUltra(grdList) == ContextMenuKey;
            }
            set
            {
                ultraToolbarsManager.SetContextMenuUltra(grdList, value ? ContextMenuKey : String.Empty);
            }
        }

        public StandardButton StandardButtonVisible
        {
            get
            {
                // Builds a flags value from the tools whose key equals an enum member name and
                // which exist and are visible. For example, only New and Copy visible gives New |
                // Copy.
                return Enum.GetValues(typeof(StandardButton)).Cast<StandardButton>()
                    .Select(key => new
                    {
                        key,
                        keyName = key.ToString()
                    })
                    .Where(b => ultraToolbarsManager.Tools.Exists(b.keyName) && ultraToolbarsManager.Tools[b.keyName].SharedProps.Visible)
                    .Select(b => b.key)
                    .Aggregate<StandardButton, StandardButton>(0, (current, key) => current | key);
            }
            set
            {
                // A tool becomes visible when all bits of its member are set in value; members
                // without a matching tool are skipped.
                foreach (var key in Enum.GetValues(typeof(StandardButton)).Cast<StandardButton>())
                {
                    var keyName = key.ToString();
                    if (ultraToolbarsManager.Tools.Exists(keyName))
                    {
                        ultraToolbarsManager.Tools[keyName].SharedProps.Visible = (value & key) == key;
                    }
                }
            }
        }

        public StandardButton StandardButtonEnabled
        {
            get
            {
                // Same aggregation as StandardButtonVisible, but built from the tools' Enabled
                // state.
                return Enum.GetValues(typeof(StandardButton)).Cast<StandardButton>()
                    .Select(key => new
                    {
                        key,
                        keyName = key.ToString()
                    })
                    .Where(b => ultraToolbarsManager.Tools.Exists(b.keyName) && ultraToolbarsManager.Tools[b.keyName].SharedProps.Enabled)
                    .Select(b => b.key)
                    .Aggregate<StandardButton, StandardButton>(0, (current, key) => current | key);
            }
            set
            {
                // Enables each existing standard tool whose member bits are all present in value
                // and disables the rest.
                foreach (var key in Enum.GetValues(typeof(StandardButton)).Cast<StandardButton>())
                {
                    var keyName = key.ToString();
                    if (ultraToolbarsManager.Tools.Exists(keyName))
                    {
                        ultraToolbarsManager.Tools[keyName].SharedProps.Enabled = (value & key) == key;
                    }
                }
            }
        }

        /// <summary>
        /// Buttons whose flag is set here raise the matching …Requested event instead of running
        /// the built-in operation.
        /// </summary>
        public StandardButton StandardButtonHandlingExternally { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Column filtered by the search box; FilterList fills it with the first column's key when
        /// it is null or empty.
        /// </summary>
        public string SearchColumnKey { get; set; }

        #endregion

        #region Events

        public event EventHandler NewItemRequested;
        public event EventHandler<ObjectsEventArgs> CopyItemsRequested;
        public event EventHandler<ObjectsEventArgs> DeleteItemsRequested;
        public event EventHandler ExportToExcelRequested;

        #endregion

        #region Initialization

        
        private void InitializeToolbarsManager()
        {
            // Turns off runtime customization so users cannot rearrange these toolbars.
            ultraToolbarsManager.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
        }

        private void InitializeStandardToolbar()
        {
            // Each built-in button's key is its StandardButton member name, which is how
            // StandardButtonVisible and StandardButtonEnabled find them.
            CreateToolbar(StandardToolbarKey);

            CreateButtonToToolbar(StandardToolbarKey, StandardButton.New.ToString(), GridListControlResources.New, imageList.Images["New.ico"], OnNewItemRequested);
            CreateButtonToToolbar(StandardToolbarKey, StandardButton.Copy.ToString(), GridListControlResources.Copy, imageList.Images["Copy.ico"], OnCopyItemsRequested);
            CreateButtonToToolbar(StandardToolbarKey, StandardButton.Delete.ToString(), GridListControlResources.Delete, imageList.Images["Delete.ico"], OnDeleteItemsRequested);
            CreateButtonToToolbar(StandardToolbarKey, StandardButton.ExportToExcel.ToString(), GridListControlResources.ExportToExcel, imageList.Images["table.ico"], OnExportToExcelRequested);
            // Search is a state button; its checked state drives the search toolbar in
            // OnSearchRequested.
            CreateButtonToToolbar(StandardToolbarKey, StandardButton.Search.ToString(), GridListControlResources.Search, imageList.Images["Search1.ico"], OnSearchRequested, stateButton: true);
            CreateButtonToToolbar(StandardToolbarKey, StandardButton.ClearFilters.ToString(), GridListControlResources.ClearFilter, imageList.Images["Filterempty.ico"], OnClearFilterRequested);
        }

        private void InitializeSearchToolbar()
        {
            CreateToolbar(SearchToolbarKey);

            // Each tool is registered in the manager's Tools collection first and then placed on
            // the toolbar by key.
            var searchLabel = new LabelTool(SearchLabelKey)
            {
                CustomizedCaption = GridListControlResources.SearchLabel,
                SharedProps = {DisplayStyle = ToolDisplayStyle.TextOnlyAlways}
            };
            ultraToolbarsManager.Tools.Add(searchLabel);
            ultraToolbarsManager.Toolbars[SearchToolbarKey].Tools.AddTool(SearchLabelKey);

            // Spring makes the text box take the remaining toolbar width. Every change to its
            // value refilters the grid.
            var searchValue = new TextBoxTool(SearchValueKey)
            {
                SharedProps = {Spring = true}
            };
            searchValue.ToolValueChanged += OnSearchValueChanged;
            ultraToolbarsManager.Tools.Add(searchValue);
            ultraToolbarsManager.Toolbars[SearchToolbarKey].Tools.AddTool(SearchValueKey);

            // Starts hidden; it is shown only while the Search state button is checked.
            ultraToolbarsManager.Toolbars[SearchToolbarKey].Visible = false;
        }

        private void InitializeContextMenu()
        {
            // The popup tool is registered and attached to the grid here; the constructor then
            // sets ContextMenuVisible to false.
            var contextMenuTool = new PopupMenuTool(ContextMenuKey);
            ultraToolbarsManager.Tools.Add(contextMenuTool);
            ultraToolbarsManager.SetContextMenuUltra(grdList, ContextMenuKey);
            _disposableControls.Add(contextMenuTool);
        }

        #endregion

        #region Manual Trackings Interface

        /// <summary>
        /// Public so owners and subclasses can add buttons to the standard toolbar with
        /// CreateButtonToToolbar.
        /// </summary>
        public const string StandardToolbarKey = "StandardToolbar";
        private const string SearchToolbarKey = "SearchToolbar";
        private const string SearchLabelKey = "SearchLabel";
        private const string SearchValueKey = "SearchValue";
        private const string ContextMenuKey = "ContextMenu";

        /// <summary>
        /// A duplicate key throws ArgumentException with the key as the parameter name.
        /// </summary>
        public void CreateToolbar(string key)
        {
            if (ultraToolbarsManager.Toolbars.Exists(key))
            {
                throw new ArgumentException("An item with the same toolbar key has already been added to the ToolbarsManager.", key);
            }

            ultraToolbarsManager.Toolbars.AddToolbar(key);
        }

        /// <summary>
        /// Tool keys must be unique across the whole manager, not just this toolbar, because tools
        /// are shared by key. A position of -1 appends the button, and any other value inserts it
        /// at that index.
        /// </summary>
        public void CreateButtonToToolbar(string toolbarKey, string buttonKey, string caption, Image image, Action action, int position = -1, bool stateButton = false)
        {
            if (!ultraToolbarsManager.Toolbars.Exists(toolbarKey))
            {
                throw new KeyNotFoundException("Toolbar with key " + toolbarKey + " does not exist.");
            }

            if (ultraToolbarsManager.Toolbars[toolbarKey].Tools.Exists(buttonKey))
            {
                throw new ArgumentException("An item with the same button key has already been added to the toolbar.", buttonKey);
            }

            if (ultraToolbarsManager.Tools.Exists(buttonKey))
            {
                throw new ArgumentException("An item with the same button key has already been added to the toolbar manager.", buttonKey);
            }

            // A plain button shows the caption and image directly. A state button instead gets the
            // image on its small appearance and the caption as its tooltip (below).
            var buttonTool = !stateButton ? new ButtonTool(buttonKey) {CustomizedCaption = caption, CustomizedImage = image} : new StateButtonTool(buttonKey);

            // With no image the button is forced to text-only display.
            if (image == null)
            {
                buttonTool.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            }

            if (stateButton)
            {
                buttonTool.SharedProps.AppearancesSmall.Appearance.Image = image;
                buttonTool.SharedProps.ToolTipText = caption;
            }

            // Only buttons with an action are hooked to the click dispatcher; the earlier
            // uniqueness checks mean the dictionary key is also new.
            if (action != null)
            {
                buttonTool.ToolClick += ButtonToolClickRequested;
                ButtonToolActionDictionary.Add(buttonKey, action);
            }

            ultraToolbarsManager.Tools.Add(buttonTool);
            if (position == -1)
            {
                ultraToolbarsManager.Toolbars[toolbarKey].Tools.AddTool(buttonKey);
            }
            else
            {
                ultraToolbarsManager.Toolbars[toolbarKey].Tools.InsertTool(position, buttonKey);
            }
        }

        /// <summary>
        /// Same duplicate checks and action registration as CreateButtonToToolbar, but the tool is
        /// added to the popup menu. The cast requires that the ContextMenu tool registered at
        /// construction still exists.
        /// </summary>
        public void CreateButtonToContextMenu(string key, string caption, Image image, Action action)
        {

            var popupMenuTool = (PopupMenuTool) ultraToolbarsManager.Tools[ContextMenuKey];

            if (popupMenuTool.Tools.Exists(key))
            {
                throw new ArgumentException("An item with the same button key has already been added to the context menu.", key);
            }

            if (ultraToolbarsManager.Tools.Exists(key))
            {
                throw new ArgumentException("An item with the same button key has already been added to the toolbar manager.", key);
            }

            var buttonTool = new ButtonTool(key)
            {
                CustomizedCaption = caption,
                CustomizedImage = image
            };

            if (action != null)
            {
                buttonTool.ToolClick += ButtonToolClickRequested;
                ButtonToolActionDictionary.Add(key, action);
            }

            ultraToolbarsManager.Tools.Add(buttonTool);
            popupMenuTool.Tools.AddTool(key);

            _disposableControls.Add(popupMenuTool);
        }

        /// <summary>
        /// Puts a tool already registered in the manager, such as a toolbar button, onto the
        /// context menu. Because the tool is shared, its click runs the same registered action;
        /// unknown keys are ignored.
        /// </summary>
        public void AddButtonToContextMenu(string key)
        {
            var popupMenuTool = (PopupMenuTool) ultraToolbarsManager.Tools[ContextMenuKey];

            if (ultraToolbarsManager.Tools.Exists(key))
            {
                popupMenuTool.Tools.AddTool(key);
            }

            _disposableControls.Add(popupMenuTool);
        }

        /// <summary>
        /// This and the three methods below skip keys with no registered tool instead of throwing.
        /// </summary>
        public void ShowButtonRange(IEnumerable<string> keys)
        {
            foreach (var key in keys)
            {
                if (ultraToolbarsManager.Tools.Exists(key))
                {
                    ultraToolbarsManager.Tools[key].SharedProps.Visible = true;
                }
            }
        }

        public void HideButtonRange(IEnumerable<string> keys)
        {
            foreach (var key in keys)
            {
                if (ultraToolbarsManager.Tools.Exists(key))
                {
                    ultraToolbarsManager.Tools[key].SharedProps.Visible = false;
                }
            }
        }

        public void EnableButtonRange(IEnumerable<string> keys)
        {
            foreach (var key in keys)
            {
                if (ultraToolbarsManager.Tools.Exists(key))
                {
                    ultraToolbarsManager.Tools[key].SharedProps.Enabled = true;
                }
            }
        }

        public void DisableButtonRange(IEnumerable<string> keys)
        {
            foreach (var key in keys)
            {
                if (ultraToolbarsManager.Tools.Exists(key))
                {
                    ultraToolbarsManager.Tools[key].SharedProps.Enabled = false;
                }
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Looks up the clicked tool's key and runs its action; tools with no registered action do
        /// nothing.
        /// </summary>
        private void ButtonToolClickRequested(object sender, ToolClickEventArgs e)
        {
            if (ButtonToolActionDictionary.ContainsKey(e.Tool.Key))
            {
                ButtonToolActionDictionary[e.Tool.Key]();
            }
        }

        private void OnNewItemRequested()
        {
            // Raises NewItemRequested when New is handled externally; otherwise adds an item
            // directly through AddItem.
            if ((StandardButtonHandlingExternally & StandardButton.New) == StandardButton.New)
            {
                NewItemRequested?.Invoke(this, new EventArgs());
            }
            else
            {
                AddItem();
            }
        }

        protected virtual void OnCopyItemsRequested()
        {
            // When handled externally the event fires only with a non-empty selection; otherwise
            // CopyItems runs and checks the selection itself.
            if ((StandardButtonHandlingExternally & StandardButton.Copy) == StandardButton.Copy)
            {
                ReadOnlyCollection<object> readOnlyCollection = this.GetSelectedItems<object>();
                if (readOnlyCollection.Any())
                {
                    CopyItemsRequested?.Invoke(this, new ObjectsEventArgs(readOnlyCollection));
                }
            }
            else
            {
                CopyItems();
            }
        }

        protected virtual void OnDeleteItemsRequested()
        {
            // Same split as copy: external handlers receive the selected objects, otherwise the
            // grid deletes the selected rows itself.
            if ((StandardButtonHandlingExternally & StandardButton.Delete) == StandardButton.Delete)
            {
                ReadOnlyCollection<object> readOnlyCollection = this.GetSelectedItems<object>();
                if (readOnlyCollection.Any())
                {
                    DeleteItemsRequested?.Invoke(this, new ObjectsEventArgs(readOnlyCollection));
                }
            }
            else
            {
                DeleteItems();
            }
        }

        private void OnExportToExcelRequested()
        {
            if ((StandardButtonHandlingExternally & StandardButton.ExportToExcel) == StandardButton.ExportToExcel)
            {
                ExportToExcelRequested?.Invoke(this, new EventArgs());
            }
            else
            {
                // The worksheet name is the current local time; the format uses hyphens in the
                // time part, so the name contains no colons.
                ExportToExcel(DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
            }
        }

        private void OnSearchRequested()
        {
            // Reads the state button's checked state as it is after the click, and shows or hides
            // the search toolbar to match.
            var isSearchEnabled = ((StateButtonTool)ultraToolbarsManager.Tools[StandardButton.Search.ToString()]).Checked;
            ultraToolbarsManager.Toolbars[SearchToolbarKey].Visible = isSearchEnabled;

            // Turning search off also empties the search box, so it is empty when the search bar
            // is shown again.
            if (!isSearchEnabled)
            {
                ((TextBoxTool)ultraToolbarsManager.Tools[SearchValueKey]).Text = string.Empty;
            }
        }

        private void OnSearchValueChanged(object sender, ToolEventArgs e)
        {
            // Runs on each change of the search box value, so the filter follows what is typed.
            FilterList(((TextBoxTool)e.Tool).Text);
        }

        private void OnClearFilterRequested()
        {
            // Removes all column filters from the grid's top-level rows in one step; the search
            // box text is left unchanged.
            grdList.Rows.ColumnFilters.ClearAllFilters();
        }



        #endregion

        #endregion
    }
}
