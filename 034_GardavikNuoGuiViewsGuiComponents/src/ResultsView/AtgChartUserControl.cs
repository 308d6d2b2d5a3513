/*
 * Shows ATG results as a 2D scatter chart inside a wrapped chart control. Points are split into
 * series by data column 4, and the Y axis is fixed at 15 to 30. Each time the chart builds its
 * scene graph, the control paints one filled polygon per temperature class behind the points and
 * draws a black rectangle around the axis range. The polygon shapes come from the presenter. The
 * constructor that takes settings builds that presenter from services in the service locator.
 * Chart event handlers are attached only by EndInitView and are detached again in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    /// <summary>
    /// Creates the ATG Chart screen
    /// </summary>
    public class AtgChartUserControl : UserControlBase, IAtgChartView, Presenters.Library.DisplayControl.IDisposableImageProducer
    {
        /// <summary>
        /// Zero-based index of the data table column whose values split the scatter points into
        /// separate series.
        /// </summary>
        private const int ColumnGroupByIndex = 4;
        /// <summary>
        /// Keys used to look up the axes in the scene-graph grid passed to FillSceneGraph.
        /// </summary>
        private const string XKey = "X";
        private const string YKey = "Y";

        /// <summary>
        /// Fixed fill color for each temperature class. Its keys also decide which class regions
        /// ChaMainFillSceneGraph draws.
        /// </summary>
        private readonly Dictionary<AtgTemperatureClassType, Color> _temperatureClassColors = new Dictionary<AtgTemperatureClassType, Color>
            {
                { AtgTemperatureClassType.ClassAbHigh, Color.FromArgb(255, 210, 210) },
                { AtgTemperatureClassType.ClassBcHigh, Color.FromArgb(254, 167, 167) },
                { AtgTemperatureClassType.ClassCdHigh, Color.FromArgb(255, 97, 79) },
                { AtgTemperatureClassType.ClassAbLow, Color.FromArgb(215, 231, 255) },
                { AtgTemperatureClassType.ClassBcLow, Color.FromArgb(176, 179, 255) },
                { AtgTemperatureClassType.ClassCdLow, Color.FromArgb(102, 114, 255) },
            };

        public AtgChartUserControl()
        {
            InitializeComponent();
            // Chart setup runs after InitializeComponent because it configures chaMain, which that
            // method creates.
            InitializeChart();
        }

        public AtgChartUserControl(AtgDisplaySettings settings, Variant variant)
            : this()
        {
            // In the designer no presenter is created, so Presenter stays null there and with the
            // parameterless constructor.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var licenseProvider = ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
                // The data facade is bound to the project version that is current at construction
                // time.
                var projectVersionDataFacade = new ProjectVersionDataFacade(projectManager.CurrentProjectVersion, dataDefinitionFilter);
                Presenter = new AtgChartPresenter(this, projectVersionDataFacade, pluginModuleInfoContainer, licenseProvider, settings, variant, null);
            }
        }

        /// <summary>
        /// Initializes the presenter but does not show the view
        /// </summary>
        /// <remarks>Used for Reports generation</remarks>
        public void InitWithoutShow()
        {
            // Needs a presenter, which only the settings constructor sets outside design mode.
            Presenter.InitView();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing handlers that were never added does nothing, so this is harmless when
                // EndInitView was never called.
                UnsubscribeFromExternalEvents();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Determines if chart can be saved using the default save implementation
        /// </summary>
        public bool SaveChartIsAllowed
        {
            get => chaMain.SaveChartIsAllowed; 
            set => chaMain.SaveChartIsAllowed = value;
        }

        public Library.Results.ResultsInfo ResultsInfo { get; set; }

        /// <summary>
        /// Determines if table can be saved using the default save implementation
        /// </summary>
        public bool SaveTableIsAllowed
        {
            get => chaMain.SaveTableIsAllowed;
            set => chaMain.SaveTableIsAllowed = value;
        }

        /// <summary>
        /// The presenter
        /// </summary>
        public new AtgChartPresenter Presenter
        {
            // Casts the base presenter. The cast fails if a presenter of another type was assigned
            // to the base.
            get => (AtgChartPresenter)base.Presenter;
            set => base.Presenter = value;
        }

        /// <summary>
        /// Write-only. The table must have a series column at index 4, which the scatter chart
        /// groups by.
        /// </summary>
        public DataTable ChartData
        {
            set
            {
                chaMain.Chart.DataSource = value;
                // Binding right away makes the chart rebuild from the new table, which fires
                // FillSceneGraph again when events are subscribed.
                chaMain.Chart.DataBind();
            }
        }

        /// <summary>
        /// Ends view initialization by setting temperature specific labels, switching axes and subscribing to events
        /// </summary>
        /// <param name="temperatureType">Switches axes if temperature type equals comfort</param>
        public void EndInitView(AtgTemperatureType temperatureType)
        {
            ChangeTemperatureAxis(temperatureType);
            // Handlers are attached here rather than in the constructor, so class regions and the
            // empty-data message appear only after initialization has ended.
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Switches axes depending on temperature type
        /// </summary>
        /// <param name="temperatureType">Switches axes if temperature type equals comfort</param>
        public void ChangeTemperatureAxis(AtgTemperatureType temperatureType)
        {
            SetAxisLabelsAndToolTipGraph(temperatureType);
        }

        /// <summary>
        /// Creates an image of the chart
        /// </summary>
        public Image CreateImage(int width, int height)
        {
            return chaMain.Chart.GetImage(width, height);
        }

        /// <summary>
        /// Saves the chart object, picture, datatable (as specified)
        /// </summary>
        public void SaveChart()
        {
            chaMain.SaveChart();
        }

        /// <summary>
        /// Sends Chart data to excel
        /// </summary>
        /// <param name="worksheetName">Name of the worksheet in excel</param>
        public void ChartToExcel(string worksheetName)
        {
            chaMain.ChartToExcel(worksheetName);
        }

        /// <summary>
        /// Initialize chart for the first time
        /// </summary>
        private void InitializeChart()
        {
            chaMain.Chart.ScatterChart.GroupByColumn = ColumnGroupByIndex;
            chaMain.Chart.ScatterChart.UseGroupByColumn = true;
            // A custom Y range keeps the axis at 15 to 30 whatever the data, while X scales to the
            // data.
            chaMain.Chart.Axis.Y.RangeType = AxisRangeType.Custom;
            chaMain.Chart.Axis.Y.RangeMax = 30;
            chaMain.Chart.Axis.Y.RangeMin = 15;
            chaMain.Chart.Axis.X.RangeType = AxisRangeType.Automatic;
            // Extent is the space reserved for each axis's labels.
            chaMain.Chart.Axis.Y.Extent = 30;
            chaMain.Chart.Axis.X.Extent = 30;
            chaMain.Chart.ScatterChart.Icon = SymbolIcon.Cross;
            // The series formed from column 4 take their colors from this two-entry palette.
            chaMain.Chart.ColorModel.CustomPalette = new[] {
                Color.Black,
                Color.LimeGreen
            };
        }
        
        /// <summary>
        /// Sets temperature specific axis labels 
        /// </summary>
        /// <param name="temperatureType">The temperature type of the view</param>
        private void SetAxisLabelsAndToolTipGraph(AtgTemperatureType temperatureType)
        {
            chaMain.TitleBottom = ResultsAtgUserControlResources.TeRef;
            // Only the left title and the tooltip depend on the temperature type. The bottom title
            // is always the reference temperature label.
            chaMain.TitleLeft = temperatureType == AtgTemperatureType.ComfortTemperature ? ResultsAtgUserControlResources.TiComfort : ResultsAtgUserControlResources.TiAir;
            // The resource strings hold a literal backslash-n, which is turned into a real line
            // break for multi-line tooltips.
            chaMain.TooltipFormatString = temperatureType == AtgTemperatureType.ComfortTemperature ? ResultsAtgUserControlResources.ComfortGraphTooltipFormatString.Replace("\\n", "\n") : ResultsAtgUserControlResources.AirGraphTooltipFormatString.Replace("\\n", "\n");
        }

        private void SubscribeToExternalEvents()
        {
            chaMain.Chart.FillSceneGraph += ChaMainFillSceneGraph;
            chaMain.Chart.InvalidDataReceived += ChartOnInvalidDataReceived;
            chaMain.SaveTableClick += ChaMainSaveTableClick;
        }

        private void UnsubscribeFromExternalEvents()
        {
            chaMain.Chart.FillSceneGraph -= ChaMainFillSceneGraph; 
            chaMain.Chart.InvalidDataReceived -= ChartOnInvalidDataReceived; 
            chaMain.SaveTableClick -= ChaMainSaveTableClick;
        }

        /// <summary>
        /// Draws the temperature class regions into the chart
        /// </summary>
        private void ChaMainFillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // Scene graph positions: with the six classes, the backdrop context goes to 3, the
            // polygons to 4 through 9 and the closing context to 10. This places them early in the
            // graph so the data points are drawn over them.
            var sceneGraphIndex = 2;
            var chartLayer = e.ChartCore.GetChartLayer();
            var graphicsBackdrop = new GraphicsContext();
            // Clipping to the chart layer's outer bound keeps the polygons inserted after this
            // context inside the plot area.
            graphicsBackdrop.SetClipBounds(chartLayer.OuterBound);
            e.SceneGraph.Insert(++sceneGraphIndex, graphicsBackdrop);

            var xAxis = (IAdvanceAxis)e.Grid[XKey];
            var yAxis = (IAdvanceAxis)e.Grid[YKey];
            // If either axis is missing, no regions are drawn, but the clip contexts are still
            // inserted.
            if (xAxis != null && yAxis != null)
            {
                foreach (AtgTemperatureClassType temperatureClassType in _temperatureClassColors.Keys)
                {
                    // Regions are inserted in dictionary order, so a later region covers any
                    // overlap with an earlier one.
                    DrawTemperatureClassRegion(e.SceneGraph, temperatureClassType, xAxis, yAxis, ++sceneGraphIndex);
                }
                // The outline is drawn after the regions so it stays visible on top of them.
                DrawTotalRegionBorder(e.SceneGraph, xAxis, yAxis);
            }
            
            
            var graphicsBorder = new GraphicsContext();
            // Widening the clip again to the border layer lets the remaining primitives draw
            // outside the plot area.
            graphicsBorder.SetClipBounds(e.ChartCore.GetBorderLayer().GetOuterBounds());
            e.SceneGraph.Insert(++sceneGraphIndex, graphicsBorder);
        }

        /// <summary>
        /// Draws one of the temperature class regions
        /// </summary>
        private void DrawTemperatureClassRegion(SceneGraph sceneGraph, AtgTemperatureClassType temperatureClassType, IAdvanceAxis xAxis, IAdvanceAxis yAxis, int position)
        {
            // The presenter returns the region's corners in data units, given the current axis
            // range.
            var temperatureClassRegion = Presenter.GetTemperatureClassRegion(temperatureClassType, xAxis.Minimum, xAxis.Maximum, yAxis.Minimum, yAxis.Maximum);

            // Map turns data values into pixels, and the cast drops any fraction. For example, a
            // mapped 123.7 becomes 123.
            var dataPoints = temperatureClassRegion.Select(keyValuePair => new DataPoint((int)xAxis.Map(keyValuePair.Key), (int)yAxis.Map(keyValuePair.Value))).ToList();
            
            DrawPolygon(sceneGraph, dataPoints, _temperatureClassColors[temperatureClassType], position);
        }

        /// <summary>
        /// Draws the total comfort region border
        /// </summary>
        private void DrawTotalRegionBorder(SceneGraph sceneGraph, IAdvanceAxis xAxis, IAdvanceAxis yAxis)
        {
            // The outline follows the full axis range, not the extent of any region.
            var x1 = (int)xAxis.Map(xAxis.Minimum);
            // The right edge is moved one pixel left of the mapped X maximum.
            var x2 = (int)xAxis.Map(xAxis.Maximum) - 1;
            var y1 = (int)yAxis.Map(yAxis.Minimum);
            var y2 = (int)yAxis.Map(yAxis.Maximum);

            // The four lines trace the rectangle corner to corner and end back at the start point.
            DrawLine(sceneGraph, new Point(x1, y1), new Point(x2, y1), Color.Black);
            DrawLine(sceneGraph, new Point(x2, y1), new Point(x2, y2), Color.Black);
            DrawLine(sceneGraph, new Point(x2, y2), new Point(x1, y2), Color.Black);
            DrawLine(sceneGraph, new Point(x1, y2), new Point(x1, y1), Color.Black);
        }

        private static void DrawPolygon(SceneGraph sceneGraph, List<DataPoint> dataPoints, Color color, int index)
        {
            var polygon = new Polygon(dataPoints.ToArray());
            polygon.PE.Stroke = color;
            // Stroke and fill share one color, so neighbouring regions show no outline of their
            // own.
            polygon.PE.Fill = color;
            sceneGraph.Insert(index, polygon);
        }

        private static void DrawLine(SceneGraph sceneGraph, Point p1, Point p2, Color color)
        {
            var line = new Line(p1, p2);
            line.PE.Stroke = color;
            // Add places the line at the end of the scene graph, so it is drawn after everything
            // already in it.
            sceneGraph.Add(line);
        }

        /// <summary>
        /// Runs when the bound data cannot be plotted, and shows a centered grey message saying no
        /// counting hours are available.
        /// </summary>
        private static void ChartOnInvalidDataReceived(object sender, ChartDataInvalidEventArgs e)
        {
            e.Text = Resources.NoCountingHoursAvailable;
            e.LabelStyle.HorizontalAlign = StringAlignment.Center;
            e.LabelStyle.FontColor = Color.DarkGray;
            var oldFont = e.LabelStyle.Font;
            // Keeps the family and style of the current font and sets the size to 14. The replaced
            // font is disposed because it is no longer used.
            e.LabelStyle.Font = new Font(oldFont.FontFamily, 14, oldFont.Style);
            oldFont.Dispose();
        }
        
        private void ChaMainSaveTableClick(object sender, EventArgs e)
        {
            // Table export uses the worksheet name supplied by the presenter, unlike the public
            // ChartToExcel, which takes the name as an argument.
            chaMain.ChartToExcel(Presenter.GetWorkSheetName());
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Library.Charts.ChartUserControl chaMain;
        private HelpProvider helpProvider1;
        private UltraToolTipManager ultraToolTipManager;

        private void InitializeComponent()
        {
            components = new Container();
            chaMain = new Library.Charts.ChartUserControl();
            helpProvider1 = new HelpProvider();
            ultraToolTipManager = new UltraToolTipManager(components);
            SuspendLayout();
            // 
            // chaMain
            // 
            chaMain.ChartDisplayType = Library.Charts.ChartDisplayType.Scatter2D;
            chaMain.Dock = DockStyle.Fill;
            helpProvider1.SetHelpKeyword(chaMain, "!Documents/grafieken.comfort.htm");
            helpProvider1.SetHelpNavigator(chaMain, HelpNavigator.TableOfContents);
            chaMain.Location = new System.Drawing.Point(0, 0);
            chaMain.Name = "chaMain";
            chaMain.SaveChartIsAllowed = true;
            chaMain.SaveTableIsAllowed = true;
            helpProvider1.SetShowHelp(chaMain, true);
            chaMain.Size = new System.Drawing.Size(719, 435);
            chaMain.TabIndex = 0;
            chaMain.TitleBottom = "";
            chaMain.TitleLeft = "";
            chaMain.TitleRight = "";
            chaMain.TooltipFormatString = "<DATA_VALUE:00.##>";
            // 
            // helpProvider1
            // 
            helpProvider1.HelpNamespace = "https://help.product.example/nl/index.html";
            // 
            // ultraToolTipManager
            // 
            ultraToolTipManager.ContainingControl = this;
            // 
            // AtgChartUserControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chaMain);
            Name = "AtgChartUserControl";
            Size = new System.Drawing.Size(719, 435);
            ResumeLayout(false);
        }
        #endregion
    }
}
