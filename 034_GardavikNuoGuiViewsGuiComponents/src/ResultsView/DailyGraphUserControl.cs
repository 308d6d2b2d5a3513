/*
 * Plots result time series as lines on a composite chart, with one Y axis and two line layers per
 * layer type: a solid layer for the basic variant and a dashed layer for the comparison variant.
 * The parameterless constructor builds the time axis, the Y axes, the layers and a hidden legend,
 * in that order, because the layers take their axes from _axisItemDictionary and the legend reads
 * both layer dictionaries. Outside design mode, the second constructor resolves services and
 * creates a DailyGraphPresenter, which fills the view through SetDateRange, ReorganizeYAxes,
 * SetMinValue, SetMaxValue, CreateChartLine and ClearChartLines. EndInitView hooks the chart's
 * save-chart and save-table events, Dispose unhooks them, and the handlers save an image with a
 * temporary legend or export the series to Excel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using ChartType = Infragistics.UltraChart.Shared.Styles.ChartType;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Charts;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
	public partial class DailyGraphUserControl : UserControlBase, IDailyGraphView, IResultsUserControl, IDisposableImageProducer
	{
		#region Fields

		/// <summary>
		/// Label format for each layer type's Y axis. CreateYAxes looks up every enum value here,
		/// so an enum member without an entry throws KeyNotFoundException during construction.
		/// </summary>
		private readonly Dictionary<ResultsDailyGraphLayerType, string> _axisFormatStringDictionary = new 
			Dictionary<ResultsDailyGraphLayerType, string>
			{
				{ ResultsDailyGraphLayerType.Temperature, "<DATA_VALUE:0> °C" },
				{ ResultsDailyGraphLayerType.Energy, "<DATA_VALUE:0> W" },
				{ ResultsDailyGraphLayerType.Humidity, "<DATA_VALUE:0> %" },
				{ ResultsDailyGraphLayerType.Concentration, "<DATA_VALUE:0> PPM" },
				{ ResultsDailyGraphLayerType.OnOff, "<DATA_VALUE:0>" },
				{ ResultsDailyGraphLayerType.FlowRate, "<DATA_VALUE:0> m³/h" },
				{ ResultsDailyGraphLayerType.Percentage, "<DATA_VALUE:0> %" },
				{ ResultsDailyGraphLayerType.Pmv, "<DATA_VALUE:0.0>" }
			};

		/// <summary>
		/// Filled by CreateYAxes with one axis per layer type, each shared by that type's basic and
		/// comparison layers.
		/// </summary>
		private readonly Dictionary<ResultsDailyGraphLayerType, AxisItem> _axisItemDictionary = new Dictionary
				<ResultsDailyGraphLayerType, AxisItem>();

		/// <summary>
		/// Solid-line layers for the basic variant. Every layer in both dictionaries uses the same
		/// time axis object.
		/// </summary>
		private readonly Dictionary<ResultsDailyGraphLayerType, ChartLayerAppearance> 
			_chartLayerBasicVariantDictionary = new Dictionary<ResultsDailyGraphLayerType, ChartLayerAppearance>();

		private readonly Dictionary<ResultsDailyGraphLayerType, ChartLayerAppearance> 
			_chartLayerComparisonVariantDictionary = new Dictionary<ResultsDailyGraphLayerType, ChartLayerAppearance>();

		/// <summary>
		/// Kept hidden except while ShowLegend(true) lays it out for an image.
		/// </summary>
		private CompositeLegend _chartLegend;
		private ChartArea _mainChartArea;

		#endregion //Fields

		#region Construction and destruction

		/// <summary>
		/// InitializeChart must run before InitializeLegend, because the legend collects the layers
		/// that InitializeChart creates.
		/// </summary>
		public DailyGraphUserControl()
		{
			InitializeComponent();
			InitializeChart();
			InitializeLegend();
		}

		public DailyGraphUserControl(DailyGraphDisplaySettings settings, Variant variant) 
			: this()
		{
			// In the designer no services are resolved and Presenter stays unset.
			if (OperationInfoBase.IsInDesignMode)
			{
				return;
			}
			IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
			LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
			PluginModuleInfoContainer moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();

			var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
			ProjectVersionDataFacade projectVersionDataFacade =
				new ProjectVersionDataFacade(projectManager.CurrentProjectVersion,
														dataDefinitionFilter);

			var groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
			ProjectVersionGroupsFacade projectVersionGroupsFacade =
				new ProjectVersionGroupsFacade(projectManager.CurrentProjectVersion,
														  groupDefinitionFilter);

			// The presenter receives this view, the data and group facades built on the current
			// project version, the resolved module and license services, and the given settings
			// and variant.
			Presenter = new DailyGraphPresenter(this, projectVersionDataFacade, projectVersionGroupsFacade, 
												moduleInfoContainer, licenseProvider, settings, 
												variant, null, null);
		}

		#endregion //Construction and destruction
		
		#region Properties

		/// <summary>
		/// Runs the presenter's view setup without showing the control, so the chart can be filled
		/// before an image is taken from it.
		/// </summary>
		public void InitWithoutShow()
		{
			Presenter.InitView();
		}

		#endregion //Properties

		#region Methods

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", 
			Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_chartLegend", 
			Justification = "Check on _chartLegend is not null, but the code analysis doesn't recognized it yet.")]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unhooks the save handlers before the legend and components are disposed.
				// Removing a handler that EndInitView never added does nothing.
				UnsubscribeFromExternalEvents();
				_chartLegend?.Dispose();
				components?.Dispose();
			}
			base.Dispose(disposing);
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

		public new DailyGraphPresenter Presenter
		{
			get { return (DailyGraphPresenter) base.Presenter; }
			set { base.Presenter = value; }
		}

		/// <summary>
		/// Week and Month both use weekly tickmarks. Any other unlisted period throws.
		/// </summary>
		public void SetDateRange(DateTime startDate, DateTime endDate, ResultsPeriodType period)
		{
			switch (period)
			{
				case ResultsPeriodType.Year:
					_chartLayerBasicVariantDictionary[ResultsDailyGraphLayerType.Temperature].AxisX.TickmarkIntervalType = 
						AxisIntervalType.Months;
					break;

				case ResultsPeriodType.Month:
					_chartLayerBasicVariantDictionary[ResultsDailyGraphLayerType.Temperature].AxisX.TickmarkIntervalType = 
						AxisIntervalType.Weeks;
					break;

				case ResultsPeriodType.Week:
					_chartLayerBasicVariantDictionary[ResultsDailyGraphLayerType.Temperature].AxisX.TickmarkIntervalType = 
						AxisIntervalType.Weeks;
					break;

				case ResultsPeriodType.Day:
					_chartLayerBasicVariantDictionary[ResultsDailyGraphLayerType.Temperature].AxisX.TickmarkIntervalType = 
						AxisIntervalType.Hours;
					break;

				default:
					throw new ArgumentOutOfRangeException(nameof(period), period, null);
			}

			// The Temperature layer's AxisX is the shared time axis, so this range applies to
			// every layer. The range is set in DateTime ticks because that axis has the time data
			// type and a custom range type.
			_chartLayerBasicVariantDictionary[ResultsDailyGraphLayerType.Temperature].AxisX.RangeMin = 
				startDate.Ticks;
			_chartLayerBasicVariantDictionary[ResultsDailyGraphLayerType.Temperature].AxisX.RangeMax = 
				endDate.Ticks;
		}

		/// <summary>
		/// Shows only the Y axes of the given types and stacks them leftwards. Each visible axis
		/// gets a cumulative extent: with two visible types, the first met gets 60 and the second
		/// 120. Hidden axes get 0. The left title joins the visible types' display names with " -
		/// ".
		/// </summary>
		public void ReorganizeYAxes(IEnumerable<ResultsDailyGraphLayerType> layerTypesVisible)
		{
			string caption = string.Empty;
			int extent = 0;
			IList<ResultsDailyGraphLayerType> layerTypes = layerTypesVisible.ToList();
			foreach (KeyValuePair<ResultsDailyGraphLayerType, AxisItem> keyValuePair in _axisItemDictionary)
			{
				bool visible = layerTypes.Contains(keyValuePair.Key);
				keyValuePair.Value.Visible = visible;
				// The compound assignment adds 60 before the value is used, so the first visible
				// axis gets 60, not 0.
				keyValuePair.Value.Extent = visible ? extent += 60 : 0;
				if (visible)
				{
					caption += string.IsNullOrEmpty(caption) ? 
						keyValuePair.Key.GetDisplayName() : " - " + keyValuePair.Key.GetDisplayName();
				}
			}

			chaMain.TitleLeft = caption;
		}

		public void SetMinValue(ResultsDailyGraphLayerType layerType, int value)
		{
			// Only the basic layer's AxisY is set, but it is the same AxisItem as the comparison
			// layer's, so both layers get the bound.
			_chartLayerBasicVariantDictionary[layerType].AxisY.RangeMin = value;
		}

		public void SetMaxValue(ResultsDailyGraphLayerType layerType, int value)
		{
			_chartLayerBasicVariantDictionary[layerType].AxisY.RangeMax = value;
		}

		public void EndInitView()
		{
			SubscribeToExternalEvents();
		}

		/// <summary>
		/// Builds one series from time and value pairs and adds it to the basic or the comparison
		/// layer of the given type. Empty data gives a series with one default point instead of no
		/// points.
		/// </summary>
		public void CreateChartLine(IDictionary<DateTime, double> timeData, string label, Color color, 
									ResultsDailyGraphLayerType layerType, bool basicVariant)
		{
			var series = new NumericTimeSeries();
			if (timeData.Any())
			{
				foreach (var kvp in timeData)
				{
					// Each point's label is its time in the current culture's general short
					// format.
					series.Points.Add(new NumericTimeDataPoint(kvp.Key, kvp.Value, 
															   kvp.Key.ToString("g", CultureInfo.CurrentCulture), 
															   false));
				}
			}
			else
			{
				series.Points.Add(new NumericTimeDataPoint());
			}

			series.Label = label;
			series.PEs.Add(new PaintElement(color));

			AddChartLine(series, layerType, basicVariant);
		}

		/// <summary>
		/// Empties the series of every layer of both variants before clearing the chart's own data.
		/// </summary>
		public void ClearChartLines()
		{
			foreach (var kvp in _chartLayerBasicVariantDictionary)
			{
				kvp.Value.Series.Clear();
			}

			foreach (var kvp in _chartLayerComparisonVariantDictionary)
			{
				kvp.Value.Series.Clear();
			}

			chaMain.ClearData();
		}

		public Image CreateImage(int width, int height)
		{
			// The legend is laid out without the top title before the chart is rendered at the
			// requested pixel size.
			ShowLegend(true, false);
			return chaMain.Chart.GetImage(width, height);
		}

		#region Initialize chart

		private void InitializeChart()
		{
			// Percentage bounds make the rectangles in ShowLegend percentages of the chart.
			_mainChartArea = new ChartArea {BoundsMeasureType = MeasureType.Percentage};
			chaMain.Chart.CompositeChart.ChartAreas.Add(_mainChartArea);

			AxisItem timeAxis = CreateXAxis();
			_mainChartArea.Axes.Add(timeAxis);

			// The Y axes must exist before CreateLayers, which reads them from
			// _axisItemDictionary.
			CreateYAxes();

			CreateLayers(timeAxis);
		}

		private AxisItem CreateXAxis()
		{
			var xAxis = new AxisItem
			{
				OrientationType = AxisNumber.X_Axis,
				DataType = AxisDataType.Time,
				SetLabelAxisType = SetLabelAxisType.GridIndexValues
			};
			xAxis.Labels.ItemFormatString = "<ITEM_LABEL>";
			xAxis.Labels.Orientation = TextOrientation.Horizontal;
			xAxis.Labels.FontColor = chaMain.Chart.Axis.X.Labels.FontColor;
			// A custom range type lets SetDateRange's RangeMin and RangeMax take effect. Until
			// then, ticks fall monthly.
			xAxis.RangeType = AxisRangeType.Custom;
			xAxis.TickmarkStyle = AxisTickStyle.Percentage;
			xAxis.TickmarkIntervalType = AxisIntervalType.Months;
			xAxis.TickmarkInterval = 1;
			xAxis.Extent = 90;
			return xAxis;
		}

		private void CreateYAxes()
		{
			// Enum values are walked in reverse. Extents grow by 60 per axis, so with eight values
			// the last axis created gets 480.
			var fields = Enum.GetValues(typeof(ResultsDailyGraphLayerType))
							 .Cast<ResultsDailyGraphLayerType>()
							 .Reverse();

			int extent = 0;
			foreach (var graphLayerType in fields)
			{
				AxisItem leftYAxis = CreateLeftYAxis(extent += 60, _axisFormatStringDictionary[graphLayerType]);
				_axisItemDictionary.Add(graphLayerType, leftYAxis);
				_mainChartArea.Axes.Add(leftYAxis);
			}
		}

		private AxisItem CreateLeftYAxis(int extent, string formatString)
		{
			var yAxis = new AxisItem
			{
				OrientationType = AxisNumber.Y_Axis,
				DataType = AxisDataType.Numeric
			};
			yAxis.Labels.ItemFormatString = formatString;
			yAxis.Labels.FontColor = chaMain.Chart.Axis.Y.Labels.FontColor;
			yAxis.RangeType = AxisRangeType.Custom;
			// A custom range type here lets SetMinValue and SetMaxValue fix the bounds.
			yAxis.TickmarkStyle = AxisTickStyle.DataInterval;
			yAxis.TickmarkPercentage = 10;
			yAxis.Extent = extent;
			return yAxis;
		}

		/// <summary>
		/// For each layer type, adds a solid basic layer and a dashed comparison layer. Both layers
		/// use the same time axis and the same Y axis for that type.
		/// </summary>
		private void CreateLayers(AxisItem timeAxis)
		{
			var fields = Enum.GetValues(typeof(ResultsDailyGraphLayerType))
							 .Cast<ResultsDailyGraphLayerType>()
							 .Reverse();

			foreach (var layerType in fields)
			{
				var chartLayerBasic = new ChartLayerAppearance
				{
					ChartType = ChartType.LineChart,
					ChartArea = _mainChartArea,
					AxisX = timeAxis,
					AxisY = _axisItemDictionary[layerType]
				};
				chaMain.Chart.CompositeChart.ChartLayers.Add(chartLayerBasic);
				_chartLayerBasicVariantDictionary.Add(layerType, chartLayerBasic);

				var chartLayerComparison = new ChartLayerAppearance
				{
					ChartType = ChartType.LineChart,
					ChartArea = _mainChartArea,
					AxisX = timeAxis,
					AxisY = _axisItemDictionary[layerType]
				};
				((LineChartAppearance) chartLayerComparison.ChartTypeAppearance).DrawStyle = LineDrawStyle.Dash;
				chaMain.Chart.CompositeChart.ChartLayers.Add(chartLayerComparison);
				_chartLayerComparisonVariantDictionary.Add(layerType, chartLayerComparison);
			}
		}

		/// <summary>
		/// The legend lists every basic layer first, then every comparison layer. It starts hidden.
		/// </summary>
		private void InitializeLegend()
		{
			_chartLegend = new CompositeLegend();
			foreach (var kvp in _chartLayerBasicVariantDictionary)
			{
				_chartLegend.ChartLayers.Add(kvp.Value);
			}
			foreach (var kvp in _chartLayerComparisonVariantDictionary)
			{
				_chartLegend.ChartLayers.Add(kvp.Value);
			}

			_chartLegend.LabelStyle.Font = new Font(_chartLegend.LabelStyle.Font.FontFamily, 9);
			_chartLegend.LabelStyle.FontColor = Color.Black;
			_chartLegend.BoundsMeasureType = MeasureType.Percentage;
			// ShowLegend positions the legend in percent, which is why its bounds are measured as
			// a percentage.
			_chartLegend.Border.Thickness = 0; // no border
			_chartLegend.Visible = false;
			chaMain.Chart.CompositeChart.Legends.Add(_chartLegend);
			chaMain.Chart.Data.ZeroAligned = false; //to avoid that a value of 0.1 will have the same appearance as a value 0.2 in the graph
		}

		#endregion //Initialize chart

		private void SubscribeToExternalEvents()
		{
			// Hooked only from EndInitView, after the presenter has set up the view.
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
		/// The legend and title are shown only for the save, then hidden again.
		/// </summary>
		public void SaveChart()
		{
			ShowLegend(true);
			chaMain.SaveChart();
			ShowLegend(false);
		}

		public void ChartToExcel()
		{
			// The table is built fresh on each export and disposed once the export returns.
			DataTable dataTable = GraphDataToDataTable;
			dataTable.ExportToExcel(ResultsDailyGraphUserControlResources.ResultsDailyGraphsUserControl_ResultsDailyGraphs, PrologueData());
			dataTable.Dispose();
		}

		#region Export to Excel

		/// <summary>
		/// The first column holds times and is named after the bottom title. Then there is one
		/// double column per series across all layers, so two series with the same label make
		/// Columns.Add throw DuplicateNameException.
		/// </summary>
		private DataTable GraphDataToDataTable
		{
			get
			{
				var table = new DataTable();
				ChartLayerCollection chartLayers = chaMain.Chart.CompositeChart.ChartLayers;
				table.Columns.Add(new DataColumn(chaMain.TitleBottom, typeof(DateTime)));

				// The first series found creates one row per point. Every later series writes its
				// i-th value into row i. Later series must therefore have no more points than the
				// first, and each value lands on the first series' time for that index.
				bool multipleLayers = false;
				foreach (ISeries series in chartLayers.Cast<ChartLayerAppearance>()
													  .SelectMany(chartLayer => chartLayer.Series.Cast
																				   <ISeries>(), 
																  (chartLayer, series) => series))
				{
					table.Columns.Add(series.Label, typeof(double));
				}

				foreach (ChartLayerAppearance chartLayer in chartLayers)
				{
					foreach (ISeries series in chartLayer.Series)
					{
						IProvideDataPoints points = series.GetPoints();
						for (int i = 0; i < points.Count; i++)
						{
							// The cast holds for series from CreateChartLine, which adds only
							// NumericTimeDataPoint instances.
							var point = (NumericTimeDataPoint) points[i];
							if (multipleLayers)
							{
								table.Rows[i][series.Label] = point.NumericValue;
							}
							else
							{
								DataRow row = table.NewRow();
								row[0] = point.TimeValue;
								row[series.Label] = point.NumericValue;
								table.Rows.Add(row);
							}
						}

						multipleLayers = true;
					}
				}

				return table;
			}
		}

		private List<string> PrologueData()
		{
			// The chart title is the only prologue line passed to the Excel export.
			return new List<string> {Presenter.ChartTitle};
		}

		#endregion //Export to Excel

		/// <summary>
		/// The basic flag picks the solid or the dashed layer of the given type.
		/// </summary>
		private void AddChartLine(NumericTimeSeries series, ResultsDailyGraphLayerType layerType, bool basicVariant)
		{
			if (basicVariant)
			{
				_chartLayerBasicVariantDictionary[layerType].Series.Add(series);
			}
			else
			{
				_chartLayerComparisonVariantDictionary[layerType].Series.Add(series);
			}
		}

		/// <summary>
		/// Lays out the title, the legend and the plot in percentages of the chart. With the title:
		/// legend at y 5 with height 16, and the plot at y 21 with height 79. Without the title:
		/// legend at y 0, and the plot at y 16 with height 84.
		/// </summary>
		private void ShowLegend(bool showLegend, bool showTitle = true)
		{
			if (showLegend)
			{
				if (showTitle)
				{
					chaMain.Chart.TitleTop.Text = Presenter.ChartTitle;
				}
				chaMain.Chart.TitleTop.Visible = showTitle;
				int heightTop = showTitle ? 5 : 0;
				int locY = heightTop;
				int heightLegend = 16;
				int locLgnd = locY + heightLegend;
				int heightGraph = 100 - locLgnd;
				_mainChartArea.Bounds = new Rectangle(0, locLgnd, 100, heightGraph);
				_chartLegend.Visible = true;
				_chartLegend.Bounds = new Rectangle(2, locY, 100, heightLegend);
			}
			else
			{
				chaMain.Chart.TitleTop.Visible = false;
				// Hiding resets the plot area's bounds to an empty rectangle along with the title
				// and the legend.
				_mainChartArea.Bounds = Rectangle.Empty;
				_chartLegend.Visible = false;
			}
		}

		#endregion //Methods
	}
}
