/*
 * A WinForms results view that shows per-room results either as a scatter chart over coloured
 * background bands, or as an hour-list grid that can be exported to Excel. The constructor builds
 * the controls, fixes the chart axes, checks the first item of every option set and only then
 * creates the ResultsATGPresenter. After that, every option-set or room change goes through
 * UpdateData to the presenter's UpdateData. The getter properties turn the option-set DataValue
 * strings into presenter enums, and the DataTable setters bind data to the chart and grids. When
 * the chart redraws, FillSceneGraph asks the presenter for per-class temperature limits to draw
 * the bands behind the points.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Charts;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class ResultsATGUserControl : ViewBase, IResultsATGView, IResultsUserControl
    {
        #region Fields
        // For the room numbers dropdownbox
        private Dictionary<int, string> roomlist = new Dictionary<int, string>();

        // The colors for the background parts of the chart
        private readonly Color classAhighColor = Color.FromArgb(255, 210, 210);
        private readonly Color classBhighColor = Color.FromArgb(254, 167, 167);
        private readonly Color classChighColor = Color.FromArgb(255, 97, 79);
        /// <summary>
        /// The "low" colours are used for the ClassI, ClassII and ClassIII bands, matching how
        /// BuildingClass pairs vliClassA with ClassI when "too cold" is selected.
        /// </summary>
        private readonly Color classAlowColor = Color.FromArgb(215, 231, 255);
        private readonly Color classBlowColor = Color.FromArgb(176, 179, 255);
        private readonly Color classClowColor = Color.FromArgb(102, 114, 255);
        #endregion

        #region Constructor, init and closing
        public ResultsATGUserControl()
        {
            InitializeComponent();
            InitializeChart();

            // The tooltip text comes from the resource file, so it follows the UI language just as
            // the Title does.
            AddTooltip(btnExportToExcel, ResultsATGUserControlResources.SaveTableToolTip);
            
            // Select the first option of every option set
            optPeriod.CheckedIndex = 0;
            optTemperature.CheckedIndex = 0;
            optBuildingtype.CheckedIndex = 0;
            optVisualizationType.CheckedIndex = 0;
            optBuildingClass.CheckedIndex = 0;
            optHourlistType.CheckedIndex = 0;

            // The presenter is created after the CheckedIndex assignments on purpose. UpdateData
            // ignores events while ViewPresenter is null, so the initial selections do not trigger
            // a data update on a presenter that does not exist yet.
            ViewPresenter = new ResultsATGPresenter(this);

            // This overrides the fixed title set in InitializeComponent with the localized
            // resource text.
            Title = ResultsATGUserControlResources.Title;
        }

        // Initializes the chart
        private void InitializeChart()
        {
            // Fix the x- and y-axis
            chaMain.Chart.Axis.Y.RangeType = AxisRangeType.Custom;
            // The fixed ranges (y from 15 to 30, x from -5 to 30) keep the axis minimum and
            // maximum constant, and FillSceneGraph builds the band polygons from exactly those
            // values.
            chaMain.Chart.Axis.Y.RangeMax = 30;
            chaMain.Chart.Axis.Y.RangeMin = 15;
            chaMain.Chart.Axis.X.RangeType = AxisRangeType.Custom;
            chaMain.Chart.Axis.X.RangeMax = 30;
            chaMain.Chart.Axis.X.RangeMin = -5;
            chaMain.Chart.Axis.Y.Extent = 30;
            chaMain.Chart.Axis.X.Extent = 30;
            chaMain.Chart.ScatterChart.Icon = SymbolIcon.Circle;

            // Colors the points
            chaMain.Chart.ColorModel.CustomPalette = new []{Color.Black};

            // A routine that draws the background of the graph
            chaMain.Chart.FillSceneGraph += chaMain_FillSceneGraph;
        }

        // Adds a tooltip to a button
        private void AddTooltip(Control control, string toolTipText)
        {
            var info = ultraToolTipManager.GetUltraToolTip(control);
            info.ToolTipText = toolTipText;
            info.ToolTipImage = ToolTipImage.Info;
            info.ToolTipTitle = string.Empty;
            info.Enabled = DefaultableBoolean.False;
        }

        // Function that draws a polygon on the chart
        private void DrawPolygon(SceneGraph scene, DataPoint[] points, Color color, int position)
        {
            // The clone gives each polygon its own array. FillSceneGraph reuses one points array
            // and overwrites it for the next band, which would otherwise change vertices already
            // handed over.
            var polygon = new Polygon((DataPoint[])points.Clone())
            {
                PE = { Stroke = color, Fill = color }
            };
            // The index fixes where the polygon sits in the scene graph's primitive list.
            // FillSceneGraph uses indices 4 to 9 so that the bands lie between the two clipping
            // contexts it inserts at 2 and 10.
            scene.Insert(position, polygon);
        }

        // Translates the captions and items if needed in a datatable
        public DataTable TranslateDataTableCaptions(DataTable table)
        {
            // Use the resource manager to load the correct translation resource file
            var resources = ResultsATGUserControlResources.ResourceManager;

            // Change all captions
            foreach (DataColumn column in table.Columns)
            {
                // Each caption is used as a resource key, so a column whose caption has no
                // matching resource entry does not get a translated caption.
                column.Caption = resources.GetString(column.Caption);
            }

            // Change all descriptions (not all tables have descriptions)
            foreach (DataRow row in table.Rows)
            {
                // Only tables that have a Description column have their cell text translated,
                // again using the cell text as the key; other tables pass through with only their
                // captions changed.
                if (table.Columns.Contains("Description"))
                {
                    row["Description"] = resources.GetString(row["Description"].ToString());
                }
            }

            // The same DataTable instance is returned, changed in place, so the grid setters bind
            // the caller's table, not a copy.
            return table;
        }
        #endregion

        #region Events and event handlers
        // The event handler for drawing the background of the chart
        private void chaMain_FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // Get the data from the presenter (to get the correct maximum temperature values)
            var presenter = (ResultsATGPresenter)ViewPresenter;

            // Initialize scene and get the inner bounds
            var layer = e.ChartCore.GetChartLayer();
            // The first GraphicsContext is clipped to the chart layer's outer bound and inserted
            // at index 2, before the band polygons, so the bands are clipped to that area.
            var scene = new GraphicsContext();
            scene.SetClipBounds(layer.OuterBound);
            e.SceneGraph.Insert(2, scene);

            // Get the x- and y-axis
            var xaxis = e.Grid["X"] as IAdvanceAxis;
            // Map converts a data value to a pixel coordinate, and the int casts truncate it. The
            // starting five points trace the plot rectangle; points[2] and points[3] are both the
            // top-right corner.
            var yaxis = e.Grid["Y"] as IAdvanceAxis;

            // Make polygons for the background for every class
            DataPoint[] points = new[]
                {
                    new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(yaxis.Minimum)),
                    new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(yaxis.Minimum)),
                    new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(yaxis.Maximum)),
                    new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(yaxis.Maximum)),
                    new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(yaxis.Maximum))
                };

            // For each upper band, points 0–2 follow the presenter's limit curve at the axis
            // minimum, at one inner x value and at the axis maximum. Points 3 and 4 stay at the
            // top-right and top-left corners, so the polygon covers the area from the curve up to
            // the top edge. For ClassA the inner x value is 12.
            points[0] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassA)));
            points[1] = new DataPoint((int)xaxis.Map(12), (int)yaxis.Map(presenter.GetMaximumTemperatureValue(12, ResultsATGPresenter.BuildingClasses.ClassA)));
            points[2] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Maximum, ResultsATGPresenter.BuildingClasses.ClassA)));
            DrawPolygon(e.SceneGraph, points, classAhighColor, 4);

            points[0] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassB)));
            // Same shape as the ClassA band, but the inner sample is at x = 10.7.
            points[1] = new DataPoint((int)xaxis.Map(10.7), (int)yaxis.Map(presenter.GetMaximumTemperatureValue(10.7, ResultsATGPresenter.BuildingClasses.ClassB)));
            points[2] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Maximum, ResultsATGPresenter.BuildingClasses.ClassB)));
            DrawPolygon(e.SceneGraph, points, classBhighColor, 5);

            points[0] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassC)));
            // Same shape again, with the inner sample at x = 9.7; this band is inserted last of
            // the three upper bands, at index 6.
            points[1] = new DataPoint((int)xaxis.Map(9.7), (int)yaxis.Map(presenter.GetMaximumTemperatureValue(9.7, ResultsATGPresenter.BuildingClasses.ClassC)));
            points[2] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Maximum, ResultsATGPresenter.BuildingClasses.ClassC)));
            DrawPolygon(e.SceneGraph, points, classChighColor, 6);

            // Points 3 and 4 are moved to the bottom-right and bottom-left corners. The three
            // lower bands therefore fill from their curve down to the bottom edge instead of up to
            // the top.
            points[3] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(yaxis.Minimum));
            points[4] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(yaxis.Minimum));

            // Points 0 and 1 are the same point, so the lower boundary is a single straight
            // segment from the axis minimum to the maximum. The five-point polygon then
            // degenerates to four distinct vertices.
            points[0] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassI)));
            points[1] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassI)));
            points[2] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Maximum, ResultsATGPresenter.BuildingClasses.ClassI)));
            DrawPolygon(e.SceneGraph, points, classAlowColor, 7);

            points[0] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassII)));
            points[1] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassII)));
            points[2] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Maximum, ResultsATGPresenter.BuildingClasses.ClassII)));
            DrawPolygon(e.SceneGraph, points, classBlowColor, 8);

            points[0] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassIII)));
            points[1] = new DataPoint((int)xaxis.Map(xaxis.Minimum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Minimum, ResultsATGPresenter.BuildingClasses.ClassIII)));
            points[2] = new DataPoint((int)xaxis.Map(xaxis.Maximum), (int)yaxis.Map(presenter.GetMaximumTemperatureValue((double)xaxis.Maximum, ResultsATGPresenter.BuildingClasses.ClassIII)));
            DrawPolygon(e.SceneGraph, points, classClowColor, 9);

            // Set the scene to fit the inside of the chart
            scene = new GraphicsContext();
            // A second context, clipped to the border layer's outer bounds and inserted at index
            // 10 after the six bands, switches clipping again for the primitives that come after
            // it.
            scene.SetClipBounds(e.ChartCore.GetBorderLayer().GetOuterBounds());
            e.SceneGraph.Insert(10, scene);
        }

        // Event handler for when a setting is changed by the user
        private void UpdateData(object sender, System.EventArgs e)
        {
            // When the presenter is not initialized, the chart does not need to be updated (the program is loaded)
            if (ViewPresenter != null)
            {
                ((ResultsATGPresenter)ViewPresenter).UpdateData();
            }
        }

        // Change the view if another visualization type (chart or hourlist) is selected
        private void optVisualizationType_ValueChanged(object sender, System.EventArgs e)
        {
            // With nothing checked, both panels keep their current visibility.
            if (optVisualizationType.CheckedItem != null)
            {
                // Any checked value other than "vliChart" shows the hour list, so the two panels
                // are never shown together.
                if (optVisualizationType.CheckedItem.DataValue.ToString() == "vliChart")
                {
                    pnlHourlist.Visible = false;
                    pnlChart.Visible = true;
                }
                else
                {
                    pnlChart.Visible = false;
                    pnlHourlist.Visible = true;
                }
            }
        }

        private void btnExportToExcel_Click(object sender, System.EventArgs e)
        {
            // The dialog only offers .xls; if the user cancels, nothing is exported.
            var saver = new SaveFileDialog { Filter = "Excel file (*.xls)|*.xls" };
            if (saver.ShowDialog() == DialogResult.OK)
            {
                var excelExporter = new UltraGridExcelExporter();
                var workbook = new Infragistics.Excel.Workbook();
                // The grid is exported into a new workbook that holds one sheet named "Results",
                // which is then saved to the path the user chose.
                workbook.Worksheets.Add("Results");
                excelExporter.Export(uCtrlHourlist.Grid, workbook);
                workbook.Save(saver.FileName.ToString());
            }
        }
        #endregion

        #region Properties
        // The source used for the graph
        public ResultsInfo ResultsInfo { get; set; }

        // For the room numbers dropdownbox
        public Dictionary<int, string> Roomlist
        {
            get
            {
                return roomlist;
            }
            set
            {
                // Only the dictionary values (display texts) go into the combo box, so the keys
                // are lost there. SelectedRoomnumber has to look a key up again by its text.
                roomlist = value;
                cmbRoomnumber.DataSource = roomlist.Values.ToList();
                // This selects by display text "1", not by key 1; the two only match if the room
                // list uses that text.
                cmbRoomnumber.SelectedItem = "1";
            }
        }
        public int SelectedRoomnumber
        {
            get
            {
                if (cmbRoomnumber.SelectedItem != null)
                {
                    // First throws InvalidOperationException when no room has the selected text.
                    // If several rooms share a text, the first one in the dictionary's enumeration
                    // wins.
                    return roomlist.First(room => room.Value == cmbRoomnumber.SelectedItem.ToString()).Key;
                }

                return 1; // if this is not set, the results are totally screwed up
            }
        }

        // Property to make the export to png disabled
        public bool ExportIsAllowed
        {
            get
            {
                // The value is forwarded to the chart control; this view keeps no copy of its own.
                return chaMain.ExportIsAllowed;
            }
            set
            {
                chaMain.ExportIsAllowed = value;
            }
        }

        // Chart
        public DataTable ChartData { set { chaMain.Chart.DataSource = value; } }

        // Building classes spreadsheet
        public DataTable SpreadsheetBuildingclassesData { set { uCtrlBuildingclasses.Grid.DataSource = TranslateDataTableCaptions(value); } }

        // Hourlist spreadsheet
        public DataTable SpreadsheetHourlistData { set { uCtrlHourlist.Grid.DataSource = TranslateDataTableCaptions(value); } }

        // Period
        public ResultsATGPresenter.Periods Period
        {
            get
            {
                // Each getter compares the checked item's DataValue with the strings set in
                // InitializeComponent. For Period, the fallback (TotalPeriod) is also the first
                // item, which the constructor checks.
                if (optPeriod.CheckedItem != null)
                {
                    if (optPeriod.CheckedItem.DataValue.ToString() == "vliTotalperiod")
                    {
                        return ResultsATGPresenter.Periods.TotalPeriod;       
                    }
                    if (optPeriod.CheckedItem.DataValue.ToString() == "vliUtilizationperiod")
                    {
                        return ResultsATGPresenter.Periods.UtilizationPeriod;
                    }
                }

                return ResultsATGPresenter.Periods.TotalPeriod;
            }
        }

        // Buildingtype
        public ResultsATGPresenter.Buildingtypes Buildingtype
        {
            get
            {
                if (optBuildingtype.CheckedItem != null)
                {
                    if (optBuildingtype.CheckedItem.DataValue.ToString() == "vliAlpha")
                    {
                        return ResultsATGPresenter.Buildingtypes.Alpha;       
                    }
                    if (optBuildingtype.CheckedItem.DataValue.ToString() == "vliBeta")
                    {
                        return ResultsATGPresenter.Buildingtypes.Beta;
                    }
                }

                return ResultsATGPresenter.Buildingtypes.Alpha;
            }
        }

        // Temperature
        public ResultsATGPresenter.Temperatures Temperature
        {
            get
            {
                // Here the fallback is Air, but the first item, which the constructor checks, is
                // "vliComfort". So with no selection the result differs from the initial
                // selection.
                if (optTemperature.CheckedItem != null)
                {
                    if (optTemperature.CheckedItem.DataValue.ToString() == "vliAir")
                    {
                        return ResultsATGPresenter.Temperatures.Air;       
                    }
                    if (optTemperature.CheckedItem.DataValue.ToString() == "vliComfort")
                    {
                        return ResultsATGPresenter.Temperatures.Comfort;
                    }
                }

                return ResultsATGPresenter.Temperatures.Air;
            }
        }

        // Building Class
        public ResultsATGPresenter.BuildingClasses BuildingClass
        {
            get
            {
                // Two option sets combine into one result. "vliTooCold" maps classes C, B, A to
                // ClassIII, ClassII, ClassI; any other hour-list type maps them to ClassC, ClassB,
                // ClassA. For example, "vliTooWarm" with "vliClassB" gives ClassB. The
                // constructor's initial choices ("vliTooCold", "vliClassC") give ClassIII, which
                // is also the fallback.
                if (optHourlistType.CheckedItem != null && optBuildingClass.CheckedItem != null)
                {
                    if (optHourlistType.CheckedItem.DataValue.ToString() == "vliTooCold")
                    {
                        if (optBuildingClass.CheckedItem.DataValue.ToString() == "vliClassC")
                        {
                            return ResultsATGPresenter.BuildingClasses.ClassIII;
                        }
                        if (optBuildingClass.CheckedItem.DataValue.ToString() == "vliClassB")
                        {
                            return ResultsATGPresenter.BuildingClasses.ClassII;
                        }
                        if (optBuildingClass.CheckedItem.DataValue.ToString() == "vliClassA")
                        {
                            return ResultsATGPresenter.BuildingClasses.ClassI;
                        }
                    }
                    else
                    {
                        if (optBuildingClass.CheckedItem.DataValue.ToString() == "vliClassC")
                        {
                            return ResultsATGPresenter.BuildingClasses.ClassC;
                        }
                        if (optBuildingClass.CheckedItem.DataValue.ToString() == "vliClassB")
                        {
                            return ResultsATGPresenter.BuildingClasses.ClassB;
                        }
                        if (optBuildingClass.CheckedItem.DataValue.ToString() == "vliClassA")
                        {
                            return ResultsATGPresenter.BuildingClasses.ClassA;
                        }                        
                    }
                }
                
                return ResultsATGPresenter.BuildingClasses.ClassIII;
            }
        }
        #endregion

        #region Error handling
        // Shows that something went terribly wrong and results can't be computed 
        public void ShowResultsError()
        {
            // The chart, room and settings group boxes are hidden and only the error label stays
            // visible.
            egbChart.Visible = false;
            egbRoomnumber.Visible = false;
            egbSettings.Visible = false;
            lblError.Visible = true;
        }
        #endregion
    }
}
