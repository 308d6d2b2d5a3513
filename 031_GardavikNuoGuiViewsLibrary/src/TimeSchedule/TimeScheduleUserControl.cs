/*
 * Shows a grid with one row per operating day and 24 hourly cells, where each cell holds an
 * integer percentage in its Tag and shows it as a back color. Users assign a percentage to the
 * selected cells through buttons, a context menu, a numeric editor or a legend. The constructor
 * binds a DataTable to the grid, sizes the grid and legend, and, unless read-only, builds a popup
 * menu whose button keys map to percentages in ButtonToolClickDictionary. TimeScheduleData reads
 * and writes all Tags as a [day, hour] array. Handlers are attached only in EndInitView and
 * detached in Dispose, which also releases every tracked disposable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.Elements.Views.Mvp;

namespace Gardavik.NuoGui.Views.Library.TimeSchedule
{
    /// <summary>
    /// User control to fill in the operating schedules
    /// </summary>
    public class TimeScheduleUserControl : UserControlBase, ITimeScheduleView
    {
        /// <summary>
        /// Holds objects created at runtime (tooltip info, DataTable, popup and button tools) so
        /// Dispose can release them; null entries are skipped there.
        /// </summary>
        private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();
        private readonly UltraToolTipInfo _toolTipInfo = new UltraToolTipInfo();
        /// <summary>
        /// Maps each context-menu button key to the percentage it applies. CreateContextMenu fills
        /// it, ButtonToolClick reads it, and the subscribe and unsubscribe methods walk it. It
        /// stays empty in read-only mode, so no tool click handlers are attached then.
        /// </summary>
        private Dictionary<string, int> ButtonToolClickDictionary { get; } = new Dictionary<string, int>();
        /// <summary>
        /// Raised once per batch assignment to the selection; setting TimeScheduleData does not
        /// raise it.
        /// </summary>
        public event EventHandler TimeScheduleCellPercentageChanged;
        private const string ContextMenuKey = "ContextMenu";
        private const string DayKey = "Day";
        /// <summary>
        /// Row count of the array built by TimeScheduleData; the getter indexes it by grid row
        /// index, so every grid row index must be below this.
        /// </summary>
        private const int NumberOfOperatingDays = 9;
        /// <summary>
        /// Grid hour columns have indexes 1..24 and map to array columns 0..23, because column 0
        /// holds the day label.
        /// </summary>
        private const int NumberOfHours = 24;

        /// <summary>
        /// TimeScheduleUserControl constructor with the ComponentInputModeType and the TimeScheduleType as a parameter
        /// </summary>
        public TimeScheduleUserControl(ComponentInputModeType inputModeType, TimeScheduleType timeScheduleType, bool readOnly = false)
        {
            _disposableControls.Add(_toolTipInfo);
            ComponentInputModeType = inputModeType;
            TimeScheduleType = timeScheduleType;
            ReadOnly = readOnly;

            // Must run before InitializeTimeSchedule, which reads grdTimeSchedule and its layout.
            InitializeComponent();
            InitializeTimeSchedule();
            // Sizing here measures the rows just created by CreateDataTable and the row visibility
            // set by TimeScheduleRowDependencyModule.
            AutoSizeTimeScheduleAndLegendToContents();

            // In read-only mode no popup menu or button tools are created, so
            // ButtonToolClickDictionary stays empty.
            if (!ReadOnly)
            {
                InitializeContextMenu();
                FillContextMenu();
            }

            ControlsVisibility();

            // Captured before any percentage is applied. It serves as the back color for values
            // outside 1..100 and for ResetCellsBackColor, and it requires the grid to have at
            // least one row.
            DefaultCellBackColor = grdTimeSchedule.DisplayLayout.Rows[0].Cells[DayKey].Appearance.BackColor;

            // Created last, so the presenter receives a view whose controls and menu are already
            // built.
            Presenter = new TimeSchedulePresenter(this);
        }

        /// <summary>
        /// Resolved from the service locator on every access; nothing is cached.
        /// </summary>
        private PluginModuleInfoContainer ModuleInfoContainer => ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
        /// <summary>
        /// Legacy mode treats the module set as All. Other modes ask the container for the natively
        /// licensed and active modules.
        /// </summary>
        private CalculationModuleType LicensedAndActiveModules => ComponentInputModeType != ComponentInputModeType.Legacy ? ModuleInfoContainer.NativeLicensedAndActiveModules : CalculationModuleType.All;

        private Color DefaultCellBackColor { get; }
        private ComponentInputModeType ComponentInputModeType { get; }
        private TimeScheduleType TimeScheduleType { get; }
        private bool ReadOnly { get; }

        /// <summary>
        /// True only when Cooling is active and Heating is not. In that case
        /// TimeScheduleRowDependencyModule hides every row except Monday's.
        /// </summary>
        private bool OnlyModuleCoolingNeed
        {
            get
            {
                var activeModules = LicensedAndActiveModules;
                var heating = activeModules.HasFlag(CalculationModuleType.Heating);
                var cooling = activeModules.HasFlag(CalculationModuleType.Cooling);

                return !heating && cooling;
            }
        }

        /// <summary>
        /// Skips the day column and copies each hour cell's Tag into ret[row, column - 1]; a cell
        /// with no Tag reads as 0. For example, Tag 80 in row 2, column "05" (index 5) lands at
        /// ret[2, 4].
        /// </summary>
        public int[,] TimeScheduleData
        {
            get
            {
                var ret = new int[NumberOfOperatingDays, NumberOfHours];

                foreach (UltraGridRow row in grdTimeSchedule.Rows)
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (cell.Column.Index > 0)
                        {
                            ret[row.Index, cell.Column.Index - 1] = (int?)cell.Tag ?? 0;
                        }
                    }
                }

                return ret;
            }
            set
            {
                // Resets every cell's color first, day cells included. This way a value that
                // GetColorFromValue maps to the default leaves no old color behind.
                ResetCellsBackColor();

                foreach (UltraGridRow row in grdTimeSchedule.Rows)
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        if (cell.Column.Index > 0)
                        {
                            // The array must be at least [rows, 24], or indexing throws. Colors
                            // and Tags are set without raising TimeScheduleCellPercentageChanged.
                            SetPercentageOfCell(cell, value[row.Index, cell.Column.Index - 1]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Is called when the presenter is finished with initializing and the view can completely wire up
        /// </summary>
        public void EndInitView()
        {
            // Handlers are attached here rather than in the constructor, so hover tooltips and
            // assignment buttons do nothing until this runs. Call it once, because each call
            // attaches every handler again.
            SubscribeToExternalEvents();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_toolTipInfo", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before the tools they are attached to are disposed.
            if (disposing)
            {
                UnsubscribeFromExternalEvents();
                foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                {
                    disposableControl.Dispose();
                }

                // components owns the image list, tooltip manager and toolbars manager created in
                // InitializeComponent.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configure properties of the grdTimeSchedule control
        /// </summary>
        private void InitializeTimeSchedule()
        {
            var layout = grdTimeSchedule.DisplayLayout;
            var band = layout.Bands[0];
            var overrideProperties = layout.Override;

            // Replaces the designer's OutlookGroupBy style, so the single band is shown as a flat
            // list.
            layout.ViewStyleBand = ViewStyleBand.Vertical;
            band.ColHeadersVisible = false;

            // Replaces the designer's EditAndSelectText, so a click selects cells instead of
            // editing them. Extended selection lets several cells be set at once, while whole-row
            // and whole-column selection are off.
            overrideProperties.CellClickAction = CellClickAction.CellSelect;
            overrideProperties.SelectTypeCell = SelectType.Extended;
            overrideProperties.SelectTypeCol = SelectType.None;
            overrideProperties.SelectTypeRow = SelectType.None;
            // Stops active cell and row appearances from painting over the percentage colors.
            overrideProperties.ActiveAppearancesEnabled = DefaultableBoolean.False;

            var table = CreateDataTable();
            // Binding creates the band's columns, which InitializeColumns then looks up by key and
            // by index.
            grdTimeSchedule.DataSource = table;

            InitializeColumns(band);
            // Mono's grid makes its columns and rows anew when it gets its handle or binding context:
            // they are set up, shown or hidden and sized again then.
            grdTimeSchedule.InitializeLayout += (sender, e) =>
            {
                InitializeColumns(e.Layout.Bands[0]);
                UpdateTimeScheduleAndLegend();
            };

            // Applies row visibility once now; UpdateTimeScheduleAndLegend applies it again later.
            TimeScheduleRowDependencyModule();
        }

        /// <summary>
        /// Static so that the InitializeLayout handler can run it again on a new band. The day
        /// column cannot be edited and stays black when disabled; hour columns 1..24 get centered
        /// text.
        /// </summary>
        private static void InitializeColumns(UltraGridBand band)
        {
            band.Columns[DayKey].CellActivation = Activation.NoEdit;
            band.Columns[DayKey].CellAppearance.ForeColorDisabled = Color.Black;
            for (var column = 1; column <= NumberOfHours; column++)
            {
                band.Columns[column].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns[column].CellAppearance.TextVAlign = VAlign.Middle;
            }
        }

        /// <summary>
        /// Initialize the context menu of the time schedule grid
        /// </summary>
        private void InitializeContextMenu()
        {
            // Create popup menu tools
            var popupMenuTool = new PopupMenuTool(ContextMenuKey);
            // The popup must be in the manager's Tools before SetContextMenuUltra refers to it by
            // key and before CreateContextMenu casts Tools[ContextMenuKey].
            ultraToolbarsManager.Tools.Add(popupMenuTool);

            // Assign the context menu to the grid
            ultraToolbarsManager.SetContextMenuUltra(grdTimeSchedule, ContextMenuKey);
            _disposableControls.Add(popupMenuTool);
        }

        /// <summary>
        /// Creates a datatable with the schedule time & weekdays
        /// </summary>
        /// <returns>datatable</returns>
        private DataTable CreateDataTable()
        {
            // Each hour cell's Value is its hour number (1..24) and never changes, while the
            // percentage lives in the cell's Tag. The tooltip derives its hour range from this
            // Value.
            var table = new DataTable();
            _disposableControls.Add(table);

            var columnDay = new DataColumn
            {
                DataType = Type.GetType("System.String"),
                ColumnName = DayKey,
                ReadOnly = true
            };
            table.Columns.Add(columnDay);

            // Column names run "01" to "24", and each column's position equals its hour because
            // the day column sits at position 0.
            for (var hour = 1; hour <= NumberOfHours; hour++)
            {
                var columnTime = new DataColumn
                {
                    DataType = Type.GetType("System.Int32"),
                    ColumnName = $"{hour:00}",
                    ReadOnly = true
                };
                table.Columns.Add(columnTime);
            }

            // Adds one row for each OperatingDayType except None, in enum value order, labeled
            // with its display name. TimeScheduleRowDependencyModule finds the Monday row by that
            // label.
            foreach (OperatingDayType operatingDayType in Enum.GetValues(typeof(OperatingDayType)))
            {
                if (operatingDayType != OperatingDayType.None)
                {
                    var row = table.NewRow();
                    row[DayKey] = operatingDayType.GetDisplayName();
                    for (var hour = 1; hour <= NumberOfHours; hour++)
                    {
                        row[hour] = hour;
                    }

                    table.Rows.Add(row);
                }
            }

            return table;
        }

        /// <summary>
        /// Fill the context menu with the correct buttons for the time schedule type being displayed
        /// </summary>
        private void FillContextMenu()
        {
            // Each case adds its tools in menu order. In the Sensitivity case, the btnPercentageOk
            // entry's stored 0 is never applied, because ButtonToolClick reads unePercentage for
            // that key.
            switch (TimeScheduleType)
            {
                case TimeScheduleType.Operation:
                    // The image name is the string key the designer put in the button's
                    // Appearance.Image, and it is reused for the menu item's image.
                    CreateContextMenu(btnDayOperation.Name, btnDayOperation.Text, (string)btnDayOperation.Appearance.Image, 100);
                    CreateContextMenu(btnNightOperation.Name, btnNightOperation.Text, (string)btnNightOperation.Appearance.Image, 50);
                    CreateContextMenu(btnOffOperation.Name, btnOffOperation.Text, (string)btnOffOperation.Appearance.Image, 0);
                    break;
                case TimeScheduleType.Sensitivity:
                    CreateContextMenu(btnPercentageOk.Name, btnPercentageOk.Text, null, 0);
                    CreateContextMenu(btnPercentage100.Name, btnPercentage100.Text, (string)btnPercentage100.Appearance.Image, 100);
                    CreateContextMenu(btnPercentage90.Name, btnPercentage90.Text, (string)btnPercentage90.Appearance.Image, 90);
                    CreateContextMenu(btnPercentage80.Name, btnPercentage80.Text, (string)btnPercentage80.Appearance.Image, 80);
                    CreateContextMenu(btnPercentage70.Name, btnPercentage70.Text, (string)btnPercentage70.Appearance.Image, 70);
                    CreateContextMenu(btnPercentage60.Name, btnPercentage60.Text, (string)btnPercentage60.Appearance.Image, 60);
                    CreateContextMenu(btnPercentage50.Name, btnPercentage50.Text, (string)btnPercentage50.Appearance.Image, 50);
                    CreateContextMenu(btnPercentage40.Name, btnPercentage40.Text, (string)btnPercentage40.Appearance.Image, 40);
                    CreateContextMenu(btnPercentage30.Name, btnPercentage30.Text, (string)btnPercentage30.Appearance.Image, 30);
                    CreateContextMenu(btnPercentage20.Name, btnPercentage20.Text, (string)btnPercentage20.Appearance.Image, 20);
                    CreateContextMenu(btnPercentage10.Name, btnPercentage10.Text, (string)btnPercentage10.Appearance.Image, 10);
                    CreateContextMenu(btnPercentage0.Name, btnPercentage0.Text, (string)btnPercentage0.Appearance.Image, 0);
                    break;
                case TimeScheduleType.Plant:
                    CreateContextMenu(btnStateOn.Name, btnStateOn.Text, (string)btnStateOn.Appearance.Image, 100);
                    CreateContextMenu(btnStateOff.Name, btnStateOff.Text, (string)btnStateOff.Appearance.Image, 0);
                    break;
                default:
                    // Any other TimeScheduleType throws here, so an editable control can only be
                    // built for the three handled types.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Create a context menu with new button tools and add them to the toolbar and the ui
        /// </summary>
        /// <param name="key">Button tool key</param>
        /// <param name="caption">Button tool caption</param>
        /// <param name="imageName">Button tool image</param>
        /// <param name="percentage">Button tool action</param>
        private void CreateContextMenu(string key, string caption, string imageName, int percentage)
        {
            // Requires InitializeContextMenu to have added the popup under ContextMenuKey.
            var popupMenuTool = (PopupMenuTool)ultraToolbarsManager.Tools[ContextMenuKey];

            // Prevent duplicate keys for context menu
            if (popupMenuTool.Tools.Exists(key))
            {
                throw new ArgumentException(@"An item with the same button key has already been added to the context menu.", key);
            }

            // Prevent duplicate keys for toolbar manager
            if (ultraToolbarsManager.Tools.Exists(key))
            {
                throw new ArgumentException(@"An item with the same button key has already been added to the toolbar manager.", key);
            }

            // The image is looked up by key. A name that is missing, such as the null passed for
            // btnPercentageOk, yields no image.
            var buttonTool = new ButtonTool(key)
            {
                CustomizedCaption = caption,
                CustomizedImage = imageList.Images.ContainsKey(imageName) ? imageList.Images[imageName] : null
            };
            
            // The key is the form button's Name, which ties together the menu item, the dictionary
            // entry and the button on the form. AssignmentButtonClick finds the tool through that
            // Name.
            ButtonToolClickDictionary.Add(key, percentage);

            _disposableControls.Add(buttonTool);
            ultraToolbarsManager.Tools.Add(buttonTool);
            
            // The menu gets an entry for the tool already registered in the manager under the same
            // key.
            popupMenuTool.Tools.AddTool(key);
            _disposableControls.Add(popupMenuTool);
        }

        /// <summary>
        /// Recomputes row visibility before resizing, so the height counts only the rows left
        /// visible; the grid's InitializeLayout handler also calls it.
        /// </summary>
        public void UpdateTimeScheduleAndLegend()
        {
            TimeScheduleRowDependencyModule();
            AutoSizeTimeScheduleAndLegendToContents();
        }

        /// <summary>
        /// Make certain rows visible/hidden depending on the requirements of the calculation modules in the trasys project
        /// </summary>
        private void TimeScheduleRowDependencyModule()
        {
            var layout = grdTimeSchedule.DisplayLayout;
            var monday = OperatingDayType.Monday.GetDisplayName();
            var onlyModuleCoolingNeed = OnlyModuleCoolingNeed;
            
            // Cells[0] is the day label. Every row whose label does not contain Monday's display
            // name is hidden when only cooling applies, and shown again otherwise.
            foreach (var row in layout.Rows.Where(x => !((string)x.Cells[0].Value).Contains(monday)))
            {
                row.Hidden = onlyModuleCoolingNeed;
            }
        }

        /// <summary>
        /// Autoresize the time schedule depending on the contents and all contents to the size of the time schedule
        /// </summary>
        private void AutoSizeTimeScheduleAndLegendToContents()
        {
            var layout = grdTimeSchedule.DisplayLayout;
            var band = layout.Bands[0];
            // Header visibility is saved and restored after measuring, so the control keeps
            // headers hidden.
            var oldColHeadersVisible = band.ColHeadersVisible;

            // Make column headers visible, to calculate autosizing of the columns properly
            band.ColHeadersVisible = true;

            var width = 0;
            var height = 0;
            
            foreach (var column in band.Columns)
            {
                // Autosizes each column over all rows in the band, and sums the widths into the
                // grid width.
                column.PerformAutoResize(PerformAutoSizeType.AllRowsInBand, true);
                width += column.Width;
            }

            // Calculate height based on visible rows only
            foreach (var row in layout.Rows.Where(x => !x.Hidden))
            {
                height += row.Height;
            }
            // Subtracts one pixel for each border shared between adjacent visible rows. For
            // example, 9 visible rows of 20 px give 180 - 8 = 172.
            height -= layout.Rows.Count(x => !x.Hidden) -1;

            band.ColHeadersVisible = oldColHeadersVisible;

            // Calculate Border width
            var uiElement = layout.UIElement;
            var uiElementBorderStyle = uiElement.BorderStyle;
            var uiElementBorderSides = uiElement.BorderSides;
            // Border thickness per side for the grid's UI element, given its border style and
            // sides, is added to both dimensions.
            var uiElementBorderWidths = DrawUtility.CalculateBorderWidths(uiElementBorderStyle, uiElementBorderSides, uiElement);

            width += uiElementBorderWidths.Left + uiElementBorderWidths.Right;
            height += uiElementBorderWidths.Top + uiElementBorderWidths.Bottom;
            
            grdTimeSchedule.Width = width;
            grdTimeSchedule.Height = height;

            // The legend matches the grid height but is never shorter than 100 px, and its width
            // is fixed at 70.
            uctrlTimeScheduleLegend.Height = height < 100 ? 100 : height;
            uctrlTimeScheduleLegend.Width = 70;
        }

        /// <summary>
        /// Clicking on a context menu button
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ToolClickEventArgs</param>
        private void ButtonToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys that CreateContextMenu did not register are ignored.
            if (ButtonToolClickDictionary.ContainsKey(e.Tool.Key))
            {
                // If user is adjusting a custom value then use that value, else use dictionary value
                var percentage = e.Tool.Key == btnPercentageOk.Name ? (int)unePercentage.Value : ButtonToolClickDictionary[e.Tool.Key];

                SetPercentageAllSelectedCells(percentage);
            }
        }

        /// <summary>
        /// Sets all the selected cells to a certain percentage when there is at least 1 selected cell
        /// </summary>
        /// <param name="percentage">New cell percentage</param>
        private void SetPercentageAllSelectedCells(int percentage)
        {
            // With no selection nothing changes and no event is raised.
            if (grdTimeSchedule.Selected.Cells.Count > 0)
            {
                foreach (UltraGridCell cell in grdTimeSchedule.Selected.Cells)
                {
                    SetPercentageOfCell(cell, percentage);
                }

                // The selection is cleared and the event is raised once, after all selected cells
                // are updated.
                ClearSelection();
                TimeScheduleCellPercentageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets a certain cell to a certain percentage
        /// </summary>
        /// <param name="cell">Cell being altered</param>
        /// <param name="percentage">New cell percentage</param>
        private void SetPercentageOfCell(UltraGridCell cell, int percentage)
        {
            // The Tag is the value that TimeScheduleData and GetCellTagInfo read; the color is
            // derived from it.
            cell.Appearance.BackColor = GetColorFromValue(percentage);
            cell.Tag = percentage;
        }

        /// <summary>
        /// Gets the cell color from an int value
        /// </summary>
        /// <param name="value">int</param>
        /// <returns>cell color</returns>
        private Color GetColorFromValue(int value)
        {
            // Values 1..100 blend from red through yellow to green. Zero, negatives and values
            // above 100 get DefaultCellBackColor.
            if (value > 0 && value <= 100)
            {
                // The blend is linear on each side of 50 with a step of 5.1. For example, 25 gives
                // red 255 and green round(127.5) = 128; 50 gives yellow (255, 255); 75 gives red
                // 255 - 128 = 127 and green 255; 100 gives pure green.
                var red = value < 50 ? 255 : 255 - (int)Math.Round((value - 50) * (255 / 50.0));
                var green = value > 50 ? 255 : (int)Math.Round(value * (255 / 50.0));
                var blue = 0;
                return Color.FromArgb(red, green, blue);
            }

            return DefaultCellBackColor;
        }

        /// <summary>
        /// Control visibility depending on the time schedule type
        /// </summary>
        private void ControlsVisibility()
        {
            // The legend stays visible even in read-only mode; the button rows are shown only
            // when editable, and the other types show read-only labels instead.
            uctrlTimeScheduleLegend.Visible = TimeScheduleType == TimeScheduleType.Sensitivity;

            // The five panel conditions exclude one another, so at most one button or label panel
            // is visible; Sensitivity in read-only mode shows none.
            tblOperation.Visible = TimeScheduleType == TimeScheduleType.Operation && !ReadOnly;
            tblPercentage.Visible = TimeScheduleType == TimeScheduleType.Sensitivity && !ReadOnly;
            tblState.Visible = TimeScheduleType == TimeScheduleType.Plant && !ReadOnly;

            tblOperationReadOnly.Visible = TimeScheduleType == TimeScheduleType.Operation && ReadOnly;
            tblStateReadOnly.Visible = TimeScheduleType == TimeScheduleType.Plant && ReadOnly;
        }

        /// <summary>
        /// Clears the selection from the grid
        /// </summary>
        private void ClearSelection()
        {
            // Clears only the cell selection; the Tags and colors stay.
            grdTimeSchedule.Selected.Cells.Clear();
        }

        /// <summary>
        /// Sets the default backcolor to all the cells
        /// </summary>
        private void ResetCellsBackColor()
        {
            foreach (UltraGridRow row in grdTimeSchedule.DisplayLayout.Rows)
            {
                foreach (UltraGridCell cell in row.Cells)
                {
                    // Covers every cell, day column included, and leaves the Tags unchanged.
                    cell.Appearance.BackColor = DefaultCellBackColor;
                }
            }
        }

        /// <summary>
        /// Shows the tooltip when entering a cell
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">UIElementEventArgs</param>
        private void GrdTimeScheduleMouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Elements other than cells, and cells of the day column, show no tooltip.
            if (e.Element is CellUIElement cellUIElement)
            {
                var cell = cellUIElement.Cell;
                if (cell.Column.Index > 0)
                {
                    // The hour range comes from the cell's Value. For example, the hour cell with
                    // Value 5 gives "4:00-5:00", followed by the Tag text in parentheses.
                    _toolTipInfo.ToolTipText = $"{cell.Row.Cells[0].Value} {(int)cell.Value - 1}:00-{cell.Value}:00 ({GetCellTagInfo(cell)})";
                    ultraToolTipManager.DisplayStyle = ToolTipDisplayStyle.Office2007;
                    // One shared tooltip info is set on the whole grid and updated on each hover,
                    // then shown at the cursor.
                    ultraToolTipManager.SetUltraToolTip(grdTimeSchedule, _toolTipInfo);
                    ultraToolTipManager.ShowToolTip(grdTimeSchedule, Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Gets a string based on the percentage of the cell/TimeScheduleType
        /// </summary>
        /// <param name="cell">UltraGridCell</param>
        /// <returns>string</returns>
        private string GetCellTagInfo(UltraGridCell cell)
        {
            // A cell with no Tag is described as 0.
            var percentage = (int?)cell.Tag ?? 0;
            switch (TimeScheduleType)
            {
                case TimeScheduleType.Operation:
                    return GetOperationTextFromPercentage(percentage);
                case TimeScheduleType.Sensitivity:
                    // Sensitivity shows the number itself, so 80 becomes "80%".
                    return $"{percentage:0}%";
                case TimeScheduleType.Plant:
                    return GetStateTextFromPercentage(percentage);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the right OperationStateType text from a certain percentage
        /// </summary>
        /// <param name="percentage">Cell percentage</param>
        /// <returns>String with the right OperationStateType text</returns>
        private string GetOperationTextFromPercentage(int percentage)
        {
            // Only exactly 100 and 50 get their own labels. Every other value, such as 30 written
            // through TimeScheduleData, reads as off.
            switch (percentage)
            {
                case 100:
                    return btnDayOperation.Text;
                case 50:
                    return btnNightOperation.Text;
                default:
                    return btnOffOperation.Text;
            }
        }

        /// <summary>
        /// Returns the right OperationStateType text from a certain percentage
        /// </summary>
        /// <param name="percentage">Cell percentage</param>
        /// <returns>String with the right OperationStateType text</returns>
        private string GetStateTextFromPercentage(int percentage)
        {
            // Only exactly 100 reads as on; every other value reads as off.
            return percentage == 100 ? btnStateOn.Text : btnStateOff.Text;
        }

        #region ClickEvents

        private void AssignmentButtonClick(object sender, EventArgs e)
        {
            // Looks up the toolbar tool whose key equals the clicked button's Name and routes it
            // through ButtonToolClick. The tool exists only for buttons registered by
            // FillContextMenu for the current type.
            ButtonToolClick(sender, new ToolClickEventArgs(ultraToolbarsManager.Tools[((UltraButton)sender).Name], null));
        }

        private void BtnPercentageOkClick(object sender, EventArgs e)
        {
            // Applies the editor's value directly. This handler is wired in InitializeComponent,
            // so it works before EndInitView.
            SetPercentageAllSelectedCells((int)unePercentage.Value);
        }

        private void UnePercentageValueChanged(object sender, EventArgs e)
        {
            // Keeps the legend in step with the editor value; wired in InitializeComponent.
            uctrlTimeScheduleLegend.SetValue((int)unePercentage.Value);
        }

        private void UctrlTimeScheduleLegendValueClicked(object sender, ValueGrid.ValueClickedEventHandlerArgs e)
        {
            // Setting the editor value raises UnePercentageValueChanged, which passes the value
            // back to the legend.
            unePercentage.Value = e.Value;
        }

        #endregion

        #region SubscribeUnsubscribe

        private void SubscribeToExternalEvents()
        {
            grdTimeSchedule.MouseEnterElement += GrdTimeScheduleMouseEnterElement;
            uctrlTimeScheduleLegend.ValueClicked += UctrlTimeScheduleLegendValueClicked;

            btnDayOperation.Click += AssignmentButtonClick;
            btnNightOperation.Click += AssignmentButtonClick;
            btnOffOperation.Click += AssignmentButtonClick;

            btnPercentage0.Click += AssignmentButtonClick;
            btnPercentage10.Click += AssignmentButtonClick;
            btnPercentage20.Click += AssignmentButtonClick;
            btnPercentage30.Click += AssignmentButtonClick;
            btnPercentage40.Click += AssignmentButtonClick;
            btnPercentage50.Click += AssignmentButtonClick;
            btnPercentage60.Click += AssignmentButtonClick;
            btnPercentage70.Click += AssignmentButtonClick;
            btnPercentage80.Click += AssignmentButtonClick;
            btnPercentage90.Click += AssignmentButtonClick;
            btnPercentage100.Click += AssignmentButtonClick;

            btnStateOn.Click += AssignmentButtonClick;
            btnStateOff.Click += AssignmentButtonClick;

            // Covers only the tools that FillContextMenu created for the current type, and none in
            // read-only mode.
            foreach (var clickDictionary in ButtonToolClickDictionary)
            {
                ultraToolbarsManager.Tools[clickDictionary.Key].ToolClick += ButtonToolClick;
            }
        }

        /// <summary>
        /// Mirrors SubscribeToExternalEvents. In C#, removing a handler that was never attached has
        /// no effect, so Dispose can call this even if EndInitView never ran.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            grdTimeSchedule.MouseEnterElement -= GrdTimeScheduleMouseEnterElement;
            uctrlTimeScheduleLegend.ValueClicked -= UctrlTimeScheduleLegendValueClicked;

            btnDayOperation.Click -= AssignmentButtonClick;
            btnNightOperation.Click -= AssignmentButtonClick;
            btnOffOperation.Click -= AssignmentButtonClick;

            btnPercentage0.Click -= AssignmentButtonClick;
            btnPercentage10.Click -= AssignmentButtonClick;
            btnPercentage20.Click -= AssignmentButtonClick;
            btnPercentage30.Click -= AssignmentButtonClick;
            btnPercentage40.Click -= AssignmentButtonClick;
            btnPercentage50.Click -= AssignmentButtonClick;
            btnPercentage60.Click -= AssignmentButtonClick;
            btnPercentage70.Click -= AssignmentButtonClick;
            btnPercentage80.Click -= AssignmentButtonClick;
            btnPercentage90.Click -= AssignmentButtonClick;
            btnPercentage100.Click -= AssignmentButtonClick;

            btnStateOn.Click -= AssignmentButtonClick;
            btnStateOff.Click -= AssignmentButtonClick;

            foreach (var clickDictionary in ButtonToolClickDictionary)
            {
                ultraToolbarsManager.Tools[clickDictionary.Key].ToolClick -= ButtonToolClick;
            }
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        /// <summary>
        /// Its key names match the Appearance.Image strings of the buttons and the names
        /// CreateContextMenu looks up.
        /// </summary>
        private ImageList imageList;
        private TableLayoutPanelExtended tblTimeSchedule;
        /// <summary>
        /// Designer settings here are partly replaced in InitializeTimeSchedule, such as the view
        /// style and the cell click action.
        /// </summary>
        private UltraGrid grdTimeSchedule;
        private TableLayoutPanelExtended tblOperation;
        private UltraButton btnOffOperation;
        private UltraButton btnNightOperation;
        private UltraButton btnDayOperation;
        private TableLayoutPanelExtended tblPercentage;
        private UltraButton btnPercentage50;
        private UltraButton btnPercentage40;
        private UltraButton btnPercentage10;
        private UltraButton btnPercentage0;
        private UltraButton btnPercentage30;
        private UltraButton btnPercentage20;
        private UltraButton btnPercentage60;
        private UltraButton btnPercentage70;
        private UltraButton btnPercentage80;
        private UltraButton btnPercentage90;
        private UltraButton btnPercentage100;
        /// <summary>
        /// Has its own Click handler and goes through ButtonToolClick only as a menu item.
        /// </summary>
        private UltraButton btnPercentageOk;
        private TableLayoutPanelExtended tblState;
        private UltraButton btnStateOn;
        private UltraButton btnStateOff;
        private UltraToolTipManager ultraToolTipManager;
        private UltraToolbarsDockArea _TimeScheduleUserControl_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Owns the popup menu and the button tools created at runtime; the four dock areas belong
        /// to it.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _TimeScheduleUserControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _TimeScheduleUserControl_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _TimeScheduleUserControl_Toolbars_Dock_Area_Top;
        private TableLayoutPanelExtended tblOperationReadOnly;
        private UltraLabel lblOffOperation;
        private UltraLabel lblNightOperation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picNightOperation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picDayOperation;
        private UltraLabel lblDayOperation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picOffOperation;
        private TableLayoutPanelExtended tblStateReadOnly;
        private UltraLabel lblStateOff;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picStateOn;
        private UltraLabel lblStateOn;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picStateOff;
        /// <summary>
        /// Clicking a value in the legend sets unePercentage.
        /// </summary>
        private ValueGrid.ValueGridLegendaUserControl uctrlTimeScheduleLegend;
        private HelpProvider helpProvider1;
        /// <summary>
        /// The designer limits it to 0..100 with a "nnn%" mask.
        /// </summary>
        private SelectOnTabNumericEditor unePercentage;

        /// <summary>
        /// Only the unePercentage ValueChanged and btnPercentageOk Click handlers are wired here;
        /// the others are attached in SubscribeToExternalEvents. Each button's image is bound
        /// through its ImageList by key name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var layoutAppearance = new Infragistics.Win.Appearance();
            var groupByBoxAppearance = new Infragistics.Win.Appearance();
            var groupByBoxBandLabelAppearance = new Infragistics.Win.Appearance();
            var groupByBoxPromptAppearance = new Infragistics.Win.Appearance();
            var activeCellAppearance = new Infragistics.Win.Appearance();
            var activeRowAppearance = new Infragistics.Win.Appearance();
            var cardAreaAppearance = new Infragistics.Win.Appearance();
            var cellAppearance = new Infragistics.Win.Appearance();
            var groupByRowAppearance = new Infragistics.Win.Appearance();
            var headerAppearance = new Infragistics.Win.Appearance();
            var rowAppearance = new Infragistics.Win.Appearance();
            var templateAddRowAppearance = new Infragistics.Win.Appearance();
            var offOperationAppearance = new Infragistics.Win.Appearance();
            var nightOperationAppearance = new Infragistics.Win.Appearance();
            var dayOperationAppearance = new Infragistics.Win.Appearance();
            var percentage50Appearance = new Infragistics.Win.Appearance();
            var percentage40Appearance = new Infragistics.Win.Appearance();
            var percentage10Appearance = new Infragistics.Win.Appearance();
            var percentage0Appearance = new Infragistics.Win.Appearance();
            var percentage30Appearance = new Infragistics.Win.Appearance();
            var percentage20Appearance = new Infragistics.Win.Appearance();
            var percentage60Appearance = new Infragistics.Win.Appearance();
            var percentage70Appearance = new Infragistics.Win.Appearance();
            var percentage80Appearance = new Infragistics.Win.Appearance();
            var percentage90Appearance = new Infragistics.Win.Appearance();
            var percentage100Appearance = new Infragistics.Win.Appearance();
            var stateOnAppearance = new Infragistics.Win.Appearance();
            var stateOffAppearance = new Infragistics.Win.Appearance();
            var resources = new ComponentResourceManager(typeof(TimeScheduleUserControl));
            this.unePercentage = new SelectOnTabNumericEditor();
            this.imageList = new ImageList(this.components);
            this.ultraToolTipManager = new UltraToolTipManager(this.components);
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.ultraToolbarsManager = new UltraToolbarsManager(this.components);
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this.tblTimeSchedule = new TableLayoutPanelExtended();
            this.uctrlTimeScheduleLegend = new ValueGrid.ValueGridLegendaUserControl();
            this.grdTimeSchedule = new UltraGrid();
            this.tblOperation = new TableLayoutPanelExtended();
            this.btnOffOperation = new UltraButton();
            this.btnNightOperation = new UltraButton();
            this.btnDayOperation = new UltraButton();
            this.tblPercentage = new TableLayoutPanelExtended();
            this.btnPercentage50 = new UltraButton();
            this.btnPercentage40 = new UltraButton();
            this.btnPercentage10 = new UltraButton();
            this.btnPercentage0 = new UltraButton();
            this.btnPercentage30 = new UltraButton();
            this.btnPercentage20 = new UltraButton();
            this.btnPercentage60 = new UltraButton();
            this.btnPercentage70 = new UltraButton();
            this.btnPercentage80 = new UltraButton();
            this.btnPercentage90 = new UltraButton();
            this.btnPercentage100 = new UltraButton();
            this.btnPercentageOk = new UltraButton();
            this.tblState = new TableLayoutPanelExtended();
            this.btnStateOn = new UltraButton();
            this.btnStateOff = new UltraButton();
            this.tblOperationReadOnly = new TableLayoutPanelExtended();
            this.lblOffOperation = new UltraLabel();
            this.lblNightOperation = new UltraLabel();
            this.picNightOperation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.picDayOperation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblDayOperation = new UltraLabel();
            this.picOffOperation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tblStateReadOnly = new TableLayoutPanelExtended();
            this.lblStateOff = new UltraLabel();
            this.picStateOn = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblStateOn = new UltraLabel();
            this.picStateOff = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.helpProvider1 = new HelpProvider();
            ((ISupportInitialize)this.unePercentage).BeginInit();
            ((ISupportInitialize)this.ultraToolbarsManager).BeginInit();
            this.tblTimeSchedule.SuspendLayout();
            ((ISupportInitialize)this.grdTimeSchedule).BeginInit();
            this.tblOperation.SuspendLayout();
            this.tblPercentage.SuspendLayout();
            this.tblState.SuspendLayout();
            this.tblOperationReadOnly.SuspendLayout();
            this.tblStateReadOnly.SuspendLayout();
            this.SuspendLayout();
            // 
            // unePercentage
            // 
            this.helpProvider1.SetHelpKeyword(this.unePercentage, resources.GetString("unePercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.unePercentage, (HelpNavigator)resources.GetObject("unePercentage.HelpNavigator"));
            resources.ApplyResources(this.unePercentage, "unePercentage");
            this.unePercentage.MaskInput = "nnn%";
            this.unePercentage.MaxValue = 100;
            this.unePercentage.MinValue = 0;
            this.unePercentage.Name = "unePercentage";
            this.unePercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePercentage, (bool)resources.GetObject("unePercentage.ShowHelp"));
            this.unePercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.unePercentage.ValueChanged += new EventHandler(this.UnePercentageValueChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "green.ico");
            this.imageList.Images.SetKeyName(1, "yellow.ico");
            this.imageList.Images.SetKeyName(2, "white.ico");
            this.imageList.Images.SetKeyName(3, "r51g255.ico");
            this.imageList.Images.SetKeyName(4, "r102g255.ico");
            this.imageList.Images.SetKeyName(5, "r153g255.ico");
            this.imageList.Images.SetKeyName(6, "r204g255.ico");
            this.imageList.Images.SetKeyName(7, "r255g51.ico");
            this.imageList.Images.SetKeyName(8, "r255g102.ico");
            this.imageList.Images.SetKeyName(9, "r255g153.ico");
            this.imageList.Images.SetKeyName(10, "r255g204.ico");
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // _TimeScheduleUserControl_Toolbars_Dock_Area_Top
            // 
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._TimeScheduleUserControl_Toolbars_Dock_Area_Top, "_TimeScheduleUserControl_Toolbars_Dock_Area_Top");
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top.Name = "_TimeScheduleUserControl_Toolbars_Dock_Area_Top";
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            // 
            // _TimeScheduleUserControl_Toolbars_Dock_Area_Bottom
            // 
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom, "_TimeScheduleUserControl_Toolbars_Dock_Area_Bottom");
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom.Name = "_TimeScheduleUserControl_Toolbars_Dock_Area_Bottom";
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _TimeScheduleUserControl_Toolbars_Dock_Area_Left
            // 
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._TimeScheduleUserControl_Toolbars_Dock_Area_Left, "_TimeScheduleUserControl_Toolbars_Dock_Area_Left");
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left.Name = "_TimeScheduleUserControl_Toolbars_Dock_Area_Left";
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _TimeScheduleUserControl_Toolbars_Dock_Area_Right
            // 
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(this._TimeScheduleUserControl_Toolbars_Dock_Area_Right, "_TimeScheduleUserControl_Toolbars_Dock_Area_Right");
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right.Name = "_TimeScheduleUserControl_Toolbars_Dock_Area_Right";
            this._TimeScheduleUserControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // tblTimeSchedule
            // 
            resources.ApplyResources(this.tblTimeSchedule, "tblTimeSchedule");
            this.tblTimeSchedule.Controls.Add(this.uctrlTimeScheduleLegend, 1, 0);
            this.tblTimeSchedule.Controls.Add(this.tblOperation, 0, 1);
            this.tblTimeSchedule.Controls.Add(this.tblPercentage, 0, 3);
            this.tblTimeSchedule.Controls.Add(this.tblState, 0, 4);
            this.tblTimeSchedule.Controls.Add(this.tblOperationReadOnly, 0, 2);
            this.tblTimeSchedule.Controls.Add(this.tblStateReadOnly, 0, 5);
            this.tblTimeSchedule.Controls.Add(this.grdTimeSchedule, 0, 0);
            this.tblTimeSchedule.Name = "tblTimeSchedule";
            // 
            // uctrlTimeScheduleLegend
            // 
            resources.ApplyResources(this.uctrlTimeScheduleLegend, "uctrlTimeScheduleLegend");
            this.uctrlTimeScheduleLegend.Name = "uctrlTimeScheduleLegend";
            this.tblTimeSchedule.SetRowSpan(this.uctrlTimeScheduleLegend, 6);
            // 
            // grdTimeSchedule
            // 
            layoutAppearance.BackColor = SystemColors.Window;
            layoutAppearance.BorderColor = SystemColors.InactiveCaption;
            this.grdTimeSchedule.DisplayLayout.Appearance = layoutAppearance;
            this.grdTimeSchedule.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.grdTimeSchedule.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            groupByBoxAppearance.BackColor = SystemColors.ActiveBorder;
            groupByBoxAppearance.BackColor2 = SystemColors.ControlDark;
            groupByBoxAppearance.BackGradientStyle = GradientStyle.Vertical;
            groupByBoxAppearance.BorderColor = SystemColors.Window;
            this.grdTimeSchedule.DisplayLayout.GroupByBox.Appearance = groupByBoxAppearance;
            groupByBoxBandLabelAppearance.ForeColor = SystemColors.GrayText;
            this.grdTimeSchedule.DisplayLayout.GroupByBox.BandLabelAppearance = groupByBoxBandLabelAppearance;
            this.grdTimeSchedule.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            groupByBoxPromptAppearance.BackColor = SystemColors.ControlLightLight;
            groupByBoxPromptAppearance.BackColor2 = SystemColors.Control;
            groupByBoxPromptAppearance.BackGradientStyle = GradientStyle.Horizontal;
            groupByBoxPromptAppearance.ForeColor = SystemColors.GrayText;
            this.grdTimeSchedule.DisplayLayout.GroupByBox.PromptAppearance = groupByBoxPromptAppearance;
            this.grdTimeSchedule.DisplayLayout.MaxColScrollRegions = 1;
            this.grdTimeSchedule.DisplayLayout.MaxRowScrollRegions = 1;
            activeCellAppearance.BackColor = SystemColors.Window;
            activeCellAppearance.ForeColor = SystemColors.ControlText;
            this.grdTimeSchedule.DisplayLayout.Override.ActiveCellAppearance = activeCellAppearance;
            activeRowAppearance.BackColor = SystemColors.Highlight;
            activeRowAppearance.ForeColor = SystemColors.HighlightText;
            this.grdTimeSchedule.DisplayLayout.Override.ActiveRowAppearance = activeRowAppearance;
            this.grdTimeSchedule.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.grdTimeSchedule.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            cardAreaAppearance.BackColor = SystemColors.Window;
            this.grdTimeSchedule.DisplayLayout.Override.CardAreaAppearance = cardAreaAppearance;
            cellAppearance.BorderColor = Color.Silver;
            cellAppearance.TextTrimming = TextTrimming.EllipsisCharacter;
            this.grdTimeSchedule.DisplayLayout.Override.CellAppearance = cellAppearance;
            this.grdTimeSchedule.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.grdTimeSchedule.DisplayLayout.Override.CellPadding = 0;
            groupByRowAppearance.BackColor = SystemColors.Control;
            groupByRowAppearance.BackColor2 = SystemColors.ControlDark;
            groupByRowAppearance.BackGradientAlignment = GradientAlignment.Element;
            groupByRowAppearance.BackGradientStyle = GradientStyle.Horizontal;
            groupByRowAppearance.BorderColor = SystemColors.Window;
            this.grdTimeSchedule.DisplayLayout.Override.GroupByRowAppearance = groupByRowAppearance;
            resources.ApplyResources(headerAppearance, "appearance26");
            this.grdTimeSchedule.DisplayLayout.Override.HeaderAppearance = headerAppearance;
            this.grdTimeSchedule.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.grdTimeSchedule.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            rowAppearance.BackColor = SystemColors.Window;
            rowAppearance.BorderColor = Color.Silver;
            this.grdTimeSchedule.DisplayLayout.Override.RowAppearance = rowAppearance;
            this.grdTimeSchedule.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            templateAddRowAppearance.BackColor = SystemColors.ControlLight;
            this.grdTimeSchedule.DisplayLayout.Override.TemplateAddRowAppearance = templateAddRowAppearance;
            this.grdTimeSchedule.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.grdTimeSchedule.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.grdTimeSchedule.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.helpProvider1.SetHelpKeyword(this.grdTimeSchedule, resources.GetString("grdTimeSchedule.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdTimeSchedule, (HelpNavigator)resources.GetObject("grdTimeSchedule.HelpNavigator"));
            resources.ApplyResources(this.grdTimeSchedule, "grdTimeSchedule");
            this.grdTimeSchedule.Name = "grdTimeSchedule";
            this.helpProvider1.SetShowHelp(this.grdTimeSchedule, (bool)resources.GetObject("grdTimeSchedule.ShowHelp"));
            // 
            // tblOperation
            // 
            resources.ApplyResources(this.tblOperation, "tblOperation");
            this.tblOperation.Controls.Add(this.btnOffOperation, 2, 0);
            this.tblOperation.Controls.Add(this.btnNightOperation, 1, 0);
            this.tblOperation.Controls.Add(this.btnDayOperation, 0, 0);
            this.tblOperation.Name = "tblOperation";
            // 
            // btnOffOperation
            // 
            offOperationAppearance.Image = "white.ico";
            resources.ApplyResources(offOperationAppearance, "appearance1");
            this.btnOffOperation.Appearance = offOperationAppearance;
            this.helpProvider1.SetHelpKeyword(this.btnOffOperation, resources.GetString("btnOffOperation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOffOperation, (HelpNavigator)resources.GetObject("btnOffOperation.HelpNavigator"));
            this.btnOffOperation.ImageList = this.imageList;
            resources.ApplyResources(this.btnOffOperation, "btnOffOperation");
            this.btnOffOperation.Name = "btnOffOperation";
            this.helpProvider1.SetShowHelp(this.btnOffOperation, (bool)resources.GetObject("btnOffOperation.ShowHelp"));
            // 
            // btnNightOperation
            // 
            nightOperationAppearance.Image = "yellow.ico";
            this.btnNightOperation.Appearance = nightOperationAppearance;
            this.helpProvider1.SetHelpKeyword(this.btnNightOperation, resources.GetString("btnNightOperation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnNightOperation, (HelpNavigator)resources.GetObject("btnNightOperation.HelpNavigator"));
            this.btnNightOperation.ImageList = this.imageList;
            resources.ApplyResources(this.btnNightOperation, "btnNightOperation");
            this.btnNightOperation.Name = "btnNightOperation";
            this.helpProvider1.SetShowHelp(this.btnNightOperation, (bool)resources.GetObject("btnNightOperation.ShowHelp"));
            // 
            // btnDayOperation
            // 
            dayOperationAppearance.Image = "green.ico";
            this.btnDayOperation.Appearance = dayOperationAppearance;
            this.helpProvider1.SetHelpKeyword(this.btnDayOperation, resources.GetString("btnDayOperation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnDayOperation, (HelpNavigator)resources.GetObject("btnDayOperation.HelpNavigator"));
            this.btnDayOperation.ImageList = this.imageList;
            resources.ApplyResources(this.btnDayOperation, "btnDayOperation");
            this.btnDayOperation.Name = "btnDayOperation";
            this.helpProvider1.SetShowHelp(this.btnDayOperation, (bool)resources.GetObject("btnDayOperation.ShowHelp"));
            // 
            // tblPercentage
            // 
            resources.ApplyResources(this.tblPercentage, "tblPercentage");
            this.tblPercentage.Controls.Add(this.btnPercentage50, 5, 0);
            this.tblPercentage.Controls.Add(this.btnPercentage40, 4, 0);
            this.tblPercentage.Controls.Add(this.btnPercentage10, 1, 0);
            this.tblPercentage.Controls.Add(this.btnPercentage0, 0, 0);
            this.tblPercentage.Controls.Add(this.btnPercentage30, 3, 0);
            this.tblPercentage.Controls.Add(this.btnPercentage20, 2, 0);
            this.tblPercentage.Controls.Add(this.btnPercentage60, 0, 1);
            this.tblPercentage.Controls.Add(this.btnPercentage70, 1, 1);
            this.tblPercentage.Controls.Add(this.btnPercentage80, 2, 1);
            this.tblPercentage.Controls.Add(this.btnPercentage90, 3, 1);
            this.tblPercentage.Controls.Add(this.btnPercentage100, 4, 1);
            this.tblPercentage.Controls.Add(this.btnPercentageOk, 8, 0);
            this.tblPercentage.Controls.Add(this.unePercentage, 7, 0);
            this.tblPercentage.Name = "tblPercentage";
            // 
            // btnPercentage50
            // 
            percentage50Appearance.Image = "yellow.ico";
            this.btnPercentage50.Appearance = percentage50Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage50, resources.GetString("btnPercentage50.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage50, (HelpNavigator)resources.GetObject("btnPercentage50.HelpNavigator"));
            this.btnPercentage50.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage50, "btnPercentage50");
            this.btnPercentage50.Name = "btnPercentage50";
            this.helpProvider1.SetShowHelp(this.btnPercentage50, (bool)resources.GetObject("btnPercentage50.ShowHelp"));
            // 
            // btnPercentage40
            // 
            percentage40Appearance.Image = "r255g204.ico";
            this.btnPercentage40.Appearance = percentage40Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage40, resources.GetString("btnPercentage40.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage40, (HelpNavigator)resources.GetObject("btnPercentage40.HelpNavigator"));
            this.btnPercentage40.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage40, "btnPercentage40");
            this.btnPercentage40.Name = "btnPercentage40";
            this.helpProvider1.SetShowHelp(this.btnPercentage40, (bool)resources.GetObject("btnPercentage40.ShowHelp"));
            // 
            // btnPercentage10
            // 
            percentage10Appearance.Image = "r255g51.ico";
            this.btnPercentage10.Appearance = percentage10Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage10, resources.GetString("btnPercentage10.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage10, (HelpNavigator)resources.GetObject("btnPercentage10.HelpNavigator"));
            this.btnPercentage10.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage10, "btnPercentage10");
            this.btnPercentage10.Name = "btnPercentage10";
            this.helpProvider1.SetShowHelp(this.btnPercentage10, (bool)resources.GetObject("btnPercentage10.ShowHelp"));
            // 
            // btnPercentage0
            // 
            percentage0Appearance.Image = "white.ico";
            this.btnPercentage0.Appearance = percentage0Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage0, resources.GetString("btnPercentage0.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage0, (HelpNavigator)resources.GetObject("btnPercentage0.HelpNavigator"));
            this.btnPercentage0.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage0, "btnPercentage0");
            this.btnPercentage0.Name = "btnPercentage0";
            this.helpProvider1.SetShowHelp(this.btnPercentage0, (bool)resources.GetObject("btnPercentage0.ShowHelp"));
            // 
            // btnPercentage30
            // 
            percentage30Appearance.Image = "r255g153.ico";
            this.btnPercentage30.Appearance = percentage30Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage30, resources.GetString("btnPercentage30.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage30, (HelpNavigator)resources.GetObject("btnPercentage30.HelpNavigator"));
            this.btnPercentage30.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage30, "btnPercentage30");
            this.btnPercentage30.Name = "btnPercentage30";
            this.helpProvider1.SetShowHelp(this.btnPercentage30, (bool)resources.GetObject("btnPercentage30.ShowHelp"));
            // 
            // btnPercentage20
            // 
            percentage20Appearance.Image = "r255g102.ico";
            this.btnPercentage20.Appearance = percentage20Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage20, resources.GetString("btnPercentage20.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage20, (HelpNavigator)resources.GetObject("btnPercentage20.HelpNavigator"));
            this.btnPercentage20.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage20, "btnPercentage20");
            this.btnPercentage20.Name = "btnPercentage20";
            this.helpProvider1.SetShowHelp(this.btnPercentage20, (bool)resources.GetObject("btnPercentage20.ShowHelp"));
            // 
            // btnPercentage60
            // 
            percentage60Appearance.Image = "r204g255.ico";
            this.btnPercentage60.Appearance = percentage60Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage60, resources.GetString("btnPercentage60.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage60, (HelpNavigator)resources.GetObject("btnPercentage60.HelpNavigator"));
            this.btnPercentage60.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage60, "btnPercentage60");
            this.btnPercentage60.Name = "btnPercentage60";
            this.helpProvider1.SetShowHelp(this.btnPercentage60, (bool)resources.GetObject("btnPercentage60.ShowHelp"));
            // 
            // btnPercentage70
            // 
            percentage70Appearance.Image = "r153g255.ico";
            this.btnPercentage70.Appearance = percentage70Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage70, resources.GetString("btnPercentage70.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage70, (HelpNavigator)resources.GetObject("btnPercentage70.HelpNavigator"));
            this.btnPercentage70.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage70, "btnPercentage70");
            this.btnPercentage70.Name = "btnPercentage70";
            this.helpProvider1.SetShowHelp(this.btnPercentage70, (bool)resources.GetObject("btnPercentage70.ShowHelp"));
            // 
            // btnPercentage80
            // 
            percentage80Appearance.Image = "r102g255.ico";
            this.btnPercentage80.Appearance = percentage80Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage80, resources.GetString("btnPercentage80.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage80, (HelpNavigator)resources.GetObject("btnPercentage80.HelpNavigator"));
            this.btnPercentage80.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage80, "btnPercentage80");
            this.btnPercentage80.Name = "btnPercentage80";
            this.helpProvider1.SetShowHelp(this.btnPercentage80, (bool)resources.GetObject("btnPercentage80.ShowHelp"));
            // 
            // btnPercentage90
            // 
            percentage90Appearance.Image = "r51g255.ico";
            this.btnPercentage90.Appearance = percentage90Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage90, resources.GetString("btnPercentage90.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage90, (HelpNavigator)resources.GetObject("btnPercentage90.HelpNavigator"));
            this.btnPercentage90.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage90, "btnPercentage90");
            this.btnPercentage90.Name = "btnPercentage90";
            this.helpProvider1.SetShowHelp(this.btnPercentage90, (bool)resources.GetObject("btnPercentage90.ShowHelp"));
            // 
            // btnPercentage100
            // 
            percentage100Appearance.Image = "green.ico";
            this.btnPercentage100.Appearance = percentage100Appearance;
            this.helpProvider1.SetHelpKeyword(this.btnPercentage100, resources.GetString("btnPercentage100.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentage100, (HelpNavigator)resources.GetObject("btnPercentage100.HelpNavigator"));
            this.btnPercentage100.ImageList = this.imageList;
            resources.ApplyResources(this.btnPercentage100, "btnPercentage100");
            this.btnPercentage100.Name = "btnPercentage100";
            this.helpProvider1.SetShowHelp(this.btnPercentage100, (bool)resources.GetObject("btnPercentage100.ShowHelp"));
            // 
            // btnPercentageOk
            // 
            this.helpProvider1.SetHelpKeyword(this.btnPercentageOk, resources.GetString("btnPercentageOk.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnPercentageOk, (HelpNavigator)resources.GetObject("btnPercentageOk.HelpNavigator"));
            resources.ApplyResources(this.btnPercentageOk, "btnPercentageOk");
            this.btnPercentageOk.Name = "btnPercentageOk";
            this.helpProvider1.SetShowHelp(this.btnPercentageOk, (bool)resources.GetObject("btnPercentageOk.ShowHelp"));
            this.btnPercentageOk.Click += new EventHandler(this.BtnPercentageOkClick);
            // 
            // tblState
            // 
            resources.ApplyResources(this.tblState, "tblState");
            this.tblState.Controls.Add(this.btnStateOn, 0, 0);
            this.tblState.Controls.Add(this.btnStateOff, 1, 0);
            this.tblState.Name = "tblState";
            // 
            // btnStateOn
            // 
            stateOnAppearance.Image = "green.ico";
            this.btnStateOn.Appearance = stateOnAppearance;
            this.helpProvider1.SetHelpKeyword(this.btnStateOn, resources.GetString("btnStateOn.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnStateOn, (HelpNavigator)resources.GetObject("btnStateOn.HelpNavigator"));
            this.btnStateOn.ImageList = this.imageList;
            resources.ApplyResources(this.btnStateOn, "btnStateOn");
            this.btnStateOn.Name = "btnStateOn";
            this.helpProvider1.SetShowHelp(this.btnStateOn, (bool)resources.GetObject("btnStateOn.ShowHelp"));
            // 
            // btnStateOff
            // 
            stateOffAppearance.Image = "white.ico";
            this.btnStateOff.Appearance = stateOffAppearance;
            this.helpProvider1.SetHelpKeyword(this.btnStateOff, resources.GetString("btnStateOff.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnStateOff, (HelpNavigator)resources.GetObject("btnStateOff.HelpNavigator"));
            this.btnStateOff.ImageList = this.imageList;
            resources.ApplyResources(this.btnStateOff, "btnStateOff");
            this.btnStateOff.Name = "btnStateOff";
            this.helpProvider1.SetShowHelp(this.btnStateOff, (bool)resources.GetObject("btnStateOff.ShowHelp"));
            // 
            // tblOperationReadOnly
            // 
            resources.ApplyResources(this.tblOperationReadOnly, "tblOperationReadOnly");
            this.tblOperationReadOnly.Controls.Add(this.lblOffOperation, 5, 0);
            this.tblOperationReadOnly.Controls.Add(this.lblNightOperation, 3, 0);
            this.tblOperationReadOnly.Controls.Add(this.picNightOperation, 2, 0);
            this.tblOperationReadOnly.Controls.Add(this.picDayOperation, 0, 0);
            this.tblOperationReadOnly.Controls.Add(this.lblDayOperation, 1, 0);
            this.tblOperationReadOnly.Controls.Add(this.picOffOperation, 4, 0);
            this.tblOperationReadOnly.Name = "tblOperationReadOnly";
            this.helpProvider1.SetShowHelp(this.tblOperationReadOnly, (bool)resources.GetObject("tblOperationReadOnly.ShowHelp"));
            // 
            // lblOffOperation
            // 
            resources.ApplyResources(this.lblOffOperation, "lblOffOperation");
            this.helpProvider1.SetHelpKeyword(this.lblOffOperation, resources.GetString("lblOffOperation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOffOperation, (HelpNavigator)resources.GetObject("lblOffOperation.HelpNavigator"));
            this.lblOffOperation.Name = "lblOffOperation";
            this.helpProvider1.SetShowHelp(this.lblOffOperation, (bool)resources.GetObject("lblOffOperation.ShowHelp"));
            // 
            // lblNightOperation
            // 
            resources.ApplyResources(this.lblNightOperation, "lblNightOperation");
            this.helpProvider1.SetHelpKeyword(this.lblNightOperation, resources.GetString("lblNightOperation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNightOperation, (HelpNavigator)resources.GetObject("lblNightOperation.HelpNavigator"));
            this.lblNightOperation.Name = "lblNightOperation";
            this.helpProvider1.SetShowHelp(this.lblNightOperation, (bool)resources.GetObject("lblNightOperation.ShowHelp"));
            // 
            // picNightOperation
            // 
            this.picNightOperation.BackColor = Color.Yellow;
            this.picNightOperation.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this.picNightOperation, "picNightOperation");
            this.picNightOperation.Name = "picNightOperation";
            // 
            // picDayOperation
            // 
            this.picDayOperation.BackColor = Color.Lime;
            this.picDayOperation.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this.picDayOperation, "picDayOperation");
            this.picDayOperation.Name = "picDayOperation";
            // 
            // lblDayOperation
            // 
            resources.ApplyResources(this.lblDayOperation, "lblDayOperation");
            this.helpProvider1.SetHelpKeyword(this.lblDayOperation, resources.GetString("lblDayOperation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDayOperation, (HelpNavigator)resources.GetObject("lblDayOperation.HelpNavigator"));
            this.lblDayOperation.Name = "lblDayOperation";
            this.helpProvider1.SetShowHelp(this.lblDayOperation, (bool)resources.GetObject("lblDayOperation.ShowHelp"));
            // 
            // picOffOperation
            // 
            this.picOffOperation.BackColor = Color.White;
            this.picOffOperation.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this.picOffOperation, "picOffOperation");
            this.picOffOperation.Name = "picOffOperation";
            // 
            // tblStateReadOnly
            // 
            resources.ApplyResources(this.tblStateReadOnly, "tblStateReadOnly");
            this.tblStateReadOnly.Controls.Add(this.lblStateOff, 3, 0);
            this.tblStateReadOnly.Controls.Add(this.picStateOn, 0, 0);
            this.tblStateReadOnly.Controls.Add(this.lblStateOn, 1, 0);
            this.tblStateReadOnly.Controls.Add(this.picStateOff, 2, 0);
            this.tblStateReadOnly.Name = "tblStateReadOnly";
            // 
            // lblStateOff
            // 
            resources.ApplyResources(this.lblStateOff, "lblStateOff");
            this.lblStateOff.Name = "lblStateOff";
            this.helpProvider1.SetShowHelp(this.lblStateOff, (bool)resources.GetObject("lblStateOff.ShowHelp"));
            // 
            // picStateOn
            // 
            this.picStateOn.BackColor = Color.Lime;
            this.picStateOn.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this.picStateOn, "picStateOn");
            this.picStateOn.Name = "picStateOn";
            this.helpProvider1.SetShowHelp(this.picStateOn, (bool)resources.GetObject("picStateOn.ShowHelp"));
            // 
            // lblStateOn
            // 
            resources.ApplyResources(this.lblStateOn, "lblStateOn");
            this.lblStateOn.Name = "lblStateOn";
            this.helpProvider1.SetShowHelp(this.lblStateOn, (bool)resources.GetObject("lblStateOn.ShowHelp"));
            // 
            // picStateOff
            // 
            this.picStateOff.BackColor = Color.White;
            this.picStateOff.BorderShadowColor = Color.Empty;
            resources.ApplyResources(this.picStateOff, "picStateOff");
            this.picStateOff.Name = "picStateOff";
            this.helpProvider1.SetShowHelp(this.picStateOff, (bool)resources.GetObject("picStateOff.ShowHelp"));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // TimeScheduleUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblTimeSchedule);
            this.Controls.Add(this._TimeScheduleUserControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TimeScheduleUserControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TimeScheduleUserControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TimeScheduleUserControl_Toolbars_Dock_Area_Top);
            this.Name = "TimeScheduleUserControl";
            ((ISupportInitialize)this.unePercentage).EndInit();
            ((ISupportInitialize)this.ultraToolbarsManager).EndInit();
            this.tblTimeSchedule.ResumeLayout(false);
            this.tblTimeSchedule.PerformLayout();
            ((ISupportInitialize)this.grdTimeSchedule).EndInit();
            this.tblOperation.ResumeLayout(false);
            this.tblPercentage.ResumeLayout(false);
            this.tblPercentage.PerformLayout();
            this.tblState.ResumeLayout(false);
            this.tblOperationReadOnly.ResumeLayout(false);
            this.tblOperationReadOnly.PerformLayout();
            this.tblStateReadOnly.ResumeLayout(false);
            this.tblStateReadOnly.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
