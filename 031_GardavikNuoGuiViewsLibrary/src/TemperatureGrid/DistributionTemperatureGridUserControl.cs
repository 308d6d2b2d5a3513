/*
 * Edits the day and night water-temperature curves of the distribution network held by
 * ViewBindingSource.Current, where each curve maps outside temperature to water temperature. The
 * constructor connects both list controls to shared handlers for column layout, range checks and
 * re-sorting, and connects each to its own new-item handler. SetBindings maps every control to a
 * data path under dataPathPrefix, then refreshes the default temperature displays. Those defaults
 * and the Y-axis ranges depend on DistributionType and IsLowTemperature, so both should be set
 * before bindings are made. getTable turns a curve into a sorted table whose ends are padded out
 * to the chart's X range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.Library.TemperatureGrid
{
    public class DistributionTemperatureGridUserControl : TemperatureGridUserControl
    {
        #region Properties

        /// <summary>
        /// Chooses the Y-axis range and the default temperatures. A value other than SpaceHeating,
        /// DomesticHotWater or Process makes the Y-range getters throw ArgumentOutOfRangeException.
        /// </summary>
        public DistributionType DistributionType
        {
            get;
            set;
        }

        /// <summary>
        /// Used only when SetDefaultTemperatures runs. Changing it later leaves the default
        /// displays stale until SetDefaultTemperatures is called again.
        /// </summary>
        public bool IsLowTemperature
        {
            get;
            set;
        }


        #endregion Properties

        #region Constructor / Initialization
        /// <summary>
        /// Day and night share one set of layout, validation and re-sort handlers, so both grids
        /// behave the same. NewItem is split because each handler must append to its own curve.
        /// </summary>
        public DistributionTemperatureGridUserControl()
        {
            temperatureListUserControlDay.InitializeColumnHeader +=temperatureListUserControl_InitializeColumnHeader;
            temperatureListUserControlNight.InitializeColumnHeader +=temperatureListUserControl_InitializeColumnHeader;
            temperatureListUserControlDay.NewItem += temperatureListUserControlDay_NewItem;
            temperatureListUserControlNight.NewItem += temperatureListUserControlNight_NewItem;
            temperatureListUserControlDay.BeforeCellUpdate += temperatureListUserControl_BeforeCellUpdate;
            temperatureListUserControlNight.BeforeCellUpdate += temperatureListUserControl_BeforeCellUpdate;
            temperatureListUserControlDay.AfterCellUpdate += temperatureListUserControl_AfterCellUpdate;
            temperatureListUserControlNight.AfterCellUpdate += temperatureListUserControl_AfterCellUpdate;
        }

        #endregion Constructor / Initialization

        #region Event Handlers

        private void temperatureListUserControl_InitializeColumnHeader(object sender, UltraGridEventArgs e)
        {
            InitTemperatureGridLayout(e.ultraGridBand);
        }

        /// <summary>
        /// Appends a new point to the day curve's point list, which the day list control is bound
        /// to. Nothing is added when the network has no DistributionTemperature.
        /// </summary>
        void temperatureListUserControlDay_NewItem(object sender, EventArgs e)
        {
            var distributionNetwork = (LibraryItem<DistributionNetData>)ViewBindingSource.Current;
            var distributionWaterTemperature = distributionNetwork.Data.DistributionTemperature;
            if (distributionWaterTemperature == null)
            {
                return;
            }
            distributionWaterTemperature.TemperatureCurveDay.WaterTemperatureCurvePoints.AddNew();
        }

        /// <summary>
        /// Same as the day handler, but targets the night curve's point list.
        /// </summary>
        void temperatureListUserControlNight_NewItem(object sender, EventArgs e)
        {
            var distributionNetwork = (LibraryItem<DistributionNetData>)ViewBindingSource.Current;
            var distributionWaterTemperature = distributionNetwork.Data.DistributionTemperature;
            if (distributionWaterTemperature == null)
            {
                return;
            }
            distributionWaterTemperature.TemperatureCurveNight.WaterTemperatureCurvePoints.AddNew();
        }

        /// <summary>
        /// Setting e.Cancel rejects an out-of-range edit and keeps the old cell value. The bounds
        /// are inclusive. For example, an outside temperature of 45 is cancelled because 45 &gt;
        /// 40, while -40 is accepted. A water temperature of -5 is cancelled because -5 &lt; 0.
        /// Columns with other keys pass through unchecked.
        /// </summary>
        private void temperatureListUserControl_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case OutsideTemperatureColumnKey:
                    if (Convert.ToDouble(((AirTemperature)e.NewValue).Value) < OutsideMinimumTemperature ||
                    Convert.ToDouble(((AirTemperature)e.NewValue).Value) > OutsideMaximumTemperature)
                    {
                        e.Cancel = true;
                    }
                    break;
                case WaterTemperatureColumnKey:
                    var wt = (WaterTemperature)e.NewValue;
                    if (Convert.ToDouble(wt.Value) < WaterMinimumTemperature ||
                    Convert.ToDouble(((WaterTemperature)e.NewValue).Value) > WaterMaximumTemperature)
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Re-sorts the band after an outside-temperature edit, so rows stay in ascending
        /// outside-temperature order, matching the chart's X order.
        /// </summary>
        private void temperatureListUserControl_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.Contains(OutsideTemperatureColumnKey))
            {
                e.Cell.Band.SortedColumns.RefreshSort(true);
            }
        }

        #endregion Event Handlers

        #region Protected methods

        /// <summary>
        /// Each nested ControlSet groups a label with its editor, or a section label with its
        /// constant-value editor and its curve list and chart. SetDefaultTemperatures runs last, so
        /// the default displays reflect the current DistributionType and IsLowTemperature.
        /// </summary>
        protected override void SetBindings()
        {
            base.SetBindings();
            var temperatureTypeDataPath = dataPathPrefix + ".TemperatureType";
            var constantWaterTemperatureDay = dataPathPrefix + ".ConstantWaterTemperatureDay";
            var constantWaterTemperatureNight = dataPathPrefix + ".ConstantWaterTemperatureNight";

            var temperatureDayCurveDataPath = dataPathPrefix + ".TemperatureCurveDay";
            var temperatureDataDayDataPath = temperatureDayCurveDataPath + ".WaterTemperatureCurvePoints";

            var temperatureNightCurveDataPath = dataPathPrefix + ".TemperatureCurveNight";
            var temperatureDataNightDataPath = temperatureNightCurveDataPath + ".WaterTemperatureCurvePoints";

            ViewControlContainer.Set = new ControlSet(
                new ControlSet(
                    new ControlInfo(lblTemperatures),
                    new ControlInfo(cmbTemperatures, temperatureTypeDataPath)),
                new ControlSet(lblDayOperation,
                    new ControlSet(
                        new ControlInfo(uneDayOperation, constantWaterTemperatureDay),
                        new ControlInfo(lblDayOperationUnit)),
                    new ControlSet(
                        new ControlInfo(temperatureListUserControlDay, temperatureDataDayDataPath),
                        new ControlInfo(chaDay))
                    ),
                new ControlSet(lblNightOperation,
                    new ControlSet(
                        new ControlInfo(uneNightOperation, constantWaterTemperatureNight),
                        new ControlInfo(lblNightOperationUnit)),
                    new ControlSet(
                        new ControlInfo(temperatureListUserControlNight, temperatureDataNightDataPath),
                        new ControlInfo(chaNight)
                    )));
            SetDefaultTemperatures();
        }


        /// <summary>
        /// Returns null when there is no current item, no temperature data or an empty curve.
        /// Otherwise it sorts the points by outside temperature and adds flat end points at the
        /// X-axis limits. Example: points (20,40) and (0,60) give rows (-10,60), (0,60), (20,40),
        /// (30,40). The day X range is used for both curves, which is valid because the night range
        /// returns the same values.
        /// </summary>
        protected override System.Data.DataTable getTable(DayType dayType)
        {
            // Read data from binding source
            if (ViewBindingSource.Current == null)
            {
                return null;
            }

            var distributionNetwork = (LibraryItem<DistributionNetData>)ViewBindingSource.Current;
            var distributionWaterTemperature = distributionNetwork.Data.DistributionTemperature;
            if (distributionWaterTemperature == null)
            {
                return null;
            }

            var waterTemperatureCurvePoints = (dayType == DayType.Night ?
                distributionWaterTemperature.TemperatureCurveNight.WaterTemperatureCurvePoints :
                distributionWaterTemperature.TemperatureCurveDay.WaterTemperatureCurvePoints);

            int count = waterTemperatureCurvePoints.Count;
            if (count < 1)
            {
                return null;
            }
            var result = new System.Data.DataTable();
            result.Columns.AddRange(new[]
            {
                new System.Data.DataColumn("Col1", typeof(double)),
                new System.Data.DataColumn("Col2", typeof(double))
            });

            // temp is an unsorted copy of the points. Select with an empty filter and sort "Col1
            // ASC" returns its rows ordered by outside temperature.
            var temp = new System.Data.DataTable();
            temp.Columns.AddRange(new[]
            {
                new System.Data.DataColumn("Col1", typeof(double)),
                new System.Data.DataColumn("Col2", typeof(double))
            });
            foreach (var elem in waterTemperatureCurvePoints)
            {
                temp.Rows.Add(new object[]
                {
                    elem.OutsideTemperature.Value, elem.WaterTemperature.Value
                });
            }
            var sortedTable = (temp.Select("", "Col1 ASC"));
            // sortedTable[0] holds the lowest outside temperature. If it lies above -10, a point
            // at -10 carrying the same water temperature extends the line to the left edge. A
            // first point at exactly -10 adds no duplicate.
            if (Convert.ToDouble(sortedTable[0].ItemArray[0]) > TemperatureDayXAxisRangeMin)
            {
                result.Rows.Add(new object[]
                {
                   TemperatureDayXAxisRangeMin,Convert.ToDouble(sortedTable[0].ItemArray[1])
                });
            }
            foreach (var elem in sortedTable)
            {
                // ImportRow copies the values. The rows belong to temp and could not be added to
                // result directly.
                result.ImportRow(elem);
            }
            // sortedTable has one row per curve point, so count - 1 is the highest outside
            // temperature. If it lies below 30, the last water temperature is repeated at the
            // right edge.
            if (Convert.ToDouble(sortedTable[count - 1].ItemArray[0]) < TemperatureDayXAxisRangeMax)
            {
                result.Rows.Add(new object[]
                {
                   TemperatureDayXAxisRangeMax,Convert.ToDouble(sortedTable[count - 1].ItemArray[1])
                });
            }
            return result;
        }

        protected override Type getTemperatureType()
        {
            return typeof(DistributionTemperatureType);
        }

        /// <summary>
        /// The X range of -10 to 30 sets the chart limits and the padding bounds in getTable. Both
        /// are narrower than the -40 to 40 range allowed for outside temperatures, so accepted
        /// points can lie beyond the chart edges.
        /// </summary>
        protected override double TemperatureDayXAxisRangeMin
        {
            get
            {
                return -10;
            }
        }
        protected override double TemperatureDayXAxisRangeMax//[degrees Celcius]
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// Y ranges by type: SpaceHeating 20–100, Process 0–50, DomesticHotWater 0–25.
        /// </summary>
        protected override double TemperatureDayYAxisRangeMin
        {
            get
            {
                switch (DistributionType)
                {
                    case DistributionType.SpaceHeating:
                        return 20;
                    case DistributionType.DomesticHotWater:
                    case DistributionType.Process:
                        return 0;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        protected override double TemperatureDayYAxisRangeMax
        {
            get
            {
                switch (DistributionType)
                {
                    case DistributionType.SpaceHeating:
                        return 100;
                    case DistributionType.Process:
                        return 50;
                    case DistributionType.DomesticHotWater:
                        return 25;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// All four night axis ranges simply return the matching day values, so both charts share
        /// one scale.
        /// </summary>
        protected override double TemperatureNightXAxisRangeMin
        {
            get
            {
                return TemperatureDayXAxisRangeMin;
            }
        }

        protected override double TemperatureNightXAxisRangeMax
        {
            get
            {
                return TemperatureDayXAxisRangeMax;
            }
        }

        protected override double TemperatureNightYAxisRangeMin
        {
            get
            {
                return TemperatureDayYAxisRangeMin;
            }
        }

        protected override double TemperatureNightYAxisRangeMax
        {
            get
            {
                return TemperatureDayYAxisRangeMax;
            }
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// Must equal the grid column keys of the curve points. They drive both the layout in
        /// InitTemperatureGridLayout and the validation switch.
        /// </summary>
        private const string OutsideTemperatureColumnKey = "OutsideTemperature";
        private const string WaterTemperatureColumnKey = "WaterTemperature";

        /// <summary>
        /// Inclusive limits used by temperatureListUserControl_BeforeCellUpdate.
        /// </summary>
        private const double WaterMinimumTemperature = 0;
        private const double WaterMaximumTemperature = 100;

        private const double OutsideMinimumTemperature = -40;
        private const double OutsideMaximumTemperature = 40;

        /// <summary>
        /// The outside-temperature header is green and the water-temperature header is blue, which
        /// ties each column to its chart axis.
        /// </summary>
        protected override System.Drawing.Color XAxisColor
        {
            get { return Color.Green; }
        }

        protected override System.Drawing.Color YAxisColor
        {
            get { return Color.Blue; }
        }

        /// <summary>
        /// Column settings are reset first, then each column present is configured, and HideColumns
        /// runs on the band last. The casts in BeforeCellUpdate rely on the new values being
        /// AirTemperature and WaterTemperature, as produced by these editors'
        /// DoubleConverterDataFilter. The format "##0.0" shows one decimal place.
        /// </summary>
        private void InitTemperatureGridLayout(UltraGridBand band)
        {
            ControlsHelper.ResetColumnSettings();

            if (band.Columns.Exists(OutsideTemperatureColumnKey))
            {
                var outsideTemperatureColumn = ControlsHelper.SetColumn(band.Columns[OutsideTemperatureColumnKey],
                    DistributionTemperatureGridUserControlResources.OutsideTemperature);
                outsideTemperatureColumn.Format = "##0.0";
                outsideTemperatureColumn.Editor = new EditorWithText { DataFilter = new DoubleConverterDataFilter<AirTemperature>() };
                outsideTemperatureColumn.Header.Appearance.ForeColor = XAxisColor;
                // With an ascending indicator and this comparer, RefreshSort in the after-update
                // handler keeps rows ordered by outside temperature.
                outsideTemperatureColumn.SortIndicator = SortIndicator.Ascending;
                // Sort outside Temperature and water temperature together all the time
                outsideTemperatureColumn.SortComparer = new AirTemperatureColumnSorter(OutsideTemperatureColumnKey);
            }

            if (band.Columns.Exists(WaterTemperatureColumnKey))
            {
                var waterTemperatureColumn = ControlsHelper.SetColumn(band.Columns[WaterTemperatureColumnKey],
                    DistributionTemperatureGridUserControlResources.WaterTemperature);
                waterTemperatureColumn.Format = "##0.0";
                waterTemperatureColumn.Editor = new EditorWithText { DataFilter = new DoubleConverterDataFilter<WaterTemperature>() };
                waterTemperatureColumn.Header.Appearance.ForeColor = YAxisColor;
            }

            ControlsHelper.HideColumns(band);
        }



        #endregion Private methods

        #region Helpers

        /// <summary>
        /// Writes only to the default display editors, not to the bound constant day and night
        /// values. Call it again after changing DistributionType or IsLowTemperature.
        /// </summary>
        public void SetDefaultTemperatures()
        {
            var defaults = DistributionWaterTemperature.CreateDefaultDistributionTemperatureProperties(
                DistributionType, IsLowTemperature);
            uneDayOperationDefault.Value = defaults.ConstantWaterTemperatureDay.Value;
            uneNightOperationDefault.Value = defaults.ConstantWaterTemperatureNight.Value;
        }

        #endregion Helpers
    }
}
