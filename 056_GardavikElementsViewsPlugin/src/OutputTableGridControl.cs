/*
 * Hosts a read-only Infragistics grid for an output table and adds an optional per-column 3D
 * visualization feature on top of the list control base. Columns are flagged through their Tag. A
 * feature switch shows or hides a context menu button and a toolbar toggle. Double-clicks, the
 * context menu button, and header clicks while the toggle is checked all pass the column to the
 * owning OutputTableControlBase. Applying a saved display layout first snapshots selected column
 * properties and writes them back afterwards, so captions, tooltips, formats and header colors set
 * in code survive the layout load. The toolbar tools exist only after OnLoad has created them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.List;

using Finalizer = Gardavik.Elements.Common.Finalizer;
using IView = Gardavik.Elements.Presenters.IView;

namespace Gardavik.Elements.Views.Plugin
{
    public class OutputTableGridControl : GridListTControl<Object>, IOutputTableGridView
    {
        /// <summary>
        /// Owner that receives every 3D visualization request raised from this grid.
        /// </summary>
        private readonly OutputTableControlBase _outputTableControl;
        /// <summary>
        /// Column under the pointer at the last right mouse press, read when the context menu's 3D
        /// button is clicked; null when that press was not over a column.
        /// </summary>
        private UltraGridColumn _clickedColumn;
        /// <summary>
        /// Header back color of the first flagged column seen before any recoloring; captured once
        /// and reused for every flagged column when the toggle is switched off.
        /// </summary>
        private Color? _defaultHeaderBackColor;
        /// <summary>
        /// Feature switch set by Enable3DVisualization; it gates the visibility of both 3D tools
        /// and whether the toggle can be checked.
        /// </summary>
        private bool _3dVisualizationEnabled;

        private const string Visualization3DKey = "3DVisualization";
        private const string EnableVisualization3DKey = "Enable3DVisualization";

        private IContainer components;

        /// <summary>
        /// Snapshot keyed by (band key, column key), filled by StoreSelectedDisplayLayoutProperties
        /// and written back by RestoreSelectedDisplayLayoutProperties; ColHeaderLines belongs to
        /// the band but is copied into each column's entry.
        /// </summary>
        private readonly Dictionary<(string bandKey, string columnKey), (bool hidden, string format, string caption, string tooltip, Color backColor, int colHeaderLines, HAlign textHAlign)>
            _columnDisplayProperties = new Dictionary<(string bandKey, string columnKey), (bool hidden, string format, string caption, string tooltip, Color backColor, int colHeaderLines, HAlign textHAlign)>();

        public OutputTableGridControl(OutputTableControlBase outputTableControl)
        {
            _outputTableControl = outputTableControl;

            // Designer setup runs first, so the settings below override its values, for example
            // raising the scroll region limits from 1 to 2 so the grid can be split.
            InitializeComponent();

            GridDisplayLayout.MaxColScrollRegions = 2;
            GridDisplayLayout.MaxRowScrollRegions = 2;
            GridDisplayLayout.Override.HeaderAppearance.TextVAlign = VAlign.Top;

            RowFilters = true;
            ExtendedLastColumn = false;
            MultipleRowSelection = false;
            ContextMenuVisible = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The tools are created here rather than in the constructor, which is why
            // Enable3DVisualization checks that they exist before touching them.
            ExtendContextMenu();
            ExtendMainMenu();

            // Attached on load and detached again in Dispose.
            grdList.DoubleClickCell += GrdListOnDoubleClickCell;
            grdList.MouseDown += GrdListOnMouseDown;
            grdList.MouseUp += GrdListOnMouseUp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();

                if (grdList != null)
                {
                    grdList.DoubleClickCell -= GrdListOnDoubleClickCell;
                    grdList.MouseDown -= GrdListOnMouseDown;
                    grdList.MouseUp -= GrdListOnMouseUp;
                }
            }

            base.Dispose(disposing);
        }

        [Browsable(false)]
        public UltraGridLayout GridDisplayLayout => grdList.DisplayLayout;

        public byte[] GetDisplayLayout(PropertyCategories propertyCategories)
        {
            return grdList.GetDisplayLayout(propertyCategories);
        }

        public bool SetDisplayLayout(byte[] displayLayoutBinary, PropertyCategories propertyCategories)
        {
            // Workaround because the setting of the display layout resets some some custom header and tooltip properties
            using (new Finalizer(RestoreSelectedDisplayLayoutProperties))
            {
                // The snapshot must be taken before the new layout is applied, because it reads
                // the current column values that the restore callback held by the Finalizer writes
                // back afterwards.
                StoreSelectedDisplayLayoutProperties();
                return grdList.SetDisplayLayout(displayLayoutBinary, propertyCategories);
            }
        }

        private void StoreSelectedDisplayLayoutProperties()
        {
            // Earlier snapshots are discarded, so only columns present now can be restored.
            _columnDisplayProperties.Clear();

            // Covers every column of every band, hidden ones included.
            var columns = GridDisplayLayout.Bands.Cast<UltraGridBand>().SelectMany(b => b.Columns.Cast<UltraGridColumn>());
            foreach (UltraGridColumn column in columns)
            {
                _columnDisplayProperties[(column.Band.Key, column.Key)] = (column.Hidden, column.Format, column.Header.Caption, column.Header.ToolTipText, column.Header.Appearance.BackColor, column.Band.ColHeaderLines, column.CellAppearance.TextHAlign);
            }
        }
        private void RestoreSelectedDisplayLayoutProperties()
        {
            var bands = GridDisplayLayout.Bands;
            foreach (var kvp in _columnDisplayProperties)
            {
                var (bandKey, columnKey) = kvp.Key;
                // Entries whose band or column no longer exists after the layout load are skipped
                // without error.
                if (bands.Exists(bandKey))
                {
                    var columns = bands[bandKey].Columns;
                    if (columns.Exists(columnKey))
                    {
                        var column = columns[columnKey];

                        var (hidden, format, caption, tooltip, backColor, colHeaderLines, textHAlign) = kvp.Value;

                        column.Hidden = hidden;
                        column.Format = format;
                        column.Header.Caption = caption;
                        column.Header.ToolTipText = tooltip;
                        column.Header.Appearance.BackColor = backColor;
                        // Set once for each stored column of the band; all those entries carry the
                        // same snapshot value, so their order does not matter.
                        column.Band.ColHeaderLines = colHeaderLines;
                        column.CellAppearance.TextHAlign = textHAlign;
                    }
                }
            }
        }

        private void GrdListOnDoubleClickCell(object sender, DoubleClickCellEventArgs doubleClickCellEventArgs)
        {
            // Forwards the column of any double-clicked cell without checking its 3D flag.
            _outputTableControl.RequestColumn3DVisualization(doubleClickCellEventArgs.Cell.Column);
        }

        private void GrdListOnMouseDown(object sender, MouseEventArgs mouseEventArgs)
        {
            if (mouseEventArgs.Button == MouseButtons.Right)
            {
                // Hit-tests the press point to find the column under the pointer before the
                // context menu opens. The 3D button is shown only when the feature is on and that
                // column is flagged; for example, a right-click on empty grid area gives a null
                // column and hides the button.
                var point = new Point(mouseEventArgs.X, mouseEventArgs.Y);
                var element = GridDisplayLayout.UIElement.ElementFromPoint(point);
                _clickedColumn = element?.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
                ultraToolbarsManager.Tools[Visualization3DKey].SharedProps.Visible = _3dVisualizationEnabled && _clickedColumn != null && GetColumn3DVisualizationEnabled(_clickedColumn);
            }
        }

        private void GrdListOnMouseUp(object sender, MouseEventArgs mouseEventArgs)
        {
            // Header-pick mode: with the toggle checked, a left click released on a flagged
            // column's header unchecks the toggle, so each pick is one-shot, and requests that
            // column. Clicks on cells or on unflagged headers leave the toggle checked.
            if (mouseEventArgs.Button == MouseButtons.Left && Enable3DVisualizationChecked)
            {
                var point = new Point(mouseEventArgs.X, mouseEventArgs.Y);
                var element = GridDisplayLayout.UIElement.ElementFromPoint(point);
                if (element?.GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader)) is Infragistics.Win.UltraWinGrid.ColumnHeader columnHeader)
                {
                    var column = columnHeader.Column;
                    if (GetColumn3DVisualizationEnabled(column))
                    {
                        Enable3DVisualizationChecked = false;
                        _outputTableControl.RequestColumn3DVisualization(column);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the band or column key is unknown.
        /// </summary>
        public void EnableColumn3DVisualization(string bandKey, string columnKey, bool enabled)
        {
            var bands = GridDisplayLayout.Bands;
            if (bands.Exists(bandKey))
            {
                var columns = bands[bandKey].Columns;
                if (columns.Exists(columnKey))
                {
                    SetColumn3DVisualizationEnabled(columns[columnKey], enabled);
                }
            }
        }

        /// <summary>
        /// The flag is stored in the column Tag as a boxed bool; a null Tag reads as not enabled.
        /// </summary>
        private static bool GetColumn3DVisualizationEnabled(UltraGridColumn column)
        {
            return column.Tag != null && (bool)column.Tag;
        }

        private static void SetColumn3DVisualizationEnabled(UltraGridColumn column, bool enabled)
        {
            // Replaces whatever else the Tag held.
            column.Tag = enabled;
        }

        private void ExtendContextMenu()
        {
            AddButtonToContextMenu("ExportToExcel");

            CreateButtonToContextMenu(Visualization3DKey, Resources.Open3DVisualization, Resources.Select_Rooms.ToBitmap(), Open3DVisualizationButtonOnToolClick);
            // Initial visibility follows the feature switch as it stands at load; later changes go
            // through Enable3DVisualization.
            if (_3dVisualizationEnabled)
            {
                ShowButtonRange(new[] { Visualization3DKey });
            }
            else
            {
                HideButtonRange(new[] { Visualization3DKey });
            }
        }

        private void Open3DVisualizationButtonOnToolClick()
        {
            // Uses the column recorded by the last right mouse press.
            _outputTableControl.RequestColumn3DVisualization(_clickedColumn);
        }

        private void ExtendMainMenu()
        {
            // Enable3DVisualizationChecked casts this tool to StateButtonTool, so it has to be
            // created as one.
            CreateButtonToStandardToolbar(EnableVisualization3DKey, Resources.Enable3DVisualization, Resources.Select_Rooms.ToBitmap(), OnEnable3DVisualizationRequested, -1, true);
            if (_3dVisualizationEnabled)
            {
                ShowButtonRange(new[] { EnableVisualization3DKey });
            }
            else
            {
                HideButtonRange(new[] { EnableVisualization3DKey });
            }
        }

        /// <summary>
        /// Reads and writes the toggle's checked state; only valid after ExtendMainMenu has created
        /// the tool.
        /// </summary>
        private bool Enable3DVisualizationChecked
        {
            get { return ((StateButtonTool)ultraToolbarsManager.Tools[EnableVisualization3DKey]).Checked; }
            set { ((StateButtonTool)ultraToolbarsManager.Tools[EnableVisualization3DKey]).Checked = value; }
        }

        private void OnEnable3DVisualizationRequested()
        {
            // While the toggle is checked, header clicks use SortSingle instead of the default
            // action. Every column is then redrawn: flagged headers turn light blue when checked
            // and go back to the stored default color when unchecked.
            GridDisplayLayout.Override.HeaderClickAction = ((StateButtonTool)ultraToolbarsManager.Tools[EnableVisualization3DKey]).Checked ? HeaderClickAction.SortSingle : HeaderClickAction.Default;
            var columns = GridDisplayLayout.Bands.Cast<UltraGridBand>().SelectMany(b => b.Columns.Cast<UltraGridColumn>());
            foreach (var column in columns)
            {
                ShowEnabledFor3DVisualization(column, ((StateButtonTool)ultraToolbarsManager.Tools[EnableVisualization3DKey]).Checked);
            }
        }

        private void ShowEnabledFor3DVisualization(UltraGridColumn column, bool enabled)
        {
            if (GetColumn3DVisualizationEnabled(column))
            {
                // Captured from the first flagged column before it is recolored, so later calls
                // can put the original color back.
                if (_defaultHeaderBackColor == null)
                {
                    _defaultHeaderBackColor = column.Header.Appearance.BackColor;
                }
                column.Header.Appearance.BackColor = enabled ? Color.FromArgb(222, 242, 255) : _defaultHeaderBackColor.Value;
            }
            // unselect header to avoid weird behaviour of the sorting icon 
            column.Header.Selected = false;
        }

        public void Enable3DVisualizationButton(bool enable)
        {
            // Checks the toggle only when both the feature switch and the argument are true; with
            // the feature off, passing true still leaves it unchecked.
            Enable3DVisualizationChecked = _3dVisualizationEnabled & enable;
        }

        public void Enable3DVisualization(bool enabled)
        {
            _3dVisualizationEnabled = enabled;
            // The tools may not exist yet before OnLoad; in that case the stored flag sets their
            // initial visibility in ExtendContextMenu and ExtendMainMenu.
            if (ultraToolbarsManager.Tools.Exists(Visualization3DKey))
            {
                ultraToolbarsManager.Tools[Visualization3DKey].SharedProps.Visible = _3dVisualizationEnabled;
            }
            if (ultraToolbarsManager.Tools.Exists(EnableVisualization3DKey))
            {
                ultraToolbarsManager.Tools[EnableVisualization3DKey].SharedProps.Visible = _3dVisualizationEnabled;
            }
        }

        public event EventHandler<ObjectsEventArgs> CopyItemsRequested;
        protected override void OnCopyItemsRequested()
        {
            // Raised with an empty item array; this control passes no selected items.
            CopyItemsRequested?.Invoke(this, new ObjectsEventArgs(new object[0]));
        }

        public event EventHandler<ObjectsEventArgs> DeleteItemsRequested;
        protected override void OnDeleteItemsRequested()
        {
            // Also raised with an empty item array.
            DeleteItemsRequested?.Invoke(this, new ObjectsEventArgs(new object[0]));
        }

        public override void SetDataSource(Object dataSource)
        {
            // The base implementation receives null, and the grid is bound directly to the given
            // object.
            base.SetDataSource(null);
            grdList.DataSource = dataSource;
        }

        public void ExpandAllBands()
        {
            // The true argument makes ExpandAll expand nested child rows as well.
            grdList.Rows.ExpandAll(true);
        }

        public bool TryGetBand(string key, out UltraGridBand band)
        {
            var bands = GridDisplayLayout.Bands;
            // Linear search by exact key; on a miss, band is null and the result is false.
            band = bands.Cast<UltraGridBand>().FirstOrDefault(gridBand => gridBand.Key == key);
            return band != null;
        }

        public void AddToExcel(Workbook workbook, string worksheetName)
        {
            grdList.AddToExcel(workbook, worksheetName);
        }

        /// <summary>
        /// Designer setup: a read-only grid (no delete or update) where clicking a cell selects its
        /// row, with no row selectors or caption, plus a toolbar manager that users cannot
        /// customize or hide.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OutputTableGridControl));
            ((ISupportInitialize)grdList).BeginInit();
            ((ISupportInitialize)ultraToolbarsManager).BeginInit();
            SuspendLayout();
            // 
            // grdList
            // 
            grdList.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            grdList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grdList.DisplayLayout.MaxColScrollRegions = 1;
            grdList.DisplayLayout.MaxRowScrollRegions = 1;
            grdList.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            grdList.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            grdList.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            grdList.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            grdList.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            grdList.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            grdList.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            resources.ApplyResources(grdList, "grdList");
            // 
            // ultraToolbarsManager
            // 
            ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            ultraToolbarsManager.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            ultraToolbarsManager.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            // 
            // OutputTableGridControl
            // 
            resources.ApplyResources(this, "$this");
            Name = "OutputTableGridControl";
            ((ISupportInitialize)grdList).EndInit();
            ((ISupportInitialize)ultraToolbarsManager).EndInit();
            ResumeLayout(false);
        }
    }
}
