using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.Elements.Views.Plugin
{
    public abstract class OutputTableControlBase : UserControlBase, IOutputTableView, ITableView, IView, IModuleChildControl
    {
        private OutputTableConfiguratorDialog _outputTableConfiguratorDialog;
        private UltraGridLayout _gridDisplayLayout;
        private bool _isNested;

        private const string EditKey = "Edit";
        private const int MaxBandDepthNesting = 100;
        private const int MaxBandDepthStandard = 1;
        private const int InterBandSpacingNesting = 0;
        private const int InterBandSpacingStandard = 5;

        private IContainer components;
        private UltraPanel pnlOutputTable;
        private HelpProvider helpProvider;

        /// <summary>
        /// Saves the user (grid) settings.
        /// </summary>
        protected abstract void SaveUserSettings();

        /// <summary>
        /// Gets the way (i.e. StartUp or OpenResource) the control is introduced into MEWS or Elements.
        /// </summary>
        public abstract ActivationType ActivationType { get; }

        /// <summary>
        /// Gets the framework item of the control.
        /// </summary>
        public abstract IFrameworkItem FrameworkItem { get; }

        /// <summary>
        /// Sets the payload.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public abstract void SetPayload(IActivationPayload payload);

        /// <summary>
        /// Initializes a new instance of the <see cref="OutputTableControlBase" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The table configurator dialog is always disposed when the table control is disposed.")]
        protected OutputTableControlBase()
        {
            InitializeComponent();
            Text = Properties.Resources.OutputTableControlTitle;

            // In the designer the constructor stops here, so TableGridControl and
            // _gridDisplayLayout stay null; members that use them assume a runtime instance.
            if (OperationInfoBase.IsInDesignMode) { return; }

            // CreateTableGridControl is virtual and runs from the base constructor, so an override
            // runs before the derived class's own constructor body and must not rely on fields
            // that body sets.
            TableGridControl = CreateTableGridControl();
            AddOutputTableGridList();
        }

        /// <summary>
        /// Gets the table grid control.
        /// </summary>
        protected OutputTableGridControl TableGridControl { get; }

        /// <summary>
        /// Creates the table grid control.
        /// </summary>
        /// <value>The table grid control.</value>
        protected virtual OutputTableGridControl CreateTableGridControl() => new OutputTableGridControl(this);

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only save when the layout actually has columns; before any data type or data has
                // been bound there is nothing to save, and saving an empty layout would overwrite
                // the user's stored settings.
                if (_gridDisplayLayout != null && _gridDisplayLayout.Bands.Cast<UltraGridBand>().SelectMany(b => b.Columns.Cast<UltraGridColumn>()).Any())
                {
                    SaveUserSettings();
                }

                // The grid control is created in the constructor rather than by the designer, so
                // it is not in components and must be disposed here explicitly.
                TableGridControl?.Dispose();

                // The dialog exists only once GetConfiguratorDialog has been called, so it may
                // still be null here.
                _outputTableConfiguratorDialog?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the output table grid list.
        /// </summary>
        private void AddOutputTableGridList()
        {
            SuspendLayout();
            pnlOutputTable.ClientArea.Controls.Add(TableGridControl);
            TableGridControl.Dock = DockStyle.Fill;

            _gridDisplayLayout = TableGridControl.GridDisplayLayout;
            // Start flat with one band level; SetNesting raises the depth when the data is
            // master-child.
            _gridDisplayLayout.MaxBandDepth = MaxBandDepthStandard;
            ResumeLayout(false);
        }

        /// <summary>
        /// Gets the grid layout.
        /// </summary>
        /// <returns>The grid layout.</returns>
        public byte[] GetGridLayout()
        {
            // The same property category value is used here and in SetGridLayout, so a saved
            // layout restores exactly the properties it captured.
            return TableGridControl.GetDisplayLayout((PropertyCategories)4);
        }

        /// <summary>
        /// Sets the grid layout.
        /// </summary>
        /// <param name="gridLayout">The layout of the grid.</param>
        public void SetGridLayout(byte[] gridLayout)
        {
            // The byte array is expected to come from GetGridLayout, stored with the same category
            // value.
            TableGridControl.SetDisplayLayout(gridLayout, (PropertyCategories)4);
        }

        /// <summary>
        /// Requests the grid format for all bands and columns.
        /// </summary>
        private void RequestGridFormat()
        {
            foreach (var band in _gridDisplayLayout.Bands)
            {
                RequestBandFormat(band);

                foreach (var column in band.Columns)
                {
                    RequestColumnFormat(band, column);
                }
            }
        }

        /// <summary>
        /// Requests the band format.
        /// </summary>
        /// <param name="band">The band.</param>
        private void RequestBandFormat(UltraGridBand band)
        {
            // Only child bands have a parent column; the root band has no property to format, so
            // no band event is raised for it.
            if (band.ParentColumn != null)
            {
                PropertyDescriptor desc = band.ParentColumn.PropertyDescriptor;
                OnGridBandFormatRequested(new GridColumnFormatEventArgs(band.Key, desc));
            }
        }

        /// <summary>
        /// Occurs when a grid band format is requested.
        /// </summary>
        public event EventHandler<GridColumnFormatEventArgs> GridBandFormatRequested;

        /// <summary>
        /// Occurs when a grid band format is requested.
        /// </summary>
        /// <param name="eventArgs">The <see cref="GridColumnFormatEventArgs"/> that contains the event data.</param>
        protected virtual void OnGridBandFormatRequested(GridColumnFormatEventArgs eventArgs)
        {
            GridBandFormatRequested?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Requests the column format.
        /// </summary>
        /// <param name="band">The band.</param>
        /// <param name="column">The column.</param>
        private void RequestColumnFormat(UltraGridBand band, UltraGridColumn column)
        {
            OnGridColumnFormatRequested(new GridColumnFormatEventArgs(band.Key, column.Key, column.PropertyDescriptor));
        }

        /// <summary>
        /// Requests the 3D visualization of a value column.
        /// </summary>
        /// <param name="column">The column to be visualized.</param>
        internal void RequestColumn3DVisualization(UltraGridColumn column)
        {
            OnGridColumn3DVisualizationRequested(new GridColumnFormatEventArgs(column.Band.Key, column.Key, column.PropertyDescriptor));
        }

        /// <summary>
        /// Occurs when a grid column format is requested.
        /// </summary>
        public event EventHandler<GridColumnFormatEventArgs> GridColumnFormatRequested;

        /// <summary>
        /// Occurs when a grid column format is requested.
        /// </summary>
        /// <param name="eventArgs">The <see cref="GridColumnFormatEventArgs"/> that contains the event data.</param>
        protected virtual void OnGridColumnFormatRequested(GridColumnFormatEventArgs eventArgs)
        {
            GridColumnFormatRequested?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Sets the type of the data.
        /// </summary>
        /// <param name="dataType">The table data type.</param>
        public void SetDataType(Type dataType)
        {
            TableGridControl.SetDataSource(dataType);
            // Formatting must follow binding, because the bands and columns are created from the
            // data source and the format requests walk the existing layout.
            ConfigureGridLayout();
        }

        /// <summary>
        /// Configures the grid layout after setting the type or data of the control.
        /// </summary>
        private void ConfigureGridLayout()
        {
            // Raise the format requests first so captions, formats and visibility are in place
            // before the column widths are auto-sized.
            RequestGridFormat();
            // The 3D visualization button starts disabled after every rebind; it is enabled again
            // only through the view's enable methods.
            TableGridControl.Enable3DVisualizationButton(false);
            // Widths fit the visible rows only, not every row, so large results bind quickly.
            _gridDisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            if (_isNested)
            {
                // Nested results start fully expanded so child rows show without clicks; this
                // depends on SetNesting having been called before the data is set.
                TableGridControl.ExpandAllBands();
            }
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetData(IEnumerable data)
        {
            // Results may arrive on a worker thread, so binding is marshalled to the control's UI
            // thread.
            this.InvokeSafely(x => SetDataImplementation(data));
        }

        /// <summary>
        /// Handles the set data.
        /// </summary>
        /// <param name="data">The data.</param>
        private void SetDataImplementation(IEnumerable data)
        {
            TableGridControl.SetDataSource(data);
            ConfigureGridLayout();
        }

        /// <summary>
        /// Sets the help namespace.
        /// </summary>
        /// <param name="helpNamespace">The help namespace.</param>
        public void SetHelpNamespace(string helpNamespace)
        {
            // An empty namespace is stored as null.
            helpProvider.HelpNamespace = !string.IsNullOrEmpty(helpNamespace) ? helpNamespace : null;
        }

        /// <summary>
        /// Sets the help keyword.
        /// </summary>
        /// <param name="keyword">The keyword.</param>
        public void SetHelpKeyword(string keyword)
        {
            helpProvider.SetHelpKeyword(this, keyword);
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetShowHelp(this, true);
        }

        /// <summary>
        /// Sets the sorted column.
        /// </summary>
        /// <param name="sortColumnKey">The sort column key.</param>
        /// <param name="sortDescending">The descending flag.</param>
        public void SetSortColumn(string sortColumnKey, bool sortDescending)
        {
            var bandList = _gridDisplayLayout.Bands;
            // One comparer instance is shared by every string column the loop sorts.
            var alphaNumericStringGridCellComparer = new AlphaNumericStringGridCellComparer();
            foreach (var band in bandList)
            {
                var columnList = band.Columns;
                // The key is looked up in every band, so a column with the same key in several
                // bands is sorted in all of them; when no band has the key, nothing happens.
                if (columnList.Exists(sortColumnKey))
                {
                    UltraGridColumn column = columnList[sortColumnKey];
                    column.SortIndicator = sortDescending ? SortIndicator.Descending : SortIndicator.Ascending;
                    if (column.DataType == typeof(string))
                    {
                        // Only string columns get the alphanumeric comparer; other types keep the
                        // grid's default comparison.
                        column.SortComparer = alphaNumericStringGridCellComparer;
                    }
                }
            }
        }

        /// <summary>
        /// Sets whether the grid displays nested (master-child) data.
        /// </summary>
        /// <param name="isNested">Whether the grid displays nested data.</param>
        public void SetNesting(bool isNested)
        {
            _isNested = isNested;
            // A depth of 1 shows only the root band; 100 lets nested data open to any realistic
            // depth.
            _gridDisplayLayout.MaxBandDepth = isNested ? MaxBandDepthNesting : MaxBandDepthStandard;
            // Nested bands are packed with no gap so children sit directly under their parent
            // rows.
            _gridDisplayLayout.InterBandSpacing = isNested ? InterBandSpacingNesting : InterBandSpacingStandard;
            // Column moving is blocked in nested mode, where moving a column could misalign the
            // stacked bands.
            _gridDisplayLayout.Override.AllowColMoving = isNested ? AllowColMoving.NotAllowed : AllowColMoving.Default;
        }

        /// <summary>
        /// Sets the band nesting.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="isNested">Whether the band is nested.</param>
        public void SetBandNesting(string bandKey, bool isNested)
        {
            if (TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                band.HeaderVisible = !isNested;
                // Column headers of a nested band are shown only when it has more than one column;
                // a lone column needs no header.
                band.ColHeadersVisible = !isNested || band.Columns.Count > 1;
            }
        }

        /// <summary>
        /// Sets the band visibility.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        public void SetBandVisibility(string bandKey, bool visible)
        {
            if (TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                band.Hidden = !visible;
            }
        }

        /// <summary>
        /// Sets the band caption.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="caption">The caption.</param>
        public void SetBandCaption(string bandKey, string caption)
        {
            if (TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                band.Header.Caption = caption;
            }
        }

        /// <summary>
        /// Sets the column visibility.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="columnKey">The column key.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        public void SetColumnVisibility(string bandKey, string columnKey, bool visible)
        {
            if (TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                ColumnsCollection columnsCollection = band.Columns;
                if (columnsCollection.Exists(columnKey))
                {
                    columnsCollection[columnKey].Hidden = !visible;
                }
            }
        }

        /// <summary>
        /// Sets the column caption.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="columnKey">The column key.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="tooltip">The tool tip text.</param>
        /// <param name="category">The category.</param>
        /// <param name="unitOfMeasurement">The unit of measurement.</param>
        public void SetColumnCaption(string bandKey, string columnKey, string caption, string tooltip, string category, string unitOfMeasurement)
        {
            // Caption is checked first because the category and unit are appended to it and its
            // lines are counted below.
            if (caption == null)
            {
                throw new ArgumentNullException(nameof(caption));
            }

            // Unknown band or column keys are ignored without error, as in the other setters.
            if (!TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                return;
            }

            ColumnsCollection columnsCollection = band.Columns;
            if (!columnsCollection.Exists(columnKey))
            {
                return;
            }

            if (!string.IsNullOrEmpty(category))
            {
                // With category "X" the caption becomes caption, a space, then "X", per the
                // resource format.
                caption = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ConcatWithSpace, caption, category);
            }

            if (!string.IsNullOrEmpty(unitOfMeasurement))
            {
                // The unit goes on its own line, so "Force" with unit "kN" gives a two-line
                // header.
                caption = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ConcatWithNewline, caption, unitOfMeasurement);
            }

            // Counting lines after the unit is added lets the header height follow the tallest
            // caption, for example 2 for a caption plus unit.
            int lineCount = caption.Split('\n').Length;
            // Header lines only grow and never shrink, so one multi-line column sets the height
            // for its whole band.
            if (lineCount > band.ColHeaderLines)
            {
                band.ColHeaderLines = lineCount;
            }

            columnsCollection[columnKey].Header.Caption = caption;

            // An empty tooltip leaves any earlier tooltip in place rather than clearing it.
            if (!string.IsNullOrEmpty(tooltip))
            {
                columnsCollection[columnKey].Header.ToolTipText = tooltip;
            }
        }

        /// <summary>
        /// Sets the column value format.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="columnKey">The column key.</param>
        /// <param name="format">The format.</param>
        /// <param name="nullDisplayText">The text displayed when value is null.</param>
        public void SetColumnValueFormat(string bandKey, string columnKey, string format, string nullDisplayText)
        {
            if (TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                ColumnsCollection columnsCollection = band.Columns;
                if (columnsCollection.Exists(columnKey))
                {
                    UltraGridColumn gridColumn = columnsCollection[columnKey];
                    gridColumn.Format = format;
                    gridColumn.NullText = nullDisplayText;
                }
            }
        }

        /// <summary>
        /// Sets the column alignment.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="columnKey">The column key.</param>
        /// <param name="horizontalAlign">The horizontal align.</param>
        public void SetColumnAlignment(string bandKey, string columnKey, HorizontalAlign horizontalAlign)
        {
            if (TableGridControl.TryGetBand(bandKey, out UltraGridBand band))
            {
                ColumnsCollection columnsCollection = band.Columns;
                if (columnsCollection.Exists(columnKey))
                {
                    columnsCollection[columnKey].CellAppearance.TextHAlign = ToHAlign(horizontalAlign);
                }
            }
        }

        private static HAlign ToHAlign(HorizontalAlign horizontalAlign)
        {
            switch (horizontalAlign)
            {
                case HorizontalAlign.Left:
                    return HAlign.Left;
                case HorizontalAlign.Center:
                    return HAlign.Center;
                case HorizontalAlign.Right:
                    return HAlign.Right;
                default:
                    // Any value outside Left, Center and Right is rejected rather than mapped
                    // silently.
                    throw new ArgumentOutOfRangeException(nameof(horizontalAlign));
            }
        }

        /// <summary>
        /// Gets the configurator dialog.
        /// </summary>
        /// <returns>The configurator dialog.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "The configurator dialog is disposed through Dispose.")]
        public IOutputTableConfiguratorView GetConfiguratorDialog()
        {
            // Each call replaces the dialog with a fresh one, so a dialog used before is disposed
            // first and only the latest one is owned.
            _outputTableConfiguratorDialog?.Dispose();

            IFormSizeContext formSizeContext = ServiceLocator.Container.Resolve<IFormSizeContext>();
            // The form is registered with the size context, which manages its size, before it is
            // returned.
            _outputTableConfiguratorDialog = formSizeContext.AddForm(new OutputTableConfiguratorDialog());

            return _outputTableConfiguratorDialog;
        }

        /// <summary>
        /// Shows the configurator dialog of the table.
        /// </summary>
        /// <returns>True when OK button is pressed, false otherwise.</returns>
        public bool ShowConfiguratorDialog()
        {
            // GetConfiguratorDialog must be called first; until then the field is null.
            return _outputTableConfiguratorDialog.ShowDialog(this) == DialogResult.OK;
        }

        /// <summary>
        /// Enables the Edit (custom) button of the table's button bar.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> the button becomes enabled.</param>
        public void EnableEdit(bool enabled)
        {
            if (enabled)
            {
                TableGridControl.EnableButtonRange(new[] { EditKey });
            }
            else
            {
                TableGridControl.DisableButtonRange(new[] { EditKey });
            }
        }

        /// <summary>
        /// Sets the enabled state of the Delete standard button.
        /// </summary>
        /// <param name="enabled">enabled if true; disabled if false.</param>
        public void EnableDelete(bool enabled)
        {
            if (enabled)
            {
                // The standard buttons are bit flags; setting or clearing one bit leaves the other
                // buttons' states alone.
                TableGridControl.StandardButtonEnabled |= StandardButton.Delete;
            }
            else
            {
                TableGridControl.StandardButtonEnabled &= ~StandardButton.Delete;
            }
        }

        /// <summary>
        /// Sets the enabled state of the Clone standard button.
        /// </summary>
        /// <param name="enabled">enabled if true; disabled if false.</param>
        public void EnableClone(bool enabled)
        {
            if (enabled)
            {
                TableGridControl.StandardButtonEnabled |= StandardButton.Copy;
            }
            else
            {
                TableGridControl.StandardButtonEnabled &= ~StandardButton.Copy;
            }
        }

        /// <summary>
        /// Enables the 3D visualization of a specific column in the table.
        /// </summary>
        /// <param name="bandKey">The band key.</param>
        /// <param name="columnKey">The column key.</param>
        /// <param name="enabled">Enables the 3D visualization when true.</param>
        public void EnableColumn3DVisualization(string bandKey, string columnKey, bool enabled)
        {
            TableGridControl.EnableColumn3DVisualization(bandKey, columnKey, enabled);
        }

        /// <summary>
        /// Occurs when a grid column 3D visualization is requested.
        /// </summary>
        public event EventHandler<GridColumnFormatEventArgs> GridColumn3DVisualizationRequested;

        /// <summary>
        /// Occurs when [grid column 3d visualization requested].
        /// </summary>
        /// <param name="eventArgs">The <see cref="GridColumnFormatEventArgs"/> instance containing the event data.</param>
        protected virtual void OnGridColumn3DVisualizationRequested(GridColumnFormatEventArgs eventArgs)
        {
            GridColumn3DVisualizationRequested?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Gets the output grid view.
        /// </summary>
        public IOutputTableGridView OutputTableGridView => TableGridControl;

        /// <summary>
        /// Enables the 3D visualization of the table.
        /// </summary>
        /// <param name="enabled">True to enable the 3D visualization, false to disable.</param>
        public void Enable3DVisualization(bool enabled)
        {
            TableGridControl.Enable3DVisualization(enabled);
        }

        /// <summary>
        /// Indicates whether the output view is related to a specific stage / run.
        /// True for the standard output table views; false for collision matrix and Itv overlap output views.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is output related; otherwise, <c>false</c>.
        /// </value>
        public bool IsOutputRelated => true;

        /// <summary>
        /// Adds the table to a given Excel workbook.
        /// </summary>
        /// <param name="workbook">Excel workbook to add the table to [not <c>null</c>].</param>
        /// <returns>True if added succesfully, otherwise false.</returns>
        public bool AddToExcel(Workbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            // The worksheet is named from the framework item's caption.
            TableGridControl.AddToExcel(workbook, FrameworkItem.Caption);
            // Always true here; failures show up as exceptions instead.
            return true;
        }

        /// <summary>
        /// Try to get a file path to export this table as CSV.
        /// </summary>
        /// <param name="suggestedFileName">A suggested file name to show in the file dialog.</param>
        /// <param name="filePath">The file path to export the CSV file to, or null (out).</param>
        /// <returns>True if the export dialog was completed, false otherwise.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "File dialog is always disposed.")]
        public bool TryGetCsvExportFilePath(string suggestedFileName, out string filePath)
        {
            string filter = string.Format(CultureInfo.CurrentCulture, Properties.Resources.CsvFiles, "*.csv");

            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.SaveFileDialogFilterFormat, filter, "*.csv");
                dialog.Title = Properties.Resources.SaveCsvFile;
                dialog.RestoreDirectory = true;
                // Only the file name part is kept, so any folder in the suggestion is dropped and
                // RestoreDirectory decides where the dialog opens.
                dialog.FileName = Path.GetFileName(suggestedFileName);

                // A cancelled dialog yields a null path and a false result.
                filePath = dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
                return filePath != null;
            }
        }

        /// <summary>
        /// Initializes the designer components.
        /// </summary>
        private void InitializeComponent()
        {
            pnlOutputTable = new UltraPanel();
            helpProvider = new HelpProvider();
            pnlOutputTable.SuspendLayout();
            SuspendLayout();
            // 
            // pnlOutputTable
            // 
            pnlOutputTable.Dock = DockStyle.Fill;
            pnlOutputTable.Location = new Point(0, 0);
            pnlOutputTable.Name = "pnlOutputTable";
            pnlOutputTable.Size = new Size(708, 541);
            pnlOutputTable.TabIndex = 0;
            // 
            // OutputTableControlBase
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlOutputTable);
            Name = "OutputTableControlBase";
            Size = new Size(708, 541);
            pnlOutputTable.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
