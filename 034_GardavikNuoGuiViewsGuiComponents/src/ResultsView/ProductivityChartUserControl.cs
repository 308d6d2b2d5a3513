/*
 * Draws productivity over time as a composite line chart. One shared date axis and one shared
 * value axis are used by two layers: solid lines for the basic variant and dashed lines for the
 * comparison variant. Construction must run in this order: InitializeComponent creates chaMain,
 * InitializeChart creates the area, axes and layers, and InitializeLegend attaches those layers to
 * a legend. The presenter sets the date range and maximum value and adds lines through the view
 * members, then calls EndInitView to wire up the save buttons. Saving and image export temporarily
 * lay out the title and legend. Excel export rebuilds a table from the series held in the layers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using ChartType = Infragistics.UltraChart.Shared.Styles.ChartType;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Charts;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class ProductivityChartUserControl : UserControlBase, IProductivityChartView, IResultsUserControl, IDisposableImageProducer
    {
        /// <summary>
        /// Legend covering both layers; hidden until ShowLegend makes room for it. Disposed
        /// explicitly in Dispose.
        /// </summary>
        private CompositeLegend _chartLegend;
        /// <summary>
        /// Single plotting area whose bounds are percentages of the chart, resized by ShowLegend.
        /// </summary>
        private ChartArea _mainChartArea;
        /// <summary>
        /// Solid-line layer; its AxisX and AxisY are also the axes of the comparison layer.
        /// </summary>
        private ChartLayerAppearance _productivityBasicVariantLayer;
        private ChartLayerAppearance _productivityComparisonVariantLayer;

        public ProductivityChartUserControl()
        {
            InitializeComponent();
            InitializeChart();
            InitializeLegend();
        }

        public ProductivityChartUserControl(ProductivityDisplaySettings settings, Variant variant)
            : this()
        {
            // Designer instances get no presenter and no service lookups, only the chart built by
            // the parameterless constructor.
            if(OperationInfoBase.IsInDesignMode)
            {
                return;
            }

            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
            var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
            var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
            var data = new ProjectVersionDataFacade(projectManager.CurrentProjectVersion, dataDefinitionFilter);

            Presenter = new ProductivityChartPresenter(this, data, pluginModuleInfoContainer, licenseProvider, settings, variant, null);
        }

        /// <summary>
        /// Requires Presenter, which is only set by the two-argument constructor outside design
        /// mode.
        /// </summary>
        public void InitWithoutShow()
        {
            Presenter.InitView();
        }

        public bool SaveChartIsAllowed
        {
            get { return chaMain.SaveChartIsAllowed; }
            set { chaMain.SaveChartIsAllowed = value; }
        }

        public ResultsInfo ResultsInfo { get; set; }

        public bool SaveTableIsAllowed
        {
            get { return chaMain.SaveTableIsAllowed; }
            set { chaMain.SaveTableIsAllowed = value; }
        }

        #region IProductivityChartView Members

        public new ProductivityChartPresenter Presenter
        {
            get { return (ProductivityChartPresenter) base.Presenter; }
            set { base.Presenter = value; }
        }

        /// <summary>
        /// Sets tick spacing and the visible time window on the basic layer's AxisX.
        /// InitializeChart gave both layers the same AxisItem instance. Month uses weekly ticks,
        /// like Week. Any other enum value throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetDateRange(DateTime startDate, DateTime endDate, ResultsPeriodType period)
        {
            switch(period)
            {
                case ResultsPeriodType.Day:
                    _productivityBasicVariantLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Days;
                    break;
                case ResultsPeriodType.Week:
                    _productivityBasicVariantLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Weeks;
                    break;
                case ResultsPeriodType.Month:
                    _productivityBasicVariantLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Weeks;
                    break;
                case ResultsPeriodType.Year:
                    _productivityBasicVariantLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Years;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("period", period, null);
            }

            // The custom range is in DateTime ticks, matching the DateTime axis data type.
            _productivityBasicVariantLayer.AxisX.RangeMin = startDate.Ticks;
            _productivityBasicVariantLayer.AxisX.RangeMax = endDate.Ticks;
        }

        /// <summary>
        /// Overrides the default 0–20 range top set in CreateProductivityAxis; for example 50 gives
        /// ten 5-unit ticks at the 10 percent tickmark spacing.
        /// </summary>
        public int ProductivityMaxValue
        {
            set { _productivityBasicVariantLayer.AxisY.RangeMax = value; }
        }

        /// <summary>
        /// Each call adds another handler pair, so calling it twice would run a save twice per
        /// click; Dispose removes one pair.
        /// </summary>
        public void EndInitView()
        {
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Builds one line from date/value pairs and puts it in the basic or comparison layer. Each
        /// point's label is its date in the current culture's "g" (short date, short time) format.
        /// The series label later becomes an Excel column name.
        /// </summary>
        public void CreateChartLine(IDictionary<DateTime, double> timeData, ResultsProductivityDataType dataType, string label, Color color, bool basicVariant)
        {
            var series = new NumericTimeSeries();

            if(timeData.Any())
            {
                foreach(var dateValuePair in timeData)
                {
                    series.Points.Add(new NumericTimeDataPoint(dateValuePair.Key, dateValuePair.Value, dateValuePair.Key.ToString("g", System.Globalization.CultureInfo.CurrentCulture), false));
                }
            }
            else
            {
                // An empty dictionary still yields a series with one default point, so the line
                // and its legend entry exist.
                series.Points.Add(new NumericTimeDataPoint());
            }

            series.Label = label;
            series.PEs.Add(new PaintElement(color));

            AddChartLine(series, basicVariant);
        }

        /// <summary>
        /// Empties both layers and the chart's own series collection, then chaMain's data, so a
        /// following round of CreateChartLine starts from nothing.
        /// </summary>
        public void ClearChartLines()
        {
            _productivityBasicVariantLayer.Series.Clear();
            _productivityComparisonVariantLayer.Series.Clear();

            chaMain.Chart.Series.Clear();

            chaMain.ClearData();
        }

        #endregion

        /// <summary>
        /// Shows the legend without the title before rendering; the legend layout stays in place
        /// after the image is returned.
        /// </summary>
        public Image CreateImage(int width, int height)
        {
            ShowLegend(true, false);

            return chaMain.Chart.GetImage(width, height);
        }

        /// <summary>
        /// Lays out title, legend and plot area in percent of the chart height. With a title:
        /// margin 5, legend 16, so the plot starts at 21 and is 79 high. Without a title: margin 0,
        /// plot starts at 16 and is 84 high. Hiding sets the plot bounds to Rectangle.Empty and
        /// hides title and legend.
        /// </summary>
        private void ShowLegend(bool showLegend, bool showTitle = true)
        {
            if(showLegend)
            {
                if(showTitle)
                {
                    // Title text is read from the presenter each time, so it follows the current
                    // settings.
                    chaMain.Chart.TitleTop.Text = Presenter.ChartTitle;
                }

                chaMain.Chart.TitleTop.Visible = showTitle;

                const int topMargin = 5;
                var titleTopMargin = showTitle ? topMargin : 0;
                const int legendHeight = 16;

                var topAreaHeight = titleTopMargin + legendHeight;
                var chartAreaHeight = 100 - topAreaHeight;

                _mainChartArea.Bounds = new Rectangle(0, topAreaHeight, 100, chartAreaHeight);

                _chartLegend.Visible = true;
                _chartLegend.Bounds = new Rectangle(2, titleTopMargin, 100, legendHeight);
            }
            else
            {
                chaMain.Chart.TitleTop.Visible = false;
                _mainChartArea.Bounds = Rectangle.Empty;
                _chartLegend.Visible = false;
            }
        }

        /// <summary>
        /// Legend and title are shown only while chaMain saves the picture, then hidden again for
        /// the on-screen view.
        /// </summary>
        public void SaveChart()
        {
            ShowLegend(true);

            chaMain.SaveChart();

            ShowLegend(false);
        }

        /// <summary>
        /// The table is built fresh from the layers on each export and disposed afterwards. The
        /// prologue passed to the export holds only the chart title.
        /// </summary>
        public void ChartToExcel()
        {
            var table = GraphDataToDataTable;
            table.ExportToExcel(ResultsProductivityUserControlResources.Title, PrologueData());
            table.Dispose();
        }

        private void AddChartLine(NumericTimeSeries series, bool basicVariant)
        {
            if(basicVariant)
            {
                _productivityBasicVariantLayer.Series.Add(series);
            }
            else
            {
                _productivityComparisonVariantLayer.Series.Add(series);
            }
        }

        private void InitializeChart()
        {
            var timeAxis = CreateTimeAxis;
            var productivityAxis = CreateProductivityAxis;

            // a composite chart consists of 1 or more chart areas, which serve as the actual plotting surfaces for the chart layers.
            _mainChartArea = new ChartArea {BoundsMeasureType = MeasureType.Percentage};
            chaMain.Chart.CompositeChart.ChartAreas.Add(_mainChartArea);

            _mainChartArea.Axes.Add(productivityAxis);
            _mainChartArea.Axes.Add(timeAxis);

            // Both layers receive the same area and axis objects, so their lines share one time
            // scale and one value scale.
            InitializeProductivityLayer(_mainChartArea, productivityAxis, timeAxis);
            InitializeProductivityLayerVariant(_mainChartArea, productivityAxis, timeAxis);
        }

        /// <summary>
        /// Each read builds a new axis item, so it is read once in InitializeChart and the result
        /// is passed on. Axis labels use the item labels set on each data point, with one tick per
        /// day until SetDateRange changes the interval.
        /// </summary>
        private AxisItem CreateTimeAxis
        {
            get
            {
                var timeAxis = new AxisItem
                {
                    OrientationType = AxisNumber.X_Axis,
                    DataType = AxisDataType.DateTime,
                    SetLabelAxisType = SetLabelAxisType.GridIndexed
                };

                timeAxis.Labels.ItemFormatString = "<ITEM_LABEL>";
                timeAxis.Labels.Orientation = TextOrientation.Horizontal;
                // Label colours are copied from the chart's default axes so the composite axes
                // look the same.
                timeAxis.Labels.FontColor = chaMain.Chart.Axis.X.Labels.FontColor;

                timeAxis.RangeType = AxisRangeType.Custom;

                timeAxis.TickmarkStyle = AxisTickStyle.Smart;
                timeAxis.TickmarkIntervalType = AxisIntervalType.Days;
                timeAxis.TickmarkInterval = 1;

                // 90 pixels are reserved below the plot for the date labels.
                timeAxis.Extent = 90;
                return timeAxis;
            }
        }

        /// <summary>
        /// Builds a new item on each read. Its range is custom from 0 to 20 until
        /// ProductivityMaxValue replaces the top. Labels show values without decimals, and ticks
        /// fall every 10 percent of the range.
        /// </summary>
        private AxisItem CreateProductivityAxis
        {
            get
            {
                var productivityAxis = new AxisItem
                {
                    OrientationType = AxisNumber.Y_Axis,
                    DataType = AxisDataType.Numeric
                };

                productivityAxis.Labels.ItemFormatString = "<DATA_VALUE:0>";
                productivityAxis.Labels.FontColor = chaMain.Chart.Axis.Y.Labels.FontColor;

                productivityAxis.RangeType = AxisRangeType.Custom;
                productivityAxis.RangeMax = 20;
                productivityAxis.RangeMin = 0;
                productivityAxis.TickmarkStyle = AxisTickStyle.Percentage;
                productivityAxis.TickmarkPercentage = 10;

                productivityAxis.Extent = 40;

                return productivityAxis;
            }
        }

        private void InitializeProductivityLayer(ChartArea chartArea, AxisItem productivityAxis, AxisItem timeAxis)
        {
            _productivityBasicVariantLayer = new ChartLayerAppearance
            {
                ChartType = ChartType.LineChart,
                ChartArea = chartArea,
                AxisX = timeAxis,
                AxisY = productivityAxis
            };

            chaMain.Chart.CompositeChart.ChartLayers.Add(_productivityBasicVariantLayer);
        }

        private void InitializeProductivityLayerVariant(ChartArea chartArea, AxisItem productivityAxis, AxisItem timeAxis)
        {
            _productivityComparisonVariantLayer = new ChartLayerAppearance
            {
                ChartType = ChartType.LineChart,
                ChartArea = chartArea,
                AxisX = timeAxis,
                AxisY = productivityAxis
            };

            ((LineChartAppearance) _productivityComparisonVariantLayer.ChartTypeAppearance).DrawStyle = LineDrawStyle.Dash;

            chaMain.Chart.CompositeChart.ChartLayers.Add(_productivityComparisonVariantLayer);
        }

        /// <summary>
        /// Must run after InitializeChart, since it adds both layer fields to the legend. The
        /// legend starts hidden with no border. ZeroAligned is switched off for the chart data.
        /// </summary>
        private void InitializeLegend()
        {
            _chartLegend = new CompositeLegend();
            _chartLegend.ChartLayers.Add(_productivityBasicVariantLayer);
            _chartLegend.ChartLayers.Add(_productivityComparisonVariantLayer);

            // Keeps the default font family and only sets the size to 9.
            _chartLegend.LabelStyle.Font = new Font(_chartLegend.LabelStyle.Font.FontFamily, 9);
            _chartLegend.LabelStyle.FontColor = Color.Black;

            _chartLegend.BoundsMeasureType = MeasureType.Percentage;
            _chartLegend.Border.Thickness = 0;
            _chartLegend.Visible = false;

            chaMain.Chart.CompositeChart.Legends.Add(_chartLegend);

            chaMain.Chart.Data.ZeroAligned = false;
        }

        private void SubscribeToExternalEvents()
        {
            chaMain.SaveChartClick += SaveGraphClick;
            chaMain.SaveTableClick += SaveTableClick;
        }

        private void UnsubscribeFromExternalEvents()
        {
            chaMain.SaveChartClick -= SaveGraphClick;
            chaMain.SaveTableClick -= SaveTableClick;
        }

        private void SaveGraphClick(object sender, EventArgs e)
        {
            SaveChart();
        }

        private void SaveTableClick(object sender, EventArgs e)
        {
            ChartToExcel();
        }

        /// <summary>
        /// Builds one row per point of the first series found, with its time in column 0 (titled by
        /// chaMain.TitleBottom). Every series gets a double column named by its label, so labels
        /// must be distinct. Later series write into existing rows by point index. For example,
        /// with a basic line of 3 points and a comparison line of 3 points, the basic line creates
        /// rows 0–2 and the comparison line fills its column in those same rows. A later series
        /// therefore needs no more points than the first.
        /// </summary>
        private DataTable GraphDataToDataTable
        {
            get
            {
                var table = new DataTable();
                var chartLayers = chaMain.Chart.CompositeChart.ChartLayers;
                table.Columns.Add(new DataColumn(chaMain.TitleBottom, typeof(DateTime)));

                // Create columns
                foreach(var series in chartLayers
                    .Cast<ChartLayerAppearance>()
                    .SelectMany(chartLayer => chartLayer.Series.Cast<ISeries>(), (chartLayer, series) => series))
                {
                    table.Columns.Add(series.Label, typeof(double));
                }

                // Fill table with data
                var firstSeries = false;
                foreach(ChartLayerAppearance chartLayer in chartLayers)
                {
                    foreach(ISeries series in chartLayer.Series)
                    {
                        var points = series.GetPoints();

                        for(int n = 0; n < points.Count; n++)
                        {
                            var dataPoint = (NumericTimeDataPoint) points[n];

                            if(firstSeries)
                            {
                                //Modify existing row
                                table.Rows[n][series.Label] = dataPoint.NumericValue;
                            }
                            else
                            {
                                //Create new row
                                var newRow = table.NewRow();
                                newRow[0] = dataPoint.TimeValue;
                                newRow[series.Label] = dataPoint.NumericValue;
                                table.Rows.Add(newRow);
                            }
                        }
                        // Set after the first series whatever its layer, so each later series
                        // updates rows instead of adding them.
                        firstSeries = true;
                    }
                }


                return table;
            }
        }

        /// <summary>
        /// Returns a one-item list holding the presenter's chart title.
        /// </summary>
        private List<string> PrologueData()
        {
            return new List<string> {Presenter.ChartTitle};
        }
    }
}
