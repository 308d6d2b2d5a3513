namespace Gardavik.NuoGui.Views.Library.List
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    using Gardavik.NuoGui.DomainModel.Library.Localization;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.List;
    using Gardavik.NuoGui.Views.Library.ModelViewPresenter;
    using Infragistics.Excel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid.ExcelExport;

    public partial class GridListUserControl : BaseView, IGridListView
    {
        [Flags]
        public enum ToolbarButton
        {
            None = 0,
            New = 1,
            Copy = 2,
            Delete = 4,
            ExportToExcel = 8,
            All = New | Copy | Delete | ExportToExcel
        }

        #region Initialization

        public GridListUserControl()
        {
            InitializeComponent();

            ShowButton      = ToolbarButton.New | ToolbarButton.Copy | ToolbarButton.Delete;
            grdList.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

            grdList.AfterSelectChange += GrdListAfterSelectChange;
            grdList.AfterRowActivate  += GrdListOnAfterRowActivate;
            grdList.CellChange        += GrdListOnCellChange;
            grdList.InitializeLayout  += (sender, e) => InitializeColumnHeader?.Invoke(this, new TemperatureGrid.UltraGridEventArgs(e.Layout.Bands[0]));
            grdList.BeforeCellUpdate  += (sender, e) => BeforeCellUpdate?.Invoke(this, e);
            grdList.AfterCellUpdate   += (sender, e) => AfterCellUpdate?.Invoke(this, e);
            IsBindingSourceHandlingChanges = true;

            Presenter = new GridListPresenter(this);
        }

        #endregion

        #region Events

        public event EventHandler NewRowRequested;

        public event EventHandler<ObjectsEventArgs> CopyRowRequested;

        public event EventHandler<ObjectsEventArgs> DeleteRowRequested;

        public event EventHandler ExportToExcelRequested;

        public event EventHandler<ObjectsEventArgs> AfterSelectChangeRequested;

        /// <summary>
        /// Event called when a cell of an unbound column changes value
        /// </summary>
        public event EventHandler<CellChangedEventArgs> UnboundCellChanged;

        public event EventHandler<TemperatureGrid.UltraGridEventArgs> InitializeColumnHeader;

        public event BeforeCellUpdateEventHandler BeforeCellUpdate;

        public event EventHandler<CellEventArgs> AfterCellUpdate;

        #endregion

        #region Toolbar events handling

        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "New":
                    if (IsBindingSourceHandlingChanges)
                        GridListPresenter.AddRow();
                    else
                        InvokeNewRowRequested();
                    break;
                case "Copy":
                    if (IsBindingSourceHandlingChanges)
                        GridListPresenter.CopyRow();
                    else
                        InvokeCopyRowRequested();
                    break;
                case "Delete":
                    if (IsBindingSourceHandlingChanges)
                        GridListPresenter.DeleteRow();
                    else
                        InvokeDeleteRowRequested();
                    break;
                case "ExportToExcel":
                    InvokeExportToExcelRequested();
                    break;
            }
        }

        #endregion

        #region Grid events handling

        /// <summary>
        /// Called when the selection changes in the list of IListObjects
        /// </summary>
        private void GrdListAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            InvokeAfterSelectChange();
        }

        /// <summary>
        /// Called when a row becomes active. This event is also raised when a new row is added.
        /// </summary>
        private void GrdListOnAfterRowActivate(object sender, EventArgs e)
        {
            InvokeAfterSelectChange();
        }

        /// <summary>
        /// The KeyDown must be captured to handle a Ctrl-A that normally does not work
        /// </summary>
        private void GrdListKeyDown(object sender, KeyEventArgs e)
        {
            if (grdList.DisplayLayout.Override.SelectTypeRow != SelectType.Extended || !e.Control || e.KeyCode != Keys.A)
            {
                return;
            }

            e.Handled = true;
            grdList.Selected.Rows.AddRange((UltraGridRow[])grdList.Rows.All);
        }

        /// <summary>
        /// The event is checked for unbound columns
        /// </summary>
        private void GrdListOnCellChange(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            if (!cell.Column.IsBound)
            {
                var cellKey    = cell.Column.Key;
                var listObject = cell.Row.ListObject;
                var cellValue  = cell.Value;

                OnUnboundCellChanged(new CellChangedEventArgs(cellKey, listObject, cellValue));
            }
        }

        protected void OnUnboundCellChanged(CellChangedEventArgs cellChangedEventArgs)
        {
            var handler = UnboundCellChanged;
            if (handler != null) handler(this, cellChangedEventArgs);
        }

        #endregion

        #region Events to the presenter

        private void InvokeNewRowRequested()
        {
            var temp = NewRowRequested;
            if (temp != null) 
                temp(this, EventArgs.Empty);
        }

        private void InvokeCopyRowRequested()
        {
            var selectedRows = GetSelectedObjects();
            if (selectedRows.Count == 0)
                return;

            var temp = CopyRowRequested;
            if (temp != null) 
                temp(this, new ObjectsEventArgs(selectedRows));
        }

        private void InvokeDeleteRowRequested()
        {
            var selectedRows = GetSelectedObjects();
            if (selectedRows.Count == 0)
                return;

            var temp = DeleteRowRequested;
            if (temp != null) 
                temp(this, new ObjectsEventArgs(selectedRows));
        }

        private void InvokeExportToExcelRequested()
        {
            var temp = ExportToExcelRequested;
            if (temp != null) 
                temp(this, EventArgs.Empty);
        }

        private void InvokeAfterSelectChange()
        {
            var selectedRows = GetSelectedObjects();
            if (selectedRows.Count == 0)
                return;

            var temp = AfterSelectChangeRequested;
            if (temp != null) 
                temp(this, new ObjectsEventArgs(selectedRows));
        }

        #endregion

        #region Toolbar

        private string ExportXlsFilePath()
        {
            var fileDialog = new SaveFileDialog()
            {
                Filter             = GridListUserControlResources.XlsExportFiles,
                Title              = GridListUserControlResources.ExportXlsFile,
                RestoreDirectory   = true
            };

            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return string.Empty;
            }

            return fileDialog.FileName;
        }

        private void TranslateFilterText()
        {
            var customizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;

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

        #endregion

        #region API

        /// <summary>
        /// Sets caption of given columns from the columnKeysWithCaption dictionary.
        /// </summary>
        public void SetHeaderCaption(Dictionary<string, string> columnKeysWithCaption)
        {
            HeaderVisible = true;

            foreach (var col in grdList.DisplayLayout.Bands[0].Columns)
            {
                string caption;
                if (columnKeysWithCaption.TryGetValue(col.Key, out caption))
                {
                    col.Header.Caption = caption;
                }
            }
        }

        /// <summary>
        /// Sets header ToolTip of given columns from the columnKeysWithTooltip dictionary.
        /// </summary>
        public void SetHeaderTooltip(Dictionary<string, string> columnKeysWithTooltip)
        {
            HeaderVisible = true;

            foreach (var col in grdList.DisplayLayout.Bands[0].Columns)
            {
                string tooltip;
                if (columnKeysWithTooltip.TryGetValue(col.Key, out tooltip))
                {
                    col.Header.ToolTipText = tooltip;
                }
            }
        }

        /// <summary>
        /// Sets visibles of columns
        /// </summary>
        public void SetColumnsVisible(List<string> columnKeys)
        {
            foreach (var col in grdList.DisplayLayout.Bands[0].Columns)
            {
                col.Hidden = !columnKeys.Contains(col.Key);
            }
            SetColumnOrder(columnKeys);
        }

        /// <summary>
        /// Sets Order of columns from the columnKeys.
        /// </summary>
        public void SetColumnOrder(List<string> columnKeys)
        {
            foreach (var col in columnKeys)
            {
                if (!grdList.DisplayLayout.Bands[0].Columns.Exists(col))
                {
                    continue;
                }

                grdList.DisplayLayout.Bands[0].Columns[col].Header.VisiblePosition = columnKeys.IndexOf(col);
            }
        }

        /// <summary>
        /// Sets width of given columns from the columnKeysWithWidth dictionary.
        /// </summary>
        public void SetColumnsWidth(Dictionary<string, int> columnKeysWithWidth)
        {
            foreach (var col in grdList.DisplayLayout.Bands[0].Columns)
            {
                int width;
                if(columnKeysWithWidth.TryGetValue(col.Key, out width))
                {
                    col.Width = width;
                }
            }
        }

        /// <summary>
        /// Sets editable of given columns from the columnKeysWithIsEditable dictionary.
        /// </summary>
        public void SetColumnsCellActivation(Dictionary<string, bool> columnKeysWithIsEditable)
        {
            foreach (var col in grdList.DisplayLayout.Bands[0].Columns)
            {
                bool isEditable;
                if (columnKeysWithIsEditable.TryGetValue(col.Key, out isEditable))
                {
                    col.CellActivation = isEditable ? Activation.AllowEdit : Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// Sets UltraGrid Column Style to EditMask and define Mask Input on the column with key
        /// </summary>
        public void SetColumnAsInteger(string columnKey, string maskInput)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().FirstOrDefault(col => col.Key == columnKey);
            if (column != null)
            {
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditMask;

                var editorSettings = new DefaultEditorOwnerSettings()
                {
                    MaskInput = maskInput
                };

                var editorOwner = new DefaultEditorOwner(editorSettings);

                column.Editor   = new EditorWithMask(editorOwner);
                column.PromptChar = ' '; // THIS MAKES SURE NUMERIC COLUMNS CAN BE SET TO EMPTY AGAIN
            }
        }

        /// <summary>
        /// Sets UltraGrid Column Style to default "Double" with format and domain value type specified.
        /// </summary>
        public void SetColumnDomainValueTypeToDouble(string columnKey, string format)
        {
            SetColumnDomainValueTypeToDouble(columnKey, format, Double.MinValue, Double.MaxValue);
        }

        /// <summary>
        /// Sets UltraGrid Column Style to default "Double" with format and domain value type specified.
        /// </summary>
        public void SetColumnDomainValueTypeToDouble(string columnKey, string format, double minimumValue, double maximumValue)
        {
            SetColumnDomainValueTypeToDouble(columnKey, format, minimumValue, maximumValue, minimumValue);
        }

        /// <summary>
        /// Sets UltraGrid Column Style to default "Double" with format and domain value type specified.
        /// </summary>
        public void SetColumnDomainValueTypeToDouble(string columnKey, string format, double minimumValue, double maximumValue, double defaultValue)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().FirstOrDefault(col => col.Key == columnKey);
            if (column != null)
            {
                column.Format = format;

                column.Editor = new EditorWithText() { DataFilter = new DomainValueTypeDataFilter(minimumValue, maximumValue) };
            }
        }

        /// <summary>
        /// Sets the style of the column to a drop down list with a list of enumeration values
        /// </summary>
        public void SetColumnEnumTypeToDropDownList(string columnKey, Type type)
        {
            var column = grdList.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().FirstOrDefault(col => col.Key == columnKey);
            if (column != null)
            {
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                column.ValueList = ConvertTypeToValueList(type);
            }
        }

        /// <summary>
        /// Adds an unbound column with the given key, or reuses the existing column with that key
        /// </summary>
        public void AddUnboundColumn(string columnKey, string caption, Type dataType, IProvidesEmbeddableEditor editorComponent)
        {
            var band   = grdList.DisplayLayout.Bands[0];
            var column = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : band.Columns.Add(columnKey);

            column.Header.Caption = caption;

            if(!column.IsBound)
            {
                column.DataType = dataType;        // SETS THE DATATYPE

                if (editorComponent != null)       // SETS CUSTOM EDITORS ON THE COLUMN, OTHERWISE DEFAULT EDITORS ARE USED
                {
                    column.EditorComponent = (System.ComponentModel.Component)editorComponent;
                }
            }
        }

        /// <summary>
        /// Returns null if the column does not exist or is bound, or if no row holds the listObject
        /// </summary>
        public object GetUnboundCellValue(string columnKey, object listObject)
        {
            var band   = grdList.DisplayLayout.Bands[0];
            var column = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : null;
            var row    = grdList.Rows.FirstOrDefault(r => r.ListObject == listObject);

            return column == null || column.IsBound || row == null ? null : row.Cells[columnKey].Value;
        }

        /// <summary>
        /// Does nothing if the column does not exist or is bound, or if no row holds the listObject
        /// </summary>
        public void SetUnboundCellValue(string columnKey, object listObject, object cellValue)
        {
            var band = grdList.DisplayLayout.Bands[0];
            var column = band.Columns.Exists(columnKey) ? band.Columns[columnKey] : null;
            var row = grdList.Rows.FirstOrDefault(r => r.ListObject == listObject);

            if (column != null && !column.IsBound && row != null)
            {
                row.Cells[columnKey].Value = cellValue;
            }
        }

        public void SetCellReadOnly(UltraGridCell cell, bool isReadOnly)
        {
            if (isReadOnly)
            {
                cell.Activation = Activation.Disabled;
                cell.Appearance.ForeColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                cell.Activation = Activation.AllowEdit;

                cell.Appearance.ResetForeColor();
            }
        }

        /// <summary>
        /// Exports Grid to Excel based DataSource
        /// </summary>
        public string ExportToExcel()
        {
            var filePath = ExportXlsFilePath();
            if (!string.IsNullOrEmpty(filePath))
            {
                var excelExporter = new UltraGridExcelExporter();
                var workbook      = new Workbook();
                var worksheet     = workbook.Worksheets.Add("Buildingparts");

                excelExporter.Export(grdList, worksheet);
                try
                {
                    workbook.Save(filePath);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(string.Format(GridListUserControlResources.FileBlokked, filePath), GridListUserControlResources.XlsFileNotSaved, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, string.Format("ExportToExcel error: Workbook.Save."), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return filePath;
        }

        /// <summary>
        /// Opening Excelsheet
        /// </summary>
        public void OpenExelsheet(string filePath)
        {
            try
            {
                Process.Start(filePath);
            }
            catch (Exception)
            {
                throw new Exception(@"OpenExelsheet error: Process.Start");
            }
        }

        /// <summary>
        /// Convert a type to a Valuelist which is used by the DropDownLists
        /// </summary>
        protected ValueList ConvertTypeToValueList(Type type)
        {
            var valueList = new ValueList();
            var entries = ResourceEnumConverter.GetValues(type);

            foreach (var keyValuePair in entries)
            {
                valueList.ValueListItems.Add(keyValuePair.Key, keyValuePair.Value);
            }
            return valueList;
        }

        /// <summary>
        /// Gets/Sets ActiveRow to the row with the object within the ListObject
        /// </summary>
        public object ActiveObject
        {
            get { return grdList.ActiveRow != null ? grdList.ActiveRow.ListObject : null; }
            set
            {
                grdList.Selected.Rows.Clear();
                grdList.ActiveRow = null;

                foreach (var row in grdList.Rows.Where(row => ReferenceEquals(row.ListObject, value)))
                {
                    row.Activate();
                    break;
                }
            }
        }

        /// <summary>
        /// Gets the ListObjects of the selected rows
        /// </summary>
        public List<object> GetSelectedObjects()
        {
            if (grdList.Selected.Rows.Count == 0 && grdList.ActiveRow != null)
            {
                grdList.Selected.Rows.Add(grdList.ActiveRow);
            }

            return grdList.Selected.Rows
                                        .Cast<UltraGridRow>()
                                        .Where(row => row.ListObject != null)
                                        .Select(row => row.ListObject)
                                        .ToList();
        }

        public void SetSelectedObjects(List<object> objects)
        {
            if (objects == null)
            {
                return;
            }

            grdList.ActiveRow = null;

            foreach (var row in grdList.Rows)
            {
                row.Selected = objects.Contains(row.ListObject);
            }

            //Move active row to the extremely end of selection
            if (grdList.Selected.Rows.Count <= 0)
            {
                return;
            }

            var activeRow = grdList.Rows.FirstOrDefault(row => ReferenceEquals(row.ListObject, objects.Last()));
            
            if (activeRow != null)
            {
                activeRow.Activate();
            }
            else
            {
                grdList.Selected.Rows[grdList.Selected.Rows.Count - 1].Activate();
            }
        }

        #region Implementation of IGridListView

        #region Implementation of IGridListView

        /// <summary>
        /// Reinitialize Rows to force a refresh
        /// </summary>
        public void ReInitializeRows()
        {
            grdList.Rows.Refresh(RefreshRow.ReloadData);
        }

        #endregion

        public BindingSource ViewBindingSource
        {
            get
            {
                return base.ViewBindingSource;
            }
            set
            {
                base.ViewBindingSource = value;
                grdList.DataSource = value;
            }
        }

        #endregion

        public bool ToolbarVisible
        {
            get { return ultraToolbarsManager.Visible; }
            set { ultraToolbarsManager.Visible = value; }
        }

        public ToolbarButton ShowButton
        {
            get
            {
                var result = ToolbarButton.None;
                if (ToolbarVisible)
                {
                    if (ultraToolbarsManager.Tools["New"].SharedProps.Visible)
                    {
                        result = result | ToolbarButton.New;
                    }
                    if (ultraToolbarsManager.Tools["Copy"].SharedProps.Visible)
                    {
                        result = result | ToolbarButton.Copy;
                    }
                    if (ultraToolbarsManager.Tools["Delete"].SharedProps.Visible)
                    {
                        result = result | ToolbarButton.Delete;
                    }
                    if (ultraToolbarsManager.Tools["ExportToExcel"].SharedProps.Visible)
                    {
                        result = result | ToolbarButton.ExportToExcel;
                    }
                }
                return result;
            }
            set
            {
                ToolbarVisible = true;
                ultraToolbarsManager.Tools["New"].SharedProps.Visible     = (value & ToolbarButton.New)           == ToolbarButton.New;
                ultraToolbarsManager.Tools["Copy"].SharedProps.Visible    = (value & ToolbarButton.Copy)          == ToolbarButton.Copy;
                ultraToolbarsManager.Tools["Delete"].SharedProps.Visible  = (value & ToolbarButton.Delete)        == ToolbarButton.Delete;
                ultraToolbarsManager.Tools["ExportToExcel"].SharedProps.Visible = (value & ToolbarButton.ExportToExcel) == ToolbarButton.ExportToExcel;
            }
        }

        private Gardavik.NuoGui.Presenters.Library.List.GridListPresenter GridListPresenter
        {
            get { return (GridListPresenter)Presenter; }
        }

        public ToolbarButton EnableButton
        {
            get
            {
                var result = ToolbarButton.None;
                if (ultraToolbarsManager.Tools["New"].SharedProps.Enabled)
                {
                    result = result | ToolbarButton.New;
                }
                if (ultraToolbarsManager.Tools["Copy"].SharedProps.Enabled)
                {
                    result = result | ToolbarButton.Copy;
                }
                if (ultraToolbarsManager.Tools["Delete"].SharedProps.Enabled)
                {
                    result = result | ToolbarButton.Delete;
                }
                if (ultraToolbarsManager.Tools["ExportToExcel"].SharedProps.Enabled)
                {
                    result = result | ToolbarButton.ExportToExcel;
                }
                return result;
            }
            set
            {
                ultraToolbarsManager.Tools["New"].SharedProps.Enabled          = (value & ToolbarButton.New)           == ToolbarButton.New;
                ultraToolbarsManager.Tools["Copy"].SharedProps.Enabled         = (value & ToolbarButton.Copy)          == ToolbarButton.Copy;
                ultraToolbarsManager.Tools["Delete"].SharedProps.Enabled       = (value & ToolbarButton.Delete)        == ToolbarButton.Delete;
                ultraToolbarsManager.Tools["ExportToExcel"].SharedProps.Enabled= (value & ToolbarButton.ExportToExcel) == ToolbarButton.ExportToExcel;
            }
        }

        public bool HeaderVisible
        {
            get { return grdList.DisplayLayout.Bands[0].ColHeadersVisible; }
            set  { grdList.DisplayLayout.Bands[0].ColHeadersVisible = value; }
        }

        public bool ExtendedLastColumn
        {
            get { return grdList.DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn; }
            set { grdList.DisplayLayout.AutoFitStyle = value ? AutoFitStyle.ExtendLastColumn : AutoFitStyle.None; }
        }

        public bool OnlyRowSelection
        {
            get { return grdList.DisplayLayout.Override.CellClickAction == CellClickAction.RowSelect; }
            set
            {
                grdList.DisplayLayout.Override.CellClickAction = value? CellClickAction.RowSelect : CellClickAction.Default;
                grdList.DisplayLayout.Override.AllowUpdate = value ? DefaultableBoolean.False : DefaultableBoolean.True;
            }
        }

        public bool RowSelectors
        {
            get { return grdList.DisplayLayout.Override.RowSelectors == DefaultableBoolean.True; }
            set { grdList.DisplayLayout.Override.RowSelectors = value ? DefaultableBoolean.True : DefaultableBoolean.False; }
        }

        public bool AllowDeleteRowByKey
        {
            get { return grdList.DisplayLayout.Override.AllowDelete == DefaultableBoolean.True; }
            set { grdList.DisplayLayout.Override.AllowDelete = value ? DefaultableBoolean.True : DefaultableBoolean.False; }
        }

        public bool IsBindingSourceHandlingChanges { get; set; }

        public bool RowFilters
        {
            get { return grdList.DisplayLayout.Override.FilterUIType == FilterUIType.FilterRow; }
            set
            {
                if (value)
                {
                    grdList.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
                    grdList.DisplayLayout.FilterDropDownButtonImage       = imageListSmall.Images["filterempty_16x16-32.png"];
                    grdList.DisplayLayout.FilterDropDownButtonImageActive = imageListSmall.Images["filterfull_16x16-32.png"];

                    TranslateFilterText();
                }
                else
                {
                    grdList.DisplayLayout.Override.FilterUIType = FilterUIType.Default;
                }
            }
        }

        /// <summary>
        /// GetSet of the background colour in the gridlist
        /// </summary>
        public Color GridListBackColor
        {
            get { return grdList.DisplayLayout.Appearance.BackColor; }
            set { grdList.DisplayLayout.Appearance.BackColor = value; }
        }

        #endregion
    }
}
