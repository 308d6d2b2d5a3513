/*
 * Shows daily results as one composite line chart: temperatures on the left axis, energy on the
 * right, and one time axis shared by both. The user picks one room or several rooms, a start date
 * and a period. The constructor builds the chart and legend, creates the presenter, and then
 * restores the last choices from the static DefaultSettings. Each event handler stores its change
 * in DefaultSettings and calls the presenter's UpdateData. The presenter can read the selection
 * through the Selected and Show properties and sends data back through ClearSeries,
 * AddTemperatureSerie and AddEnergySerie. Saving the graph shows the title and legend only while
 * the image is written; saving the table turns the chart series into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class ResultsDailyGraphsUserControl : ViewBase, IResultsDailyGraphsView, IResultsUserControl
    {
        #region Private constants, properties, methods

        /// <summary>
        /// These keys must equal the DataValue strings of the cmbPeriod items set in
        /// InitializeComponent; SelectedEndDate and CmbPeriodValueChanged switch on them.
        /// </summary>
        private const string DayKey = "vliDay";
        private const string WeekKey = "vliWeek";
        private const string MonthKey = "vliMonth";
        private const string YearKey = "vliYear";
        /// <summary>
        /// Matches the DataValue of the first optRoomsetting item; SingleRoomSelected compares
        /// against it.
        /// </summary>
        private const string SingleRoomKey = "vliSingleroom";
        /// <summary>
        /// Static, so one instance is shared by every instance of this control in the process. The
        /// handlers write each user choice here and InitializeUserControlSettings reads it back, so
        /// a new instance opens with the previous choices.
        /// </summary>
        private static readonly Settings DefaultSettings = new Settings();

        /// <summary>
        /// Both layers are created in InitializeChart and share one ChartArea and one time axis
        /// object.
        /// </summary>
        private ChartLayerAppearance _temperatureLayer;
        private ChartLayerAppearance _energyLayer;
        /// <summary>
        /// Hidden except while BtnSaveGraphClick writes the image.
        /// </summary>
        private CompositeLegend _chartLegend;
        /// <summary>
        /// Maps each room key to its display name. SelectedRoomnumbers maps a name back to a key
        /// with the first entry whose name matches, so two rooms with the same name both resolve to
        /// that first key.
        /// </summary>
        private Dictionary<int, string> _roomnumbers = new Dictionary<int, string>();

        /// <summary>
        /// Holds the last state of every selector. Indexes are stored instead of values, so Period
        /// 0 is the first period item (day) and RoomSetting 0 is the first option (single room).
        /// </summary>
        private class Settings
        {
            internal int Period { get; set; }
            internal int DataType { get; set; }
            internal int RoomSetting { get; set; }
            internal string RoomNumber { get; set; }
            internal DateTime? Calendar { get; set; }
            internal bool Airsupplytemperature { get; set; }
            internal bool Airtemperature { get; set; }
            internal bool Centralcooling { get; set; }
            internal bool Centralheating { get; set; }
            internal bool Comforttemperature { get; set; }
            internal bool SolarGain { get; set; }
            internal bool Internalheatingload { get; set; }
            internal bool Localcooling { get; set; }
            internal bool Localheating { get; set; }
            internal bool MultipleAirsupplyTemperature { get; set; }
            internal bool MultipleCentralCooling { get; set; }
            internal bool MultipleCentralHeating { get; set; }
            internal bool MultipleOutsideTemperature { get; set; }
            internal bool Outsidetemperature { get; set; }

            /// <summary>
            /// The true values (air, comfort and outside temperature) match the checkboxes that
            /// InitializeComponent leaves checked. A null RoomNumber or Calendar means the control
            /// keeps whatever value it already has.
            /// </summary>
            internal Settings()
            {
                Period  = 0;
                DataType = 0;
                RoomSetting     = 0;
                RoomNumber      = null;
                Calendar        = null;
                Airsupplytemperature = false;
                Airtemperature  = true;
                Centralcooling  = false;
                Centralheating  = false;
                Comforttemperature = true;
                SolarGain       = false;
                Internalheatingload = false;
                Localcooling    = false;
                Localheating    = false;
                MultipleAirsupplyTemperature = false;
                MultipleCentralCooling = false;
                MultipleCentralHeating = false;
                MultipleOutsideTemperature = false;
                Outsidetemperature = true;
            }
        }

        #endregion

        /// <summary>
        /// Passes through to the chart control, which does the export.
        /// </summary>
        public bool ExportIsAllowed { get { return chaMain.ExportIsAllowed; } set { chaMain.ExportIsAllowed = value; } }

        /// <summary>
        /// Order matters. InitializeLegend adds the layers that InitializeChart creates, so it must
        /// come after. ViewPresenter is set before InitializeUserControlSettings, so the handlers
        /// that fire as the restored values are assigned are not skipped and call UpdateData.
        /// </summary>
        public ResultsDailyGraphsUserControl()
        {
            InitializeComponent();
            InitializeChart();
            InitializeLegend();
            ViewPresenter = new ResultsDailyGraphsPresenter(this);

            InitializeUserControlSettings();

            AddTooltip(btnSaveTable, ResultsDailyGraphsUserControlResources.SaveTableToolTip);
            AddTooltip(btnSaveGraph, ResultsDailyGraphsUserControlResources.SaveGraphToolTip);
        }

        #region Chart

        /// <summary>
        /// A single ChartArea holds the time axis and both value axes. Both layers get the same
        /// timeAxis instance, so a range set through _temperatureLayer.AxisX also moves the energy
        /// curves.
        /// </summary>
        private void InitializeChart()
        {
            var timeAxis = CreateTimeAxis;
            var chartArea = new ChartArea();
            chaMain.Chart.CompositeChart.ChartAreas.Add(chartArea);
            chartArea.Axes.Add(timeAxis);

            InitializeTemperatureAxisAndLayer(chartArea, timeAxis);
            InitializeEnergyAxisAndLayer(chartArea, timeAxis);
        }

        /// <summary>
        /// Returns a new axis on each read. A Custom range type lets the handlers set RangeMin and
        /// RangeMax directly in DateTime ticks. The tick interval starts at one day and
        /// CmbPeriodValueChanged changes it.
        /// </summary>
        private AxisItem CreateTimeAxis
        {
            get
            {
                var axis = new AxisItem
                    {
                        OrientationType = AxisNumber.X_Axis,
                        DataType = AxisDataType.Time,
                        SetLabelAxisType = SetLabelAxisType.Automatic
                    };
                axis.Labels.ItemFormatString = "<ITEM_LABEL>";
                axis.Labels.Orientation = TextOrientation.Horizontal;
                axis.RangeType = AxisRangeType.Custom;
                axis.TickmarkStyle = AxisTickStyle.DataInterval;
                axis.TickmarkIntervalType = AxisIntervalType.Days;
                axis.TickmarkInterval = 1;
                axis.Extent = 90;
                return axis;
            }
        }

        /// <summary>
        /// The default range is -20 to 40. With a 10 percent tick step, marks fall every 6 units
        /// ((40 - (-20)) * 10%). TemperatureMinValue and TemperatureMaxValue replace this range.
        /// </summary>
        private AxisItem CreateTemperatureAxis
        {
            get
            {
                var axis = new AxisItem {OrientationType = AxisNumber.Y_Axis, DataType = AxisDataType.Numeric};
                axis.Labels.ItemFormatString = "<DATA_VALUE:0>";
                axis.RangeType = AxisRangeType.Custom;
                axis.RangeMax = 40;
                axis.RangeMin = -20;
                axis.TickmarkStyle = AxisTickStyle.Percentage;
                axis.TickmarkPercentage = 10;
                axis.Extent = 40;
                return axis;
            }
        }

        /// <summary>
        /// Placed on the secondary Y axis, so energy has its own scale on the right. The default
        /// range is 0 to 3000 with a mark every 300 (10 percent). EnergyMinValue and EnergyMaxValue
        /// replace this range.
        /// </summary>
        private AxisItem CreateEnergyAxis
        {
            get
            {
                var axis = new AxisItem {OrientationType = AxisNumber.Y2_Axis, DataType = AxisDataType.Numeric};
                axis.Labels.ItemFormatString = "<DATA_VALUE:0>";
                axis.RangeType = AxisRangeType.Custom;
                axis.RangeMin = 0;
                axis.RangeMax = 3000;
                axis.TickmarkStyle = AxisTickStyle.Percentage;
                axis.TickmarkPercentage = 10;
                axis.Extent = 50;
                return axis;
            }
        }

        /// <summary>
        /// Percentage bounds let ShowLegend give the area's rectangles as parts of 100 instead of
        /// pixels.
        /// </summary>
        private void InitializeTemperatureAxisAndLayer(ChartArea chartArea, AxisItem timeAxis)
        {
            var temperatureAxis = CreateTemperatureAxis;
            chartArea.Axes.Add(temperatureAxis);
            _temperatureLayer = new ChartLayerAppearance
                                    {
                                        ChartType = ChartType.LineChart,
                                        ChartArea = chartArea,
                                        AxisX = timeAxis,
                                        AxisY = temperatureAxis
                                    };
            // _energyLayer sets this on the same ChartArea object, so both assignments act on one
            // area.
            _temperatureLayer.ChartArea.BoundsMeasureType = MeasureType.Percentage;
            chaMain.Chart.CompositeChart.ChartLayers.Add(_temperatureLayer);
        }

        private void InitializeEnergyAxisAndLayer(ChartArea chartArea, AxisItem timeAxis)
        {
            var energyAxis = CreateEnergyAxis;
            chartArea.Axes.Add(energyAxis);
            _energyLayer = new ChartLayerAppearance
                               {
                                   ChartType = ChartType.LineChart,
                                   ChartArea = chartArea,
                                   AxisX = timeAxis,
                                   AxisY = energyAxis
                               };
            _energyLayer.ChartArea.BoundsMeasureType = MeasureType.Percentage;
            chaMain.Chart.CompositeChart.ChartLayers.Add(_energyLayer);
        }

        /// <summary>
        /// Covers both layers so one legend lists the temperature and energy series together.
        /// </summary>
        private void InitializeLegend()
        {
            _chartLegend = new CompositeLegend();
            _chartLegend.ChartLayers.Add(_temperatureLayer);
            _chartLegend.ChartLayers.Add(_energyLayer);
            // Keeps the current font family and changes only the size.
            _chartLegend.LabelStyle.Font = new Font(_chartLegend.LabelStyle.Font.FontFamily, 9);
            _chartLegend.BoundsMeasureType = MeasureType.Percentage;
            _chartLegend.Visible = false;
            chaMain.Chart.CompositeChart.Legends.Add(_chartLegend);
            chaMain.Chart.Data.ZeroAligned = false;
        }

        #endregion

        #region Setters

        /// <summary>
        /// Each assignment fires that control's change handler, which writes the same value back
        /// into DefaultSettings and asks the presenter for data. The room is restored only if the
        /// combo already holds that text, and the date only if one was saved before.
        /// </summary>
        private void InitializeUserControlSettings()
        {
            cmbPeriod.SelectedIndex = DefaultSettings.Period;
            cmbDatatype.SelectedIndex = DefaultSettings.DataType;
            optRoomsetting.CheckedIndex = DefaultSettings.RoomSetting;
            chkAirsupplytemperature.Checked = DefaultSettings.Airsupplytemperature;
            chkAirtemperature.Checked = DefaultSettings.Airtemperature;
            chkCentralcooling.Checked = DefaultSettings.Centralcooling;
            chkCentralheating.Checked = DefaultSettings.Centralheating;
            chkComforttemperature.Checked = DefaultSettings.Comforttemperature;
            chkSolarGain.Checked = DefaultSettings.SolarGain;
            chkInternalheatingload.Checked = DefaultSettings.Internalheatingload;
            chkLocalcooling.Checked = DefaultSettings.Localcooling;
            chkLocalheating.Checked = DefaultSettings.Localheating;
            chkMultipleAirsupplyTemperature.Checked = DefaultSettings.MultipleAirsupplyTemperature;
            chkMultipleCentralCooling.Checked = DefaultSettings.MultipleCentralCooling;
            chkMultipleCentralHeating.Checked = DefaultSettings.MultipleCentralHeating;
            chkMultipleOutsideTemperature.Checked = DefaultSettings.MultipleOutsideTemperature;
            chkOutsidetemperature.Checked = DefaultSettings.Outsidetemperature;

            if (DefaultSettings.RoomNumber != null && cmbRoomnumber.IsItemInList(DefaultSettings.RoomNumber))
            {
                cmbRoomnumber.SelectedIndex = cmbRoomnumber.FindString(DefaultSettings.RoomNumber);
            }

            if (DefaultSettings.Calendar != null)
            {
                ccbCalendar.Value = DefaultSettings.Calendar.Value;
            }
        }

        /// <summary>
        /// Only used around saving an image. When true, a title naming the room or data type is
        /// added, and the plot area is moved down to the lower 80 percent so the title and the
        /// legend (top 5 to 20 percent) fit above it. When false, the full area is given back to
        /// the plot and the legend is hidden with zero size.
        /// </summary>
        private void ShowLegend(bool show)
        {
            if (show)
            {
                if (SingleRoomSelected)
                {
                    chaMain.Chart.TitleTop.Text = ResultsDailyGraphsUserControlResources.RoomLabel + cmbRoomnumber.SelectedItem;
                }
                else
                {
                    chaMain.Chart.TitleTop.Text = ResultsDailyGraphsUserControlResources.DataLabel + cmbDatatype.SelectedItem;
                }

                chaMain.Chart.TitleTop.Visible = true;
                // Both layers share one ChartArea, so these two lines set the same bounds on the
                // same object.
                _energyLayer.ChartArea.Bounds = new Rectangle(0, 20, 100, 80);
                _temperatureLayer.ChartArea.Bounds = new Rectangle(0, 20, 100, 80);
                _chartLegend.Visible = true;
                _chartLegend.Border.Thickness = 0;
                _chartLegend.Bounds = new Rectangle(2, 5, 100, 15);
            }
            else
            {
                chaMain.Chart.TitleTop.Visible = false;
                _energyLayer.ChartArea.Bounds = new Rectangle(0, 0, 100, 100);
                _temperatureLayer.ChartArea.Bounds = new Rectangle(0, 0, 100, 100);
                _chartLegend.Visible = false;
                _chartLegend.Bounds = new Rectangle(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Uses the tooltip manager's per-control info object, so a second call for the same
        /// control overwrites its text.
        /// </summary>
        private void AddTooltip(Control control, string toolTipText)
        {
            UltraToolTipInfo toolTipinfo = ultraToolTipManager.GetUltraToolTip(control);
            toolTipinfo.ToolTipText = toolTipText;
            toolTipinfo.ToolTipImage = ToolTipImage.Info;
            toolTipinfo.ToolTipTitle = string.Empty;
            toolTipinfo.Enabled = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Replaces the whole view with the error label by hiding both group boxes.
        /// </summary>
        public void ShowResultsError()
        {
            egbChart.Visible = false;
            egbSettings.Visible = false;
            lblError.Visible = true;
        }

        #endregion

        #region IResultsDailyGraphsView interface

        /// <summary>
        /// The setter also builds the multi-room UI: one checkbox per room in flpRoomnumbers, wired
        /// to ChkDataSelectionChanged. ChartColors must be assigned first, because its Count is
        /// read here.
        /// </summary>
        public Dictionary<int, string> Roomnumbers
        {
            get { return _roomnumbers; }
            set
            {
                _roomnumbers = value;
                foreach (var roomnumberToName in value.Keys)
                {
                    var chk = new UltraCheckEditor{Text = value[roomnumberToName]};
                    // The color is indexed by the room key, not by position. With 5 colors, key 2
                    // gets ChartColors[2], and key 7 keeps the default color.
                    if (roomnumberToName < ChartColors.Count())
                    {
                        chk.Appearance.ForeColor = ChartColors[roomnumberToName];
                    }
                    chk.CheckedChanged += ChkDataSelectionChanged;
                    flpRoomnumbers.Controls.Add(chk);
                }
                cmbRoomnumber.DataSource = value.Values.ToList();              
                // Selecting the first name fires CmbRoomnumberValueChanged, which stores it and
                // asks the presenter for data.
                cmbRoomnumber.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// In single mode this returns zero or one key, taken from the combo text. In multi mode it
        /// returns the key of every checked room checkbox, in the order the checkboxes appear in
        /// the flow panel. The list is empty if nothing is selected.
        /// </summary>
        public List<int> SelectedRoomnumbers
        {
            get
            {
                var selectedRoomnumbers = new List<int>();

                if (SingleRoomSelected)
                {
                    if (cmbRoomnumber.SelectedItem != null)
                    {
                        selectedRoomnumbers.Add(Roomnumbers.First(room => room.Value == cmbRoomnumber.SelectedItem.ToString()).Key);
                    }
                }
                else
                {
                    selectedRoomnumbers.AddRange(flpRoomnumbers.Controls.Cast<UltraCheckEditor>().
                                                                Where(checkbox => checkbox.Checked).
                                                                Select(checkbox => Roomnumbers.First(room => room.Value == checkbox.Text).Key));
                }
                

                return selectedRoomnumbers;
            }
        }

        /// <summary>
        /// False when no option is checked, so the multi-room branches of the Show properties then
        /// apply.
        /// </summary>
        public bool SingleRoomSelected
        {
            get
            {
                return optRoomsetting.CheckedItem != null && optRoomsetting.CheckedItem.DataValue.ToString() == SingleRoomKey;
            }
        }

        /// <summary>
        /// Also becomes the lower limit of the calendar. Assigning Value fires
        /// CcbCalendarValueChanged.
        /// </summary>
        public DateTime CalendarStartDate
        {
            set
            {
                ccbCalendar.CalendarInfo.MinDate = value;
                ccbCalendar.Value = value;
            }
        }

        /// <summary>
        /// Sets only the upper limit, which SelectedEndDate uses to clamp the end.
        /// </summary>
        public DateTime CalendarEndDate
        {
            set
            {
                ccbCalendar.CalendarInfo.MaxDate = value;
            }
        }

        /// <summary>
        /// When the calendar is empty, the minimum date is written into it and returned, so the
        /// cast below always gets a DateTime.
        /// </summary>
        public DateTime SelectedStartDate
        {
            get
            {
                if (ccbCalendar.Value == null || ccbCalendar.Value == DBNull.Value)
                {
                    ccbCalendar.Value = ccbCalendar.CalendarInfo.MinDate;
                }

                return (DateTime)ccbCalendar.Value;
            }
        }

        /// <summary>
        /// Adds one period to the start and caps the result at the calendar's MaxDate. A monthly
        /// start on the 31st ends on the last day of a shorter following month, because AddMonths
        /// clamps the day. If no key matches, the end equals the start.
        /// </summary>
        public DateTime SelectedEndDate
        {
            get
            {
                var startDate = SelectedStartDate;
                switch (cmbPeriod.SelectedItem.DataValue.ToString())
                {
                    case DayKey: startDate = startDate.AddDays(1);
                        break;
                    case WeekKey: startDate = startDate.AddDays(7);
                        break;
                    case MonthKey: startDate = startDate.AddMonths(1);
                        break;
                    case YearKey: startDate = startDate.AddYears(1);
                        break;
                }

                return startDate > ccbCalendar.CalendarInfo.MaxDate ? ccbCalendar.CalendarInfo.MaxDate : startDate;
            }
        }

        /// <summary>
        /// A label that is also a resource key is replaced with the localized text. Any other label
        /// stays as it is.
        /// </summary>
        public void AddTemperatureSerie(NumericTimeSeries serie)
        {
            var resourceManager = ResultsDailyGraphsUserControlResources.ResourceManager;

            // Check if serie label is resource key.
            if (resourceManager.GetString(serie.Label) != null)
            {
                serie.Label = resourceManager.GetString(serie.Label);
            }

            _temperatureLayer.Series.Add(serie);
        }

        /// <summary>
        /// Uses the same label lookup as AddTemperatureSerie, but the series goes to the Y2 energy
        /// layer.
        /// </summary>
        public void AddEnergySerie(NumericTimeSeries serie)
        {
            var resourceManager = ResultsDailyGraphsUserControlResources.ResourceManager;

            // Check if serie label is resource key.
            if (resourceManager.GetString(serie.Label) != null)
            {
                serie.Label = resourceManager.GetString(serie.Label);
            }

            _energyLayer.Series.Add(serie);
        }

        /// <summary>
        /// Empties both layers and the chart control's own data before the next series are added.
        /// </summary>
        public void ClearSeries()
        {
            _temperatureLayer.Series.Clear();
            _energyLayer.Series.Clear();
            chaMain.ClearData();
        }

        #endregion

        #region Integration with userinterface

        /// <summary>
        /// In single-room mode each Show property reads the single-room checkbox. In multi-room
        /// mode the central values (outside, air supply, central cooling and heating) read their
        /// own Multiple checkboxes.
        /// </summary>
        public bool ShowOutsideTemperature
        {
            get { return SingleRoomSelected ? chkOutsidetemperature.Checked : chkMultipleOutsideTemperature.Checked; }
        }

        public bool ShowAirSupplyTemperature
        {
            get { return SingleRoomSelected ? chkAirsupplytemperature.Checked : chkMultipleAirsupplyTemperature.Checked; }
        }

        public bool ShowCentralCooling
        {
            get { return SingleRoomSelected ? chkCentralcooling.Checked : chkMultipleCentralCooling.Checked; }
        }

        public bool ShowCentralHeating
        {
            get { return SingleRoomSelected ? chkCentralheating.Checked : chkMultipleCentralHeating.Checked; }
        }

        /// <summary>
        /// The per-room values in multi-room mode come from cmbDatatype, and exactly one index is
        /// true at a time: 0 air, 1 comfort, 2 local heating, 3 local cooling, 4 solar gain, 5
        /// internal load. This order must stay in line with the six items added to cmbDatatype.
        /// With no item selected (index -1), all six are false.
        /// </summary>
        public bool ShowAirTemperature
        {
            get { return SingleRoomSelected ? chkAirtemperature.Checked : cmbDatatype.SelectedIndex.Equals(0); }
        }

        public bool ShowComforttemperature
        {
            get { return SingleRoomSelected ? chkComforttemperature.Checked : cmbDatatype.SelectedIndex.Equals(1); }
        }

        public bool ShowLocalCooling
        {
            get { return SingleRoomSelected ? chkLocalcooling.Checked : cmbDatatype.SelectedIndex.Equals(3); }
        }

        public bool ShowLocalHeating
        {
            get { return SingleRoomSelected ? chkLocalheating.Checked : cmbDatatype.SelectedIndex.Equals(2); }
        }

        public bool ShowSolarGain
        {
            get { return SingleRoomSelected ? chkSolarGain.Checked : cmbDatatype.SelectedIndex.Equals(4); }
        }

        public bool ShowInternalHeatingLoad
        {
            get { return SingleRoomSelected ? chkInternalheatingload.Checked : cmbDatatype.SelectedIndex.Equals(5); }
        }

        /// <summary>
        /// Used in Roomnumbers to color each room checkbox by its key.
        /// </summary>
        public Color[] ChartColors { get; set; }

        /// <summary>
        /// These setters replace the default axis ranges, which use the Custom range type.
        /// </summary>
        public int TemperatureMinValue
        {
            set { _temperatureLayer.AxisY.RangeMin = value; }
        }

        public int TemperatureMaxValue
        {
            set { _temperatureLayer.AxisY.RangeMax = value; }
        }

        public int EnergyMinValue
        {
            set { _energyLayer.AxisY.RangeMin = value; }
        }

        public int EnergyMaxValue
        {
            set { _energyLayer.AxisY.RangeMax = value; }
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// Each handler returns early while ViewPresenter is null, so values set during
        /// construction before the presenter exists are not stored and do not trigger an update.
        /// </summary>
        private void CmbPeriodValueChanged(object sender, EventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            DefaultSettings.Period = cmbPeriod.SelectedIndex;

            switch (cmbPeriod.SelectedItem.DataValue.ToString())
            {
                case DayKey: _temperatureLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Days;
                    break;
                case WeekKey: _temperatureLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Weeks;
                    break;
                // A month also uses weekly marks. Only day uses daily marks, and year uses yearly
                // ones.
                case MonthKey: _temperatureLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Weeks;
                    break;
                case YearKey: _temperatureLayer.AxisX.TickmarkIntervalType = AxisIntervalType.Years;
                    break;
            }

            // The time axis is shared, so this range also applies to the energy layer.
            // SelectedEndDate is already capped at MaxDate, so RangeMax gets SelectedEndDate
            // either way.
            _temperatureLayer.AxisX.RangeMin = SelectedStartDate.Ticks;
            _temperatureLayer.AxisX.RangeMax = ccbCalendar.CalendarInfo.MaxDate > SelectedEndDate ? SelectedEndDate.Ticks : ccbCalendar.CalendarInfo.MaxDate.Ticks;

            ((ResultsDailyGraphsPresenter)ViewPresenter).UpdateData();
        }

        /// <summary>
        /// Stores the new start, then sets the visible range from the start plus the current
        /// period. The tick interval is left as it is.
        /// </summary>
        private void CcbCalendarValueChanged(object sender, EventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            DefaultSettings.Calendar = SelectedStartDate;

            _temperatureLayer.AxisX.RangeMin = SelectedStartDate.Ticks;
            _temperatureLayer.AxisX.RangeMax = SelectedEndDate.Ticks;
            ((ResultsDailyGraphsPresenter)ViewPresenter).UpdateData();
        }

        private void CmbRoomnumberValueChanged(object sender, EventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            // Stores the item's DataValue string. InitializeUserControlSettings later looks it up
            // in the combo by text.
            DefaultSettings.RoomNumber = cmbRoomnumber.SelectedItem.DataValue.ToString();

            ((ResultsDailyGraphsPresenter)ViewPresenter).UpdateData();
        }

        /// <summary>
        /// Shows either the single-room checkboxes and the room combo, or the multi-room panel.
        /// Then it stores the option index.
        /// </summary>
        private void OptRoomsettingValueChanged(object sender, EventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            var roomSetting = SingleRoomSelected;
            pnlMultiroom.Visible = !roomSetting;
            pnlSingleroom.Visible = roomSetting;
            cmbRoomnumber.Visible = roomSetting;

            DefaultSettings.RoomSetting = optRoomsetting.CheckedIndex;

            ((ResultsDailyGraphsPresenter)ViewPresenter).UpdateData();
        }

        /// <summary>
        /// Shared by cmbDatatype, every fixed checkbox, and the room checkboxes built in
        /// Roomnumbers. Room checkboxes match no branch, so they trigger an update without being
        /// stored.
        /// </summary>
        private void ChkDataSelectionChanged(object sender, EventArgs e)
        {
            if (ViewPresenter == null)
            {
                return;
            }

            if (sender == cmbDatatype)                                        { DefaultSettings.DataType = cmbDatatype.SelectedIndex; }
            else if (sender == chkAirsupplytemperature)                       { DefaultSettings.Airsupplytemperature = chkAirsupplytemperature.Checked; }
            else if (sender == chkAirtemperature)                             { DefaultSettings.Airtemperature = chkAirtemperature.Checked; }
            else if (sender == chkCentralcooling)                             { DefaultSettings.Centralcooling = chkCentralcooling.Checked; }
            else if (sender == chkCentralheating)                             { DefaultSettings.Centralheating = chkCentralheating.Checked; }
            else if (sender == chkComforttemperature)                         { DefaultSettings.Comforttemperature = chkComforttemperature.Checked; }
            else if (sender == chkSolarGain)                                  { DefaultSettings.SolarGain = chkSolarGain.Checked; }
            else if (sender == chkInternalheatingload)                        { DefaultSettings.Internalheatingload = chkInternalheatingload.Checked; }
            else if (sender == chkLocalcooling)                               { DefaultSettings.Localcooling = chkLocalcooling.Checked; }
            else if (sender == chkLocalheating)                               { DefaultSettings.Localheating = chkLocalheating.Checked; }
            else if (sender == chkMultipleAirsupplyTemperature)               { DefaultSettings.MultipleAirsupplyTemperature = chkMultipleAirsupplyTemperature.Checked; }
            else if (sender == chkMultipleCentralCooling)                     { DefaultSettings.MultipleCentralCooling = chkMultipleCentralCooling.Checked; }
            else if (sender == chkMultipleCentralHeating)                     { DefaultSettings.MultipleCentralHeating = chkMultipleCentralHeating.Checked; }
            else if (sender == chkMultipleOutsideTemperature)                 { DefaultSettings.MultipleOutsideTemperature = chkMultipleOutsideTemperature.Checked; }
            else if (sender == chkOutsidetemperature)                         { DefaultSettings.Outsidetemperature = chkOutsidetemperature.Checked; }

            ((ResultsDailyGraphsPresenter)ViewPresenter).UpdateData();
        }

        /// <summary>
        /// The title and legend are shown only while the chart is saved, then hidden again. An
        /// empty filename means nothing was saved, and no question is asked.
        /// </summary>
        private void BtnSaveGraphClick(object sender, EventArgs e)
        {
            ShowLegend(true);
            var filename = chaMain.SaveChart();
            ShowLegend(false);

            if (!String.IsNullOrEmpty(filename))
            {
                if (MessageBox.Show(ResultsDailyGraphsUserControlResources.OpenFileQuestion,
                                    ResultsDailyGraphsUserControlResources.OpenGraphTitle,
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Opens the saved file with the program the operating system has registered
                    // for its type.
                    Process.Start(filename);
                }
            }
        }

        /// <summary>
        /// Exports the chart series as a table, using the title and prologue lines below. The user
        /// is asked whether to open the file only when a file name comes back.
        /// </summary>
        private void BtnSaveTableClick(object sender, EventArgs e)
        {
            var fileName = chaMain.ChartToExcel(GraphDataToDataTable,
                                                ResultsDailyGraphsUserControlResources.ResultsDailyGraphsUserControl_ResultsDailyGraphs,
                                                PrologueData);

            if (!String.IsNullOrEmpty(fileName))
            {
                if (MessageBox.Show(ResultsDailyGraphsUserControlResources.OpenFileQuestion,
                                    ResultsDailyGraphsUserControlResources.OpenGraphTitle,
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Process.Start(fileName);
                }                
            }
        }

        /// <summary>
        /// One line that names the room in single mode or the data type in multi mode, the same
        /// text ShowLegend uses as the title.
        /// </summary>
        private List<string> PrologueData
        {
            get
            {
                var prologue = new List<string>();

                if (SingleRoomSelected)
                {
                    prologue.Add(ResultsDailyGraphsUserControlResources.RoomLabel + cmbRoomnumber.SelectedItem);
                }
                else
                {
                    prologue.Add(ResultsDailyGraphsUserControlResources.DataLabel + cmbDatatype.SelectedItem);
                }

                return prologue;
            }
        }

        /// <summary>
        /// The first column holds times and is named after the chart's bottom title. Then there is
        /// one double column per series across both layers, named by series label, so labels must
        /// be unique or Columns.Add throws.
        /// </summary>
        private DataTable GraphDataToDataTable
        {
            get
            {
                var dataTable = new DataTable();
                var chartLayers = chaMain.Chart.CompositeChart.ChartLayers;

                dataTable.Columns.Add(new DataColumn(chaMain.TitleBottom, typeof(DateTime)));

                foreach (ChartLayerAppearance chartLayer in chartLayers)
                {
                    foreach (ISeries serie in chartLayer.Series)
                    {
                        dataTable.Columns.Add(serie.Label, typeof(double));
                    }
                }

                {
                    // The first series creates one row per point, and the time comes from that
                    // series. Each later series fills the same rows by point index. If the first
                    // series has 24 points, 24 rows are made. A later series with fewer points
                    // leaves empty cells, and one with more points runs past the last row.
                    var tableCompleted = false;
                    foreach (ChartLayerAppearance chartLayer in chartLayers)
                    {
                        foreach (ISeries serie in chartLayer.Series)
                        {
                            var points = serie.GetPoints();
                            for (var pointIndex = 0; pointIndex < points.Count; pointIndex++)
                            {
                                var dataPoint = (NumericTimeDataPoint)points[pointIndex];
                                if (tableCompleted)
                                {
                                    dataTable.Rows[pointIndex][serie.Label] = dataPoint.NumericValue;
                                }
                                else
                                {
                                    var newRow = dataTable.NewRow();
                                    newRow[0] = dataPoint.TimeValue;
                                    newRow[serie.Label] = dataPoint.NumericValue;
                                    dataTable.Rows.Add(newRow);
                                }
                            }
                            // Set after the first series even if it had no points, so every later
                            // series writes into the existing rows.
                            tableCompleted = true;
                        }
                    }
                    return dataTable;
                }
            }
        }

        #endregion

        #region IResultsControl interface

        /// <summary>
        /// Kept only as a property here. This file never reads it.
        /// </summary>
        public ResultsInfo ResultsInfo { get; set; }

        #endregion
    }
}
