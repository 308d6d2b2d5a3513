/*
 * Wraps an Infragistics UltraGrid and a four-button toolbar into one list control. Its rows come
 * from a caller-supplied data source that is routed through a private BindingSource. Toolbar
 * clicks and grid selection changes become events that carry the list objects behind the selected
 * rows, so the host adds, copies, deletes or reacts to selection without handling grid rows.
 * Boolean and flag properties map onto layout settings of the first band and the toolbar tools.
 * The Set... methods apply captions, tooltips, visibility, order, widths and editors by column
 * key. They walk only the columns band 0 holds at call time, so they see columns created by
 * binding or by AddUnboundColumn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Gardavik.WinForms.Control
{
    /// <summary>
    /// Hosts the grid in a fill panel with toolbar dock areas on all four sides. The tools are
    /// looked up by the key constants below, which match the keys given to the ButtonTool instances
    /// in InitializeComponent.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class GridListUserControl : UserControl
    {
        /// <summary>
        /// Tool keys shared by the click dispatcher, the ShowButton and EnableButton properties and
        /// the designer code.
        /// </summary>
        private const string NewKey = "New";
        private const string CopyKey = "Copy";
        private const string DeleteKey = "Delete";
        private const string ClearFiltersKey = "ClearFilters";

        /// <summary>
        /// Bit flags, one per toolbar button, combined with | and tested with &amp;. All is
        /// 1|2|4|16 = 23.
        /// </summary>
        [Flags]
        public enum ToolBarButtons
        {
            None = 0,
            New = 1,
            Copy = 2,
            Delete = 4,
            ClearFilters = 16,
            All = New | Copy | Delete | ClearFilters
        }

        /// <summary>
        /// Owned by this control and disposed with it. The grid is always bound to this object
        /// rather than to the raw data source, so the BindingSource property exposes the same list
        /// the grid shows.
        /// </summary>
        private readonly BindingSource _bindingSource = new BindingSource();
        private bool _disposed;
        private bool _autoResizeColumnsOnCurrentItemChanged;

        private IContainer components;
        private Panel GridListUserControl_Fill_Panel;
        private UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _GridListUserControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListSmall;
        private ImageList imageListLarge;
        protected UltraGrid grdList;
        protected UltraToolbarsManager ultraToolBarsManager;

        /// <summary>
        /// Each assignment of true adds one CurrentItemChanged handler and each false removes one.
        /// Assigning true twice makes the resize run twice per change until false has been assigned
        /// twice.
        /// </summary>
        public bool AutoResizeColumnsOnCurrentItemChanged
        {
            get => _autoResizeColumnsOnCurrentItemChanged;
            set
            {
                _autoResizeColumnsOnCurrentItemChanged = value;
                if (value)
                {
                    _bindingSource.CurrentItemChanged += BindingSourceOnCurrentItemChanged;
                }
                else
                {
                    _bindingSource.CurrentItemChanged -= BindingSourceOnCurrentItemChanged;
                }
            }
        }

        /// <summary>
        /// Resizes columns to the visible rows whenever the binding source's current item or its
        /// values change.
        /// </summary>
        private void BindingSourceOnCurrentItemChanged(object sender, EventArgs eventArgs)
        {
            SetPerformAutoResizeColumns();
        }

        public object DataSource
        {
            get => _bindingSource.DataSource;

            set
            {
                // The binding source takes the new list first, and the grid is then pointed at
                // that same BindingSource.
                _bindingSource.DataSource = value;
                grdList.DataSource = _bindingSource;
            }
        }

        /// <summary>
        /// Gives callers direct access to the list and currency the grid is bound to.
        /// </summary>
        public BindingSource BindingSource => _bindingSource;

        public bool ToolBarVisible
        {
            // Hides or shows the whole toolbar; the individual buttons keep their own Visible
            // flags.
            get => ultraToolBarsManager.Visible;
            set => ultraToolBarsManager.Visible = value;
        }

        /// <summary>
        /// Reports and sets which buttons are shown, combined with toolbar visibility into one
        /// flags value.
        /// </summary>
        public ToolBarButtons ShowButton
        {
            get
            {
                ToolBarButtons result = ToolBarButtons.None;
                // A hidden toolbar reports None, whatever the individual buttons' Visible flags
                // hold.
                if (ToolBarVisible)
                {
                    if (ultraToolBarsManager.Tools[NewKey].SharedProps.Visible)
                    {
                        result |= ToolBarButtons.New;
                    }
                    if (ultraToolBarsManager.Tools[CopyKey].SharedProps.Visible)
                    {
                        result |= ToolBarButtons.Copy;
                    }
                    if (ultraToolBarsManager.Tools[DeleteKey].SharedProps.Visible)
                    {
                        result |= ToolBarButtons.Delete;
                    }
                    if (ultraToolBarsManager.Tools[ClearFiltersKey].SharedProps.Visible)
                    {
                        result |= ToolBarButtons.ClearFilters;
                    }
                }
                return result;
            }
            set
            {
                // None hides the toolbar and returns early, leaving each button's Visible flag as
                // it was, so a later ToolBarVisible = true brings back the previous buttons.
                if (value == ToolBarButtons.None)
                {
                    ToolBarVisible = false;
                    return;
                }
                ToolBarVisible = true;
                // Any other value shows the toolbar and sets every button explicitly. Example:
                // New|Delete (5) shows New and Delete and hides Copy and ClearFilters.
                ultraToolBarsManager.Tools[NewKey].SharedProps.Visible = (value & ToolBarButtons.New) == ToolBarButtons.New;
                ultraToolBarsManager.Tools[CopyKey].SharedProps.Visible = (value & ToolBarButtons.Copy) == ToolBarButtons.Copy;
                ultraToolBarsManager.Tools[DeleteKey].SharedProps.Visible = (value & ToolBarButtons.Delete) == ToolBarButtons.Delete;
                ultraToolBarsManager.Tools[ClearFiltersKey].SharedProps.Visible = (value & ToolBarButtons.ClearFilters) == ToolBarButtons.ClearFilters;
            }
        }

        /// <summary>
        /// Unlike ShowButton, the getter ignores whether the toolbar is visible, and the setter
        /// never shows or hides anything. A hidden but enabled button still counts as enabled.
        /// </summary>
        public ToolBarButtons EnableButton
        {
            get
            {
                ToolBarButtons result = ToolBarButtons.None;

                if (ultraToolBarsManager.Tools[NewKey].SharedProps.Enabled)
                {
                    result |= ToolBarButtons.New;
                }

                if (ultraToolBarsManager.Tools[CopyKey].SharedProps.Enabled)
                {
                    result |= ToolBarButtons.Copy;
                }

                if (ultraToolBarsManager.Tools[DeleteKey].SharedProps.Enabled)
                {
                    result |= ToolBarButtons.Delete;
                }

                if (ultraToolBarsManager.Tools[ClearFiltersKey].SharedProps.Enabled)
                {
                    result |= ToolBarButtons.ClearFilters;
                }

                return result;
            }
            set
            {
                ultraToolBarsManager.Tools[NewKey].SharedProps.Enabled = (value & ToolBarButtons.New) == ToolBarButtons.New;
                ultraToolBarsManager.Tools[CopyKey].SharedProps.Enabled = (value & ToolBarButtons.Copy) == ToolBarButtons.Copy;
                ultraToolBarsManager.Tools[DeleteKey].SharedProps.Enabled = (value & ToolBarButtons.Delete) == ToolBarButtons.Delete;
                ultraToolBarsManager.Tools[ClearFiltersKey].SharedProps.Enabled = (value & ToolBarButtons.ClearFilters) == ToolBarButtons.ClearFilters;
            }
        }

        public bool HeaderVisible
        {
            // Only the first band's headers are read or changed; child bands keep their own
            // setting.
            get => grdList.DisplayLayout.Bands[0].ColHeadersVisible;
            set => grdList.DisplayLayout.Bands[0].ColHeadersVisible = value;
        }

        public bool ExtendedLastColumn
        {
            get => grdList.DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn;
            // Turning this off sets AutoFitStyle to None rather than restoring whatever style was
            // set before.
            set => grdList.DisplayLayout.AutoFitStyle = value ? AutoFitStyle.ExtendLastColumn : AutoFitStyle.None;
        }

        /// <summary>
        /// The getter checks only CellClickAction, but the setter also switches AllowUpdate. Row
        /// selection mode makes cells read-only, and turning it off makes them editable again
        /// whatever AllowUpdate was before.
        /// </summary>
        public bool OnlyRowSelection
        {
            get => grdList.DisplayLayout.Override.CellClickAction == CellClickAction.RowSelect;
            set
            {
                grdList.DisplayLayout.Override.CellClickAction = value ? CellClickAction.RowSelect : CellClickAction.Default;
                grdList.DisplayLayout.Override.AllowUpdate = value ? DefaultableBoolean.False : DefaultableBoolean.True;
            }
        }

        public bool RowSelectors
        {
            get => grdList.DisplayLayout.Override.RowSelectors == DefaultableBoolean.True;
            set => grdList.DisplayLayout.Override.RowSelectors = value ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// Controls the grid's own row deletion. This is separate from the toolbar Delete button,
        /// which only raises DeleteRowRequested.
        /// </summary>
        public bool AllowDeleteRowByKey
        {
            get => grdList.DisplayLayout.Override.AllowDelete == DefaultableBoolean.True;
            set => grdList.DisplayLayout.Override.AllowDelete = value ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        public bool RowFilters
        {
            get => grdList.DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow;
            set
            {
                // Turning filters on also sets the filter drop-down images by the key names
                // registered in InitializeComponent and re-applies the translated filter strings.
                // Turning them off only resets the UI type, leaving the images and strings in
                // place.
                if (value)
                {
                    grdList.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                    grdList.DisplayLayout.FilterDropDownButtonImage = imageListSmall.Images["Filterempty.ico"];
                    grdList.DisplayLayout.FilterDropDownButtonImageActive = imageListSmall.Images["Filterfull.ico"];
                    TranslateFilterText();
                }
                else
                {
                    grdList.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
                }
            }
        }

        public Color GridListBackColor
        {
            // Reads and writes the layout-wide appearance object that InitializeComponent assigns,
            // so it colours the area behind the rows.
            get => grdList.DisplayLayout.Appearance.BackColor;
            set => grdList.DisplayLayout.Appearance.BackColor = value;
        }

        /// <summary>
        /// InitializeComponent must run first, because the statements below use grdList and the
        /// toolbar manager it creates. The ClearFilters button starts hidden. Single row selection
        /// leaves the Ctrl+A handler inactive until SelectTypeRow is set to Extended.
        /// </summary>
        public GridListUserControl()
        {
            InitializeComponent();
            ShowButton = ToolBarButtons.New | ToolBarButtons.Copy | ToolBarButtons.Delete;
            grdList.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            // Both selection changes and row activation route to SelectChangeRequested, so one
            // user action can raise it more than once and handlers should tolerate repeats.
            grdList.AfterSelectChange += GrdListAfterSelectChange;
            grdList.AfterRowActivate += GrdListOnAfterRowActivate;
            grdList.CellChange += GrdListOnCellChange;
        }

        /// <summary>
        /// These request events only ask the host to act; the control changes no data itself. Copy,
        /// delete and select requests are raised only when at least one selected object exists.
        /// </summary>
        public event EventHandler NewRowRequested;

        public event EventHandler<ObjectsEventArgs> CopyRowRequested;

        public event EventHandler<ObjectsEventArgs> DeleteRowRequested;

        public event EventHandler<ObjectsEventArgs> SelectChangeRequested;

        public event EventHandler<CellChangedEventArgs> UnboundCellChanged;

        public event EventHandler<CellEventArgs> CellUpdated;

        /// <summary>
        /// _disposed guards only the components container. The binding source is disposed after the
        /// base class has torn down the grid that is bound to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);

            if (disposing)
            {
                _bindingSource.Dispose();
            }
        }

        /// <summary>
        /// Dispatches by tool key. ClearFilters is handled here directly; the other three only
        /// raise events and leave the data to the host.
        /// </summary>
        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            if (key == NewKey)
            {
                InvokeNewRowRequested();
            }
            else if (key == CopyKey)
            {
                InvokeCopyRowRequested();
            }
            else if (key == DeleteKey)
            {
                InvokeDeleteRowRequested();
            }
            else if (key == ClearFiltersKey)
            {
                grdList.Rows.ColumnFilters.ClearAllFilters();
            }
        }

        private void GrdListAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            InvokeAfterSelectChange();
        }

        private void GrdListOnAfterRowActivate(object sender, EventArgs e)
        {
            InvokeAfterSelectChange();
        }

        private void GrdListKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row only in extended selection mode. Rows.All is cast to an
            // UltraGridRow array for AddRange, and Handled keeps the keystroke from the grid's own
            // handling.
            if (grdList.DisplayLayout.Override.SelectTypeRow == SelectType.Extended &&
            e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                grdList.Selected.Rows.AddRange((UltraGridRow[])grdList.Rows.All);
            }
        }

        /// <summary>
        /// Only unbound columns raise UnboundCellChanged, carrying the column key, the row's list
        /// object and the cell value read during the change. Edits to bound columns surface only
        /// through CellUpdated after the update.
        /// </summary>
        private void GrdListOnCellChange(object sender, CellEventArgs e)
        {
            UltraGridCell cell = e.Cell;
            if (!cell.Column.IsBound)
            {
                string key = cell.Column.Key;
                object listValue = cell.Row.ListObject;
                object value = cell.Value;
                OnUnboundCellChanged(new CellChangedEventArgs(key, listValue, value));
            }
        }

        /// <summary>
        /// Protected, so subclasses can raise the event with their own arguments.
        /// </summary>
        protected void OnUnboundCellChanged(CellChangedEventArgs cellChangedEventArgs)
        {
            UnboundCellChanged?.Invoke(this, cellChangedEventArgs);
        }

        private void GrdListAfterCellUpdate(object sender, CellEventArgs e)
        {
            CellUpdated?.Invoke(this, e);
        }

        private void InvokeNewRowRequested()
        {
            NewRowRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reading SelectedObjects may add the active row to the selection, so Copy acts on the
        /// active row when nothing is selected. With neither a selection nor an active row, no
        /// event is raised.
        /// </summary>
        private void InvokeCopyRowRequested()
        {
            ReadOnlyCollection<object> activeObject = SelectedObjects;
            if (activeObject.Count > 0)
            {
                CopyRowRequested?.Invoke(this, new ObjectsEventArgs(activeObject));
            }
        }

        /// <summary>
        /// Same rule as copy: the active row stands in for an empty selection, and nothing is
        /// raised when there are no objects.
        /// </summary>
        private void InvokeDeleteRowRequested()
        {
            ReadOnlyCollection<object> activeObject = SelectedObjects;
            if (activeObject.Count > 0)
            {
                DeleteRowRequested?.Invoke(this, new ObjectsEventArgs(activeObject));
            }
        }

        /// <summary>
        /// Shared by the selection and activation handlers, so both produce identical event
        /// arguments.
        /// </summary>
        private void InvokeAfterSelectChange()
        {
            ReadOnlyCollection<object> activeObject = SelectedObjects;

            if (activeObject.Count > 0)
            {
                SelectChangeRequested?.Invoke(this, new ObjectsEventArgs(activeObject));
            }
        }

        /// <summary>
        /// Writes localized strings into the grid library's static resource customizer. The change
        /// is therefore not scoped to this grid and applies to the filter UI of other UltraGrid
        /// instances in the process. Each call re-applies the same values.
        /// </summary>
        private static void TranslateFilterText()
        {
            ResourceCustomizer customizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            customizer.SetCustomizedString("FilterDialogTitle", GridListUserControlResources.FilterDialogTitle);
            customizer.SetCustomizedString("FilterDialogAllComboItem", GridListUserControlResources.FilterDialogAllComboItem);
            customizer.SetCustomizedString("FilterDialogAnyComboItem", GridListUserControlResources.FilterDialogAnyComboItem);
            customizer.SetCustomizedString("FilterDialogApplyLabelText", GridListUserControlResources.FilterDialogApplyLabelText);
            customizer.SetCustomizedString("FilterDialogCancelButtonText", GridListUserControlResources.FilterDialogCancelButtonText);
            customizer.SetCustomizedString("FilterDialogConditionAddButtonText", GridListUserControlResources.FilterDialogConditionAddButtonText);
            customizer.SetCustomizedString("FilterDialogConditionDeleteButtonText", GridListUserControlResources.FilterDialogConditionDeleteButtonText);
            customizer.SetCustomizedString("FilterDialogDeleteButton_AccessibleDescription", GridListUserControlResources.FilterDialogDeleteButton_AccessibleDescription);
            customizer.SetCustomizedString("FilterDialogOkButtonNoFiltersText", GridListUserControlResources.FilterDialogOkButtonNoFiltersText);
            customizer.SetCustomizedString("FilterDialogOkButtonText", GridListUserControlResources.FilterDialogOkButtonText);
            customizer.SetCustomizedString("RowFilterDropDownAllItem", GridListUserControlResources.RowFilterDropDownAllItem);
            customizer.SetCustomizedString("RowFilterDropDownCustomItem", GridListUserControlResources.RowFilterDropDownCustomItem);
            customizer.SetCustomizedString("RowFilterDropDownBlanksItem", GridListUserControlResources.RowFilterDropDownBlanksItem);
            customizer.SetCustomizedString("RowFilterDropDownNonBlanksItem", GridListUserControlResources.RowFilterDropDownNonBlanksItem);
            customizer.SetCustomizedString("RowFilterDropDownEquals", GridListUserControlResources.RowFilterDropDownEquals);
            customizer.SetCustomizedString("RowFilterDropDownNotEquals", GridListUserControlResources.RowFilterDropDownNotEquals);
            customizer.SetCustomizedString("RowFilterDropDownGreaterThan", GridListUserControlResources.RowFilterDropDownGreaterThan);
            customizer.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", GridListUserControlResources.RowFilterDropDownGreaterThanOrEqualTo);
            customizer.SetCustomizedString("RowFilterDropDownLessThan", GridListUserControlResources.RowFilterDropDownLessThan);
            customizer.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", GridListUserControlResources.RowFilterDropDownLessThanOrEqualTo);
            customizer.SetCustomizedString("RowFilterDropDownMatch", GridListUserControlResources.RowFilterDropDownMatch);
            customizer.SetCustomizedString("RowFilterDropDownLike", GridListUserControlResources.RowFilterDropDownLike);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_Contains", GridListUserControlResources.RowFilterDropDown_Operator_Contains);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", GridListUserControlResources.RowFilterDropDown_Operator_DoesNotContain);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", GridListUserControlResources.RowFilterDropDown_Operator_DoesNotEndWith);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", GridListUserControlResources.RowFilterDropDown_Operator_DoesNotStartWith);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", GridListUserControlResources.RowFilterDropDown_Operator_EndsWith);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", GridListUserControlResources.RowFilterDropDown_Operator_NotEquals);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_Like", GridListUserControlResources.RowFilterDropDown_Operator_Like);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_NotLike", GridListUserControlResources.RowFilterDropDown_Operator_NotLike);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", GridListUserControlResources.RowFilterDropDown_Operator_StartsWith);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_Match", GridListUserControlResources.RowFilterDropDown_Operator_Match);
            customizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", GridListUserControlResources.RowFilterDropDown_Operator_DoesNotMatch);
            customizer.SetCustomizedString("RowFilterPatternCaption", GridListUserControlResources.RowFilterPatternCaption);
            customizer.SetCustomizedString("RowFilterDialogDBNullItem", GridListUserControlResources.RowFilterDialogDBNullItem);
            customizer.SetCustomizedString("RowFilterDialogTitlePrefix", GridListUserControlResources.RowFilterDialogTitlePrefix);
        }

        /// <summary>
        /// Makes headers visible even when no key matches. Columns missing from the dictionary keep
        /// their caption, and dictionary keys without a column are ignored. Only band 0 is touched.
        /// </summary>
        public void SetHeaderCaption(Dictionary<string, string> columnKeysWithCaption)
        {
            if (columnKeysWithCaption == null)
            {
                return;
            }
            HeaderVisible = true;
            foreach (UltraGridColumn ultraGridColumn in grdList.DisplayLayout.Bands[0].Columns)
            {
                if (columnKeysWithCaption.TryGetValue(ultraGridColumn.Key, out string headerCaptionText))
                {
                    ultraGridColumn.Header.Caption = headerCaptionText;
                }
            }
        }

        /// <summary>
        /// Same matching rules as SetHeaderCaption, and it also forces headers visible.
        /// </summary>
        public void SetHeaderTooltip(Dictionary<string, string> columnKeysWithTooltip)
        {
            if (columnKeysWithTooltip == null)
            {
                return;
            }
            HeaderVisible = true;
            foreach (UltraGridColumn ultraGridColumn in grdList.DisplayLayout.Bands[0].Columns)
            {
                if (columnKeysWithTooltip.TryGetValue(ultraGridColumn.Key, out string headerTooltip))
                {
                    ultraGridColumn.Header.ToolTipText = headerTooltip;
                }
            }
        }

        /// <summary>
        /// Hides every column not listed, then orders the listed ones. Example: columns A, B, C
        /// with keys [B, A] hide C, and put B at position 0 and A at position 1.
        /// </summary>
        public void SetColumnsVisible(ReadOnlyCollection<string> columnKeys)
        {
            if (columnKeys == null)
            {
                return;
            }

            foreach (UltraGridColumn ultraGridColumn in grdList.DisplayLayout.Bands[0].Columns)
            {
                ultraGridColumn.Hidden = !columnKeys.Contains(ultraGridColumn.Key);
            }

            SetColumnOrder(columnKeys);
        }

        /// <summary>
        /// Each existing column gets its key's index in the list as its visible position. Unknown
        /// keys are skipped but still occupy an index, so [X, B, A] gives B position 1 and A
        /// position 2. A duplicated key takes its first index from IndexOf.
        /// </summary>
        public void SetColumnOrder(ReadOnlyCollection<string> columnKeys)
        {
            if (columnKeys == null)
            {
                return;
            }

            foreach (string columnKey in columnKeys)
            {
                if (grdList.DisplayLayout.Bands[0].Columns.Exists(columnKey))
                {
                    grdList.DisplayLayout.Bands[0].Columns[columnKey].Header.VisiblePosition = columnKeys.IndexOf(columnKey);
                }
            }
        }

        /// <summary>
        /// Columns not in the dictionary keep their width. Example: {A: 120} sets only A to 120 and
        /// leaves B and C unchanged.
        /// </summary>
        public void SetColumnsWidth(Dictionary<string, int> columnKeysWithWidth)
        {
            if (columnKeysWithWidth == null)
            {
                return;
            }

            foreach (UltraGridColumn ultraGridColumn in grdList.DisplayLayout.Bands[0].Columns)
            {
                if (columnKeysWithWidth.TryGetValue(ultraGridColumn.Key, out int width))
                {
                    ultraGridColumn.Width = width;
                }
            }
        }

        /// <summary>
        /// Sets the sort indicator of each listed column; unlisted columns keep their current
        /// indicator.
        /// </summary>
        public void SetColumnsSortIndicators(Dictionary<string, SortIndicator> columnKeysWithSortIndicator)
        {
            if (columnKeysWithSortIndicator == null)
            {
                return;
            }

            foreach (UltraGridColumn ultraGridColumn in grdList.DisplayLayout.Bands[0].Columns)
            {
                if (columnKeysWithSortIndicator.TryGetValue(ultraGridColumn.Key, out SortIndicator sortIndicator))
                {
                    ultraGridColumn.SortIndicator = sortIndicator;
                }
            }
        }

        /// <summary>
        /// true maps to AllowEdit and false to NoEdit; columns not listed keep their current
        /// activation.
        /// </summary>
        public void SetColumnsCellActivation(Dictionary<string, bool> columnKeysWithIsEditable)
        {
            if (columnKeysWithIsEditable == null)
            {
                return;
            }

            foreach (UltraGridColumn ultraGridColumn in grdList.DisplayLayout.Bands[0].Columns)
            {
                if (columnKeysWithIsEditable.TryGetValue(ultraGridColumn.Key, out bool isEditable))
                {
                    ultraGridColumn.CellActivation = isEditable ? Activation.AllowEdit : Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when band 0 has no column with this key, so the
        /// column must exist before the call. The column gets a masked editor built from maskInput,
        /// and a space as prompt character so empty mask positions show blank.
        /// </summary>
        public void SetColumnAsInteger(string columnKey, string maskInput)
        {
            UltraGridColumn ultraGridColumn = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey);
            if (ultraGridColumn != null)
            {
                ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
                DefaultEditorOwner defaultEditorOwner = new DefaultEditorOwner(new DefaultEditorOwnerSettings(){MaskInput = maskInput});
                ultraGridColumn.Editor = new EditorWithMask(defaultEditorOwner);
                ultraGridColumn.PromptChar = ' ';
            }
        }

        /// <summary>
        /// Throws InvalidOperationException from First when no column has this key. The same holds
        /// for SetColumnMaxValue.
        /// </summary>
        public void SetColumnMinValue(string columnKey, object minimumValue)
        {
            grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey).MinValue = minimumValue;
        }

        public void SetColumnMaxValue(string columnKey, object maximumValue)
        {
            grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().First(col => col.Key == columnKey).MaxValue = maximumValue;
        }

        /// <summary>
        /// Reuses an existing column with that key instead of adding a duplicate. The caption is
        /// always applied, but data type and editor are set only for unbound columns, so naming a
        /// bound column just changes its header. editorComponent must be a Component, because it is
        /// cast to one.
        /// </summary>
        public void AddUnboundColumn(string columnKey, string caption, Type dataType, IProvidesEmbeddableEditor editorComponent)
        {
            UltraGridBand band = grdList.DisplayLayout.Bands[0];
            UltraGridColumn column = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : band.Columns.Add(columnKey);
            column.Header.Caption = caption;
            if (!column.IsBound)
            {
                column.DataType = dataType;
                if (editorComponent != null)
                {
                    column.EditorComponent = (Component)editorComponent;
                }
            }
        }

        /// <summary>
        /// Rows are matched by reference (== on object), not by Equals, and only the top-level rows
        /// collection is searched. Returns null for a missing or bound column or no matching row,
        /// which the caller cannot tell apart from a null cell value.
        /// </summary>
        public object GetUnboundCellValue(string columnKey, object listValue)
        {
            UltraGridBand band = grdList.DisplayLayout.Bands[0];
            UltraGridColumn column = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : null;
            UltraGridRow row = grdList.Rows.FirstOrDefault(r => r.ListObject == listValue);

            if (column == null || column.IsBound || row == null)
            {
                return null;
            }
            return row.Cells[columnKey].Value;
        }

        /// <summary>
        /// Uses the same lookups as GetUnboundCellValue. When any lookup fails the call does
        /// nothing.
        /// </summary>
        public void SetUnboundCellValue(string columnKey, object listValue, object cellValue)
        {
            UltraGridBand band = grdList.DisplayLayout.Bands[0];
            UltraGridColumn column = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : null;
            UltraGridRow row = grdList.Rows.FirstOrDefault(r => r.ListObject == listValue);

            if (column != null && !column.IsBound && row != null)
            {
                row.Cells[columnKey].Value = cellValue;
            }
        }

        /// <summary>
        /// Static, so it works on any cell. Read-only cells get DarkGray text; making a cell
        /// editable again resets the fore colour to the inherited value.
        /// </summary>
        public static void SetCellReadOnly(UltraGridCell cell, bool isReadOnly)
        {
            if (cell == null)
            {
                return;
            }
            if (isReadOnly)
            {
                cell.Activation = Activation.NoEdit;
                cell.Appearance.ForeColor = Color.DarkGray;
            }
            else
            {
                cell.Activation = Activation.AllowEdit;
                cell.Appearance.ResetForeColor();
            }
        }

        /// <summary>
        /// The getter returns the active row's list object, or null. The setter clears the active
        /// row, activates the first row whose list object is the same reference, then clears the
        /// selection. With no match the grid is left with no active row.
        /// </summary>
        public object ActiveObject
        {
            get => grdList.ActiveRow?.ListObject;
            set
            {
                grdList.ActiveRow = null;
                foreach (UltraGridRow ultraGridRow in grdList.Rows.Where(row => row.ListObject == value))
                {
                    ultraGridRow.Activate();
                    break;
                }
                grdList.Selected.Rows.Clear();
            }
        }

        /// <summary>
        /// Reading this has a side effect: when nothing is selected, the active row is added to the
        /// selection. Rows whose ListObject is null are skipped. Example: no selection and active
        /// row R means R becomes selected and the result holds R's object.
        /// </summary>
        public ReadOnlyCollection<object> SelectedObjects
        {
            get
            {
                if (grdList.Selected.Rows.Count == 0 && grdList.ActiveRow != null)
                {
                    grdList.Selected.Rows.Add(grdList.ActiveRow);
                }
                return new ReadOnlyCollection<object>(grdList.Selected.Rows.Cast<UltraGridRow>().Where(row => row.ListObject != null).Select(row => row.ListObject).ToList());
            }
        }

        /// <summary>
        /// Null is ignored and leaves the grid unchanged. Selection uses Equals, but activation
        /// looks for the same reference. When only an equal copy matches, the last selected row is
        /// activated instead. With no match at all, every row ends deselected and none active.
        /// </summary>
        public void SetSelectedObject(object value)
        {
            if (value == null)
            {
                return;
            }
            grdList.ActiveRow = null;
            foreach (UltraGridRow ultraGridRow in grdList.Rows)
            {
                ultraGridRow.Selected = value.Equals(ultraGridRow.ListObject);
            }
            if (grdList.Selected.Rows.Count > 0)
            {
                UltraGridRow activeRow = grdList.Rows.FirstOrDefault(row => row.ListObject == value);
                if (activeRow != null)
                {
                    activeRow.Activate();
                }
                else
                {
                    grdList.Selected.Rows[grdList.Selected.Rows.Count - 1].Activate();
                }
            }
        }

        /// <summary>
        /// Rows whose list object is in the collection, by default equality, are selected and all
        /// others are deselected. The row holding the collection's last object is activated,
        /// falling back to the last selected row. An empty collection clears selection and
        /// activation without calling Last.
        /// </summary>
        public void SetSelectedObjects(ReadOnlyCollection<object> objects)
        {
            if (objects == null)
            {
                return;
            }
            grdList.ActiveRow = null;
            foreach (UltraGridRow ultraGridRow in grdList.Rows)
            {
                ultraGridRow.Selected = objects.Contains(ultraGridRow.ListObject);
            }
            if (grdList.Selected.Rows.Count > 0)
            {
                UltraGridRow activeRow = grdList.Rows.FirstOrDefault(row => row.ListObject == objects.Last());
                if (activeRow != null)
                {
                    activeRow.Activate();
                }
                else
                {
                    grdList.Selected.Rows[grdList.Selected.Rows.Count - 1].Activate();
                }
            }
        }

        public void ReinitializeRows()
        {
            // Raises InitializeRow again for existing rows without rereading data, whereas
            // ReloadData rereads values from the bound list.
            grdList.Rows.Refresh(RefreshRow.FireInitializeRow);
        }

        public void ReloadData()
        {
            grdList.Rows.Refresh(RefreshRow.ReloadData);
        }

        /// <summary>
        /// Fits column widths to the rows currently on screen, so rows scrolled out of view do not
        /// affect the result.
        /// </summary>
        public void SetPerformAutoResizeColumns()
        {
            grdList.DisplayLayout.PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
        }

        /// <summary>
        /// Builds the child controls, image lists and toolbar, then resumes layout. The toolbar
        /// holds instance tools for the four keys, while the manager-level tools with the same keys
        /// carry the images and shared properties that ShowButton and EnableButton change. Image
        /// names set by SetKeyName are the keys that RowFilters and the tool appearances look up.
        /// The grid gets fixed row colours, multi-column header sorting and the AfterCellUpdate and
        /// KeyDown handlers. The ToolClick handler is wired here as well, so the constructor adds
        /// only the selection and cell-change hooks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GridListUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar");
            ButtonTool buttonTool1 = new ButtonTool(NewKey);
            ButtonTool buttonTool2 = new ButtonTool(CopyKey);
            ButtonTool buttonTool3 = new ButtonTool(DeleteKey);
            ButtonTool buttonTool7 = new ButtonTool(ClearFiltersKey);
            ButtonTool buttonTool4 = new ButtonTool(NewKey);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool5 = new ButtonTool(CopyKey);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool6 = new ButtonTool(DeleteKey);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool10 = new ButtonTool(ClearFiltersKey);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            imageListLarge = new ImageList(components);
            imageListSmall = new ImageList(components);
            GridListUserControl_Fill_Panel = new Panel();
            grdList = new UltraGrid();
            _GridListUserControl_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            ultraToolBarsManager = new UltraToolbarsManager(components);
            _GridListUserControl_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _GridListUserControl_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            _GridListUserControl_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            GridListUserControl_Fill_Panel.SuspendLayout();
            ((ISupportInitialize)grdList).BeginInit();
            ((ISupportInitialize)ultraToolBarsManager).BeginInit();
            SuspendLayout();
            // 
            // imageListLarge
            // 
            imageListLarge.ImageStream = (ImageListStreamer)resources.GetObject("imageListLarge.ImageStream");
            imageListLarge.TransparentColor = Color.Transparent;
            imageListLarge.Images.SetKeyName(0, "Copy.ico");
            imageListLarge.Images.SetKeyName(1, "Delete.ico");
            imageListLarge.Images.SetKeyName(2, "New.ico");
            imageListLarge.Images.SetKeyName(3, "table.ico");
            imageListLarge.Images.SetKeyName(4, "Filterempty.ico");
            imageListLarge.Images.SetKeyName(5, "Filterfull.ico");
            // 
            // imageListSmall
            // 
            imageListSmall.ImageStream = (ImageListStreamer)resources.GetObject("imageListSmall.ImageStream");
            imageListSmall.TransparentColor = Color.Transparent;
            imageListSmall.Images.SetKeyName(0, "Copy.ico");
            imageListSmall.Images.SetKeyName(1, "Delete.ico");
            imageListSmall.Images.SetKeyName(2, "New.ico");
            imageListSmall.Images.SetKeyName(3, "table.ico");
            imageListSmall.Images.SetKeyName(4, "Filterempty.ico");
            imageListSmall.Images.SetKeyName(5, "Filterfull.ico");
            // 
            // GridListUserControl_Fill_Panel
            // 
            GridListUserControl_Fill_Panel.Controls.Add(grdList);
            GridListUserControl_Fill_Panel.Cursor = Cursors.Default;
            resources.ApplyResources(GridListUserControl_Fill_Panel, "GridListUserControl_Fill_Panel");
            GridListUserControl_Fill_Panel.Name = "GridListUserControl_Fill_Panel";
            // 
            // grdList
            // 
            appearance1.BorderColor = SystemColors.InactiveCaption;
            grdList.DisplayLayout.Appearance = appearance1;
            grdList.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            grdList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            grdList.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            grdList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            grdList.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            grdList.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            grdList.DisplayLayout.MaxColScrollRegions = 1;
            grdList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            grdList.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            grdList.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            grdList.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            grdList.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            grdList.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            grdList.DisplayLayout.Override.CellAppearance = appearance8;
            grdList.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            grdList.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            grdList.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            grdList.DisplayLayout.Override.HeaderAppearance = appearance10;
            grdList.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            grdList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = Color.FromArgb(240, 249, 255);
            grdList.DisplayLayout.Override.RowAlternateAppearance = appearance11;
            appearance12.BackColor = Color.FromArgb(222, 242, 255);
            appearance12.BorderColor = Color.Silver;
            grdList.DisplayLayout.Override.RowAppearance = appearance12;
            grdList.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance13.BackColor = SystemColors.ControlLight;
            grdList.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            grdList.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            grdList.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            resources.ApplyResources(grdList, "grdList");
            grdList.Name = "grdList";
            grdList.AfterCellUpdate += GrdListAfterCellUpdate;
            grdList.KeyDown += GrdListKeyDown;
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Left
            // 
            _GridListUserControl_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _GridListUserControl_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Left, "_GridListUserControl_Toolbars_Dock_Area_Left");
            _GridListUserControl_Toolbars_Dock_Area_Left.Name = "_GridListUserControl_Toolbars_Dock_Area_Left";
            _GridListUserControl_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolBarsManager;
            // 
            // ultraToolBarsManager
            // 
            ultraToolBarsManager.DesignerFlags = 1;
            ultraToolBarsManager.DockWithinContainer = this;
            ultraToolBarsManager.ImageListLarge = imageListLarge;
            ultraToolBarsManager.ImageListSmall = imageListSmall;
            ultraToolBarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1, buttonTool2, buttonTool3, buttonTool7 });
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolBarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            ultraToolBarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            ultraToolBarsManager.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            ultraToolBarsManager.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            appearance14.Image = "New.ico";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = "New.ico";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance16.Image = "Copy.ico";
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = "Copy.ico";
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance18.Image = "Delete.ico";
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = "Delete.ico";
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            appearance20.Image = "Filterempty.ico";
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = "Filterempty.ico";
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            ultraToolBarsManager.Tools.AddRange(new ToolBase[] { buttonTool4, buttonTool5, buttonTool6, buttonTool10 });
            ultraToolBarsManager.ToolClick += UltraToolbarsManagerToolClick;
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Right
            // 
            _GridListUserControl_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _GridListUserControl_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Right, "_GridListUserControl_Toolbars_Dock_Area_Right");
            _GridListUserControl_Toolbars_Dock_Area_Right.Name = "_GridListUserControl_Toolbars_Dock_Area_Right";
            _GridListUserControl_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolBarsManager;
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Top
            // 
            _GridListUserControl_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _GridListUserControl_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Top, "_GridListUserControl_Toolbars_Dock_Area_Top");
            _GridListUserControl_Toolbars_Dock_Area_Top.Name = "_GridListUserControl_Toolbars_Dock_Area_Top";
            _GridListUserControl_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolBarsManager;
            // 
            // _GridListUserControl_Toolbars_Dock_Area_Bottom
            // 
            _GridListUserControl_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _GridListUserControl_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            _GridListUserControl_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _GridListUserControl_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(_GridListUserControl_Toolbars_Dock_Area_Bottom, "_GridListUserControl_Toolbars_Dock_Area_Bottom");
            _GridListUserControl_Toolbars_Dock_Area_Bottom.Name = "_GridListUserControl_Toolbars_Dock_Area_Bottom";
            _GridListUserControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolBarsManager;
            // 
            // GridListUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(GridListUserControl_Fill_Panel);
            Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Left);
            Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Right);
            Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Bottom);
            Controls.Add(_GridListUserControl_Toolbars_Dock_Area_Top);
            Name = "GridListUserControl";
            GridListUserControl_Fill_Panel.ResumeLayout(false);
            ((ISupportInitialize)grdList).EndInit();
            ((ISupportInitialize)ultraToolBarsManager).EndInit();
            ResumeLayout(false);
        }
    }
}
