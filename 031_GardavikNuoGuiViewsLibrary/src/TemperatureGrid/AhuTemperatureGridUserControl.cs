/*
 * Adapts the shared temperature grid control to the air temperature curves of the current library
 * item, an AhuData. The item comes from ViewBindingSource.Current, and its
 * AirDistribution.DistributionTemperature supplies day and night lists of curve points. Those
 * lists reach the two point grids through the bindings set in SetBindings, and reach the charts
 * through getTable. The day and night grids share handlers that format their columns, reject
 * out-of-range edits and keep rows sorted by outside temperature. Only the new-row handlers differ
 * between them, because each adds to its own curve. AirTemperatureColumnSorter orders grid rows by
 * the AirTemperature value stored in one named column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.Library.TemperatureGrid
{
    public class AhuTemperatureGridUserControl : TemperatureGridUserControl
    {
        /// <summary>
        /// These keys are matched against the grid band's column keys in the layout, validation and
        /// sort code, so they must equal the keys of the bound curve point columns.
        /// </summary>
        private const string OutsideTemperatureColumnKey = "OutsideTemperature";
        private const string AirTemperatureColumnKey = "AirTemperature";

        /// <summary>
        /// The air limits are inclusive bounds checked in BeforeCellUpdate, and they match the 0 to
        /// 40 Y axis range.
        /// </summary>
        private const double AirMinimumTemperature = 0;
        private const double AirMaximumTemperature = 40;

        /// <summary>
        /// The outside limits of -40 to 40 are also inclusive, and wider than the chart X axis of
        /// -10 to 30. Points outside the axis are still accepted, and getTable adds no padding past
        /// them.
        /// </summary>
        private const double OutsideMinimumTemperature = -40;
        private const double OutsideMaximumTemperature = 40;

        /// <summary>
        /// The day and night lists share every handler except the new-row ones, so both grids
        /// format and validate their columns in the same way.
        /// </summary>
        public AhuTemperatureGridUserControl()
        {
            temperatureListUserControlDay.InitializeColumnHeader += temperatureListUserControl_InitializeColumnHeader;
            temperatureListUserControlNight.InitializeColumnHeader += temperatureListUserControl_InitializeColumnHeader;

            temperatureListUserControlDay.NewRowRequested += temperatureListUserControlDay_NewItem;
            temperatureListUserControlNight.NewRowRequested += temperatureListUserControlNight_NewItem;

            temperatureListUserControlDay.BeforeCellUpdate += temperatureListUserControl_BeforeCellUpdate;
            temperatureListUserControlNight.BeforeCellUpdate += temperatureListUserControl_BeforeCellUpdate;

            temperatureListUserControlDay.AfterCellUpdate += temperatureListUserControl_AfterCellUpdate;
            temperatureListUserControlNight.AfterCellUpdate += temperatureListUserControl_AfterCellUpdate;
        }

        private void temperatureListUserControl_InitializeColumnHeader(object sender, UltraGridEventArgs e)
        {
            InitTemperatureGridLayout(e.ultraGridBand);
        }

        /// <summary>
        /// Adds the point through IBindingList.AddNew on the day curve list so the bound grid shows
        /// the new row. When the item has no DistributionTemperature, the request is ignored.
        /// </summary>
        void temperatureListUserControlDay_NewItem(object sender, EventArgs e)
        {
            var ahu = ((LibraryItem<AhuData>)ViewBindingSource.Current).Data;
            var temperature = ahu.AirDistribution.DistributionTemperature;
            if (temperature == null)
            {
                return;
            }
            ((IBindingList)temperature.TemperatureCurveDay.AirTemperatureCurvePoints).AddNew();
        }

        /// <summary>
        /// Same as the day handler, but the new point goes to the night curve's list.
        /// </summary>
        void temperatureListUserControlNight_NewItem(object sender, EventArgs e)
        {
            var ahu = ((LibraryItem<AhuData>)ViewBindingSource.Current).Data;
            var temperature = ahu.AirDistribution.DistributionTemperature;
            if (temperature == null)
            {
                return;
            }
            ((IBindingList)temperature.TemperatureCurveNight.AirTemperatureCurvePoints).AddNew();
        }

        /// <summary>
        /// Cancels an edit whose new value falls outside the range for its column. For example, 45
        /// in the outside column is rejected, while -40 is kept. Edits to other columns pass
        /// unchecked. NewValue is cast to AirTemperature, which relies on the
        /// DoubleConverterDataFilter that InitTemperatureGridLayout sets on both columns.
        /// </summary>
        void temperatureListUserControl_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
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
                case AirTemperatureColumnKey:
                    if (Convert.ToDouble(((AirTemperature)e.NewValue).Value) < AirMinimumTemperature ||
                        Convert.ToDouble(((AirTemperature)e.NewValue).Value) > AirMaximumTemperature)
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// The check uses Contains, not equality, so any column key holding the outside key
        /// triggers a re-sort. Re-sorting after each edit keeps the rows in ascending
        /// outside-temperature order.
        /// </summary>
        void temperatureListUserControl_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.Contains(OutsideTemperatureColumnKey))
            {
                e.Cell.Band.SortedColumns.RefreshSort(true);
            }
        }

        /// <summary>
        /// The base bindings are set first. The paths are then built from dataPathPrefix, and each
        /// ControlSet groups a label with the editors under it. The constant temperature editors
        /// bind to the Constant* values, and the point grids bind to the AirTemperatureCurvePoints
        /// lists of each curve.
        /// </summary>
        protected override void SetBindings()
        {
            base.SetBindings();

            string outletAirTemperatureTypeBinding = dataPathPrefix + ".OutletAirTemperatureType";
            string constantAirTemperatureDayBinding = dataPathPrefix + ".ConstantAirTemperatureDay";
            string constantAirTemperatureNightBinding = dataPathPrefix + ".ConstantAirTemperatureNight";
            string temperatureCurvePointsDayBinding = dataPathPrefix + ".TemperatureCurveDay";
            string temperatureCurvePointsDayItemsBinding = temperatureCurvePointsDayBinding + ".AirTemperatureCurvePoints";
            string temperatureCurvePointsNightBinding = dataPathPrefix + ".TemperatureCurveNight";
            string temperatureCurvePointsNightItemsBinding = temperatureCurvePointsNightBinding + ".AirTemperatureCurvePoints";

            ViewControlContainer.Set = new ControlSet(new ControlSet[] {
                    new ControlSet(new [] {new ControlInfo((Control) lblTemperatures), new ControlInfo(cmbTemperatures, outletAirTemperatureTypeBinding)}),
                    new ControlSet(lblDayOperation, new [] {
                        new ControlSet(new [] {new ControlInfo(uneDayOperation, constantAirTemperatureDayBinding), new ControlInfo(lblDayOperationUnit)}),
                        new ControlSet(new [] {new ControlInfo(temperatureListUserControlDay, temperatureCurvePointsDayItemsBinding), new ControlInfo(chaDay)})
                    }),
                    new ControlSet(lblNightOperation, new [] {
                        new ControlSet(new [] {new ControlInfo(uneNightOperation, constantAirTemperatureNightBinding), new ControlInfo(lblNightOperationUnit)}),
                        new ControlSet(new [] {new ControlInfo(temperatureListUserControlNight, temperatureCurvePointsNightItemsBinding), new ControlInfo(chaNight)})
                    }),
                });

            // Runs after the bindings so that the default editors show the model defaults.
            SetDefaultTemperatures();
        }

        /// <summary>
        /// Returns null when there is no distribution temperature or the chosen curve has no
        /// points. Otherwise it returns a table of (outside, air) pairs sorted by outside
        /// temperature and stretched flat to the X axis ends. For example, points (10,18) and
        /// (0,20) become (-10,20), (0,20), (10,18), (30,18).
        /// </summary>
        protected override DataTable getTable(DayType dayType)
        {
            var ahu = ((LibraryItem<AhuData>) ViewBindingSource.Current).Data;
            var temperature = ahu.AirDistribution.DistributionTemperature;
            if (temperature == null)
            {
                return null;
            }

            var points = dayType == DayType.Night
                ? temperature.TemperatureCurveNight.AirTemperatureCurvePoints
                : temperature.TemperatureCurveDay.AirTemperatureCurvePoints;
            int count = points.Count;
            if (count < 1)
            {
                return null;
            }

            // pointTable holds the raw points in list order, and chartTable receives the sorted
            // and padded result.
            var chartTable = new DataTable();
            chartTable.Columns.AddRange(new[] { new DataColumn("Col1", typeof(double)), new DataColumn("Col2", typeof(double)) });
            var pointTable = new DataTable();
            pointTable.Columns.AddRange(new[] { new DataColumn("Col1", typeof(double)), new DataColumn("Col2", typeof(double)) });

            foreach (AirTemperatureCurvePoint point in points)
            {
                pointTable.Rows.Add(point.OutsideTemperature.Value, point.AirTemperature.Value);
            }

            // An empty filter selects every row, and the sort string orders them by outside
            // temperature ascending. This lets index 0 and index count-1 serve as the lowest and
            // highest points.
            DataRow[] sortedRows = pointTable.Select("", "Col1 ASC");
            // The day X range properties bound the padding for both day types. They hold the same
            // values as the night ranges.
            if (Convert.ToDouble(sortedRows[0].ItemArray[0]) > TemperatureDayXAxisRangeMin)
            {
                chartTable.Rows.Add(TemperatureDayXAxisRangeMin, Convert.ToDouble(sortedRows[0].ItemArray[1]));
            }
            foreach (DataRow row in sortedRows)
            {
                // ImportRow copies each row into chartTable, because a DataRow belongs to only one
                // table.
                chartTable.ImportRow(row);
            }
            if (Convert.ToDouble(sortedRows[count - 1].ItemArray[0]) < TemperatureDayXAxisRangeMax)
            {
                chartTable.Rows.Add(TemperatureDayXAxisRangeMax, Convert.ToDouble(sortedRows[count - 1].ItemArray[1]));
            }
            return chartTable;
        }

        /// <summary>
        /// Hands the base class the type of the outlet temperature choices.
        /// </summary>
        protected override Type getTemperatureType()
        {
            return typeof (AhuOutletTemperatureType);
        }

        #region axis ranges

        /// <summary>
        /// Both charts share the same ranges: outside temperature from -10 to 30 on X, and air
        /// temperature from 0 to 40 on Y.
        /// </summary>
        protected override double TemperatureDayXAxisRangeMin
        {
            get { return -10; }
        }

        protected override double TemperatureDayXAxisRangeMax
        {
            get { return 30; }
        }

        protected override double TemperatureDayYAxisRangeMin
        {
            get { return 0; }
        }

        protected override double TemperatureDayYAxisRangeMax
        {
            get { return 40; }
        }

        protected override double TemperatureNightXAxisRangeMin
        {
            get { return -10; }
        }

        protected override double TemperatureNightXAxisRangeMax
        {
            get { return 30; }
        }

        protected override double TemperatureNightYAxisRangeMin
        {
            get { return 0; }
        }

        protected override double TemperatureNightYAxisRangeMax
        {
            get { return 40; }
        }

        #endregion

        #region axis colors

        /// <summary>
        /// The grid header colours reuse these axis colours. The outside column is tinted like the
        /// X axis and the air column like the Y axis.
        /// </summary>
        protected override Color XAxisColor
        {
            get { return Color.Green; }
        }

        protected override Color YAxisColor
        {
            get { return Color.Blue; }
        }

        #endregion

        /// <summary>
        /// Column settings are reset, each known column that exists in the band is configured, and
        /// then HideColumns is applied to the band. Both temperature columns show one decimal place
        /// and edit through a text editor whose data filter converts between text and
        /// AirTemperature. Only the outside column gets a comparer and an ascending sort indicator,
        /// which set the grid's row order.
        /// </summary>
        private void InitTemperatureGridLayout(UltraGridBand band)
        {
            ControlsHelper.ResetColumnSettings();

            if (band.Columns.Exists(OutsideTemperatureColumnKey))
            {
                var outsideTemperatureColumn = ControlsHelper.SetColumn(band.Columns[OutsideTemperatureColumnKey],
                    AhuTemperatureGridUserControlResources.OutsideTemperature);
                outsideTemperatureColumn.Format = "##0.0";
                outsideTemperatureColumn.Editor = new Infragistics.Win.EditorWithText
                {
                    DataFilter = new DoubleConverterDataFilter<AirTemperature>()
                };
                outsideTemperatureColumn.Header.Appearance.ForeColor = XAxisColor;
                outsideTemperatureColumn.SortIndicator = SortIndicator.Ascending;
                outsideTemperatureColumn.SortComparer = new AirTemperatureColumnSorter(OutsideTemperatureColumnKey);
            }
            if (band.Columns.Exists(AirTemperatureColumnKey))
            {
                var airTemperatureColumn = ControlsHelper.SetColumn(band.Columns[AirTemperatureColumnKey],
                    AhuTemperatureGridUserControlResources.AirTemperature);
                airTemperatureColumn.Format = "##0.0";
                airTemperatureColumn.Editor = new Infragistics.Win.EditorWithText
                {
                    DataFilter = new DoubleConverterDataFilter<AirTemperature>()
                };
                airTemperatureColumn.Header.Appearance.ForeColor = YAxisColor;
            }
            ControlsHelper.HideColumns(band);
        }

        /// <summary>
        /// Fills the read-only default editors from the static defaults of
        /// DistributedAirTemperature, not from the bound item.
        /// </summary>
        public void SetDefaultTemperatures()
        {
            uneDayOperationDefault.Value = DistributedAirTemperature.DefaultConstantAirTemperatureDay.Value;
            uneNightOperationDefault.Value = DistributedAirTemperature.DefaultConstantAirTemperatureNight.Value;
        }
    }

    /// <summary>
    /// The grid passes two cells to this comparer. It reads the AirTemperature in the named column
    /// of each cell's row and compares their values as decimals. For example, -5.0 against 2.5
    /// gives a negative result, so the -5.0 row comes first.
    /// </summary>
    public class AirTemperatureColumnSorter : IComparer
    {
        string columnName;
        public AirTemperatureColumnSorter(string columnName)
        {
            this.columnName = columnName;
        }
        public int Compare(object x, object y)
        {
            var firstCell = (UltraGridCell)x;
            var secondCell = (UltraGridCell)y;
            var firstValue = (AirTemperature)firstCell.Row.Cells[columnName].Value;
            var secondValue = (AirTemperature)secondCell.Row.Cells[columnName].Value;
            return (decimal.Compare(Convert.ToDecimal(firstValue.Value),
                                    Convert.ToDecimal(secondValue.Value)));
        }
    }
}
