/*
 * Draws a building's energy figures as a stacked column chart or a pie chart, and can save the
 * chart as an image or its figures as a spreadsheet. The chart kind and the monthly or yearly
 * period are fixed by the constructor. Two toolbar combo boxes pick the EnergyDisplayType and the
 * EnergyType breakdown. Populate reloads the project's setup, equation, calibration and result
 * data, then FillChart asks the month or year builders for EnergyConsumersBarItem rows and binds
 * them to the chart; committing a new combo selection runs FillChart again on the data already
 * loaded. For monthly calibration charts, bar series bound by property name are joined by MBE line
 * series on the secondary axis, and the save-table handler rebuilds a DataTable from whatever the
 * last redraw bound to the chart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    public partial class EnergyUseChartsReportControl : UserControl, IReportView
    {
        #region  Private Constants

        /// <summary>
        /// Each unit string pairs with one EnergyDisplayType case in SelectedEnergyDisplayUnit and
        /// ends up in series tooltips, export column headers and export row names.
        /// </summary>
        private const string EnergyUseUnit = "kWh";
        private const string EnergyUsePerM2Unit = "kWh/m²";
        private const string Co2EmissionUnit = "Kg";
        private const string Co2EmissionPerM2Unit = "Kg/m²";
        private const string EnergyCostsUnit = "€";
        private const string EnergyCostsPerM2Unit = "€/m²";
        private const string PrimaryEnergyUnit = "MJ";
        private const string PrimaryEnergyPerM2Unit = "MJ/m²";
        /// <summary>
        /// Threshold used twice: a series whose summed values stay within it gets no legend entry,
        /// and an export cell within it counts as unset and may be overwritten. For example, a sum
        /// of 0.0004 hides the legend entry, while -12.5 shows it.
        /// </summary>
        private const double IsNotZeroTolerance = 0.001;
        #endregion  Private Constants

        #region Internal and Private Properties

        /// <summary>
        /// These binding sources hold the Dictionary&lt;Enum, string&gt; choices shown by the two
        /// combo boxes. The control creates them and releases them in Dispose.
        /// </summary>
        private readonly BindingSource _bsEnergy = new BindingSource();
        private readonly BindingSource _bsEnergyDisplay = new BindingSource();
        /// <summary>
        /// Supplies Host.Project, the only place LoadData reads from.
        /// </summary>
        private readonly Module _module;
        /// <summary>
        /// Set once by the constructor. _chartType picks the bar or pie path in FillChart and in
        /// the year fuel-type builders, and any value other than Bar or Pie makes FillChart throw.
        /// </summary>
        private readonly ChartType _chartType;
        private readonly PeriodType _periodType;

        /// <summary>
        /// Maps each EnergyConsumersBarItem property name to its localized series label.
        /// FillBarChart creates one series per entry and binds it with YValueMembers set to the
        /// key, so every key must be a property of that item, must have a ColorLegends entry and
        /// must have an IsLegendVisible case. The expression body builds a new dictionary on each
        /// access. The pie palette and IsSeriesVisibility also map between keys and labels through
        /// it.
        /// </summary>
        private static Dictionary<string, string> ChartLegends => new Dictionary<string, string>
        {
            { "Heating", ReportResources.Heating },
            { "Cooling", ReportResources.Cooling },
            { "DomesticHotWater", ReportResources.DomesticHotWater },
            { "Humidification", ReportResources.Humidification },
            { "Dehumidification", ReportResources.Dehumidification },
            { "FansPumpsAndControls", ReportResources.FansPumpsAndControls },
            { "Lighting", ReportResources.Lighting },
            { "OfficeEquipment", ReportResources.OfficeEquipment },
            { "LiftsAndEscalators", ReportResources.LiftsAndEscalators },
            { "ExternalLighting", ReportResources.ExternalLighting },
            { "Catering", ReportResources.Catering },
            { "Gas", ReportResources.Gas },
            { "Electricity", ReportResources.Electricity },
            { "ElectricityProduction", ReportResources.ElectricityProduction },
            { "ExternalHeat", ReportResources.ExternalHeat },
            { "ExternalCold", ReportResources.ExternalCold },
            { "Biomass", ReportResources.Biomass },
            { "Oil", ReportResources.Oil },
            { "NetSimulatedGas", ReportResources.NetSimulatedGas },
            { "NetSimulatedElectricity", ReportResources.NetSimulatedElectricity },
            { "NetSimulatedElectricityProduction", ReportResources.NetSimulatedElectricityProduction },
            { "SimulatedExternalHeat", ReportResources.SimulatedExternalHeat },
            { "SimulatedExternalCold", ReportResources.SimulatedExternalCold },
            { "SimulatedBiomass", ReportResources.SimulatedBiomass },
            { "SimulatedOil", ReportResources.SimulatedOil },
            { "NetMeasuredGas", ReportResources.NetMeasuredGas },
            { "NetMeasuredElectricity", ReportResources.NetMeasuredElectricity },
            { "NetMeasuredElectricityProduction", ReportResources.NetMeasuredElectricityProduction },
            { "MeasuredExternalHeat", ReportResources.MeasuredExternalHeat },
            { "MeasuredExternalCold", ReportResources.MeasuredExternalCold },
            { "MeasuredBiomass", ReportResources.MeasuredBiomass },
            { "MeasuredOil", ReportResources.MeasuredOil }
        };

        /// <summary>
        /// Series colour for each property key. FillBarChart reads it by indexer with every
        /// ChartLegends key, so a key missing here throws there. Its entry order also sets the
        /// order of the pie palette colours. Simulated and measured variants of a fuel get
        /// different shades so they can be told apart in the stacked columns.
        /// </summary>
        private static Dictionary<string, Color> ColorLegends => new Dictionary<string, Color>
        {
            { "Heating", Color.FromArgb(211, 47, 47) },
            { "Cooling", Color.FromArgb(21, 101, 192) },
            { "DomesticHotWater", Color.FromArgb(126, 87, 194) },
            { "Humidification", Color.FromArgb(44, 62, 80) },
            { "Dehumidification", Color.FromArgb(3, 169, 244) },
            { "FansPumpsAndControls", Color.FromArgb(127, 140, 141) },
            { "Lighting", Color.FromArgb(241, 196, 15) },
            { "OfficeEquipment", Color.FromArgb(211, 84, 0) },
            { "LiftsAndEscalators", Color.FromArgb(93, 64, 55) },
            { "ExternalLighting", Color.FromArgb(230, 126, 34) },
            { "Catering", Color.FromArgb(0, 121, 107) },
            { "Gas", Color.FromArgb(241, 196, 15) },
            { "Electricity", Color.FromArgb(127, 140, 141) },
            { "ElectricityProduction", Color.FromArgb(39, 174, 96) },
            { "ExternalHeat", Color.FromArgb(211, 47, 47) },
            { "ExternalCold", Color.FromArgb(21, 101, 192) },
            { "Biomass", Color.FromArgb(0, 121, 107) },
            { "Oil", Color.FromArgb(93, 64, 55) },
            { "NetSimulatedGas", Color.FromArgb(241, 196, 15) },
            { "NetSimulatedElectricity", Color.FromArgb(127, 140, 141) },
            { "NetSimulatedElectricityProduction", Color.FromArgb(39, 174, 96) },
            { "SimulatedExternalHeat", Color.FromArgb(180, 38, 38) },
            { "SimulatedExternalCold", Color.FromArgb(17, 83, 155) },
            { "SimulatedBiomass", Color.FromArgb(0, 77, 64) },
            { "SimulatedOil", Color.FromArgb(70, 49, 42) },
            { "NetMeasuredGas", Color.FromArgb(255, 235, 59) },
            { "NetMeasuredElectricity", Color.FromArgb(189, 195, 199) },
            { "NetMeasuredElectricityProduction", Color.FromArgb(39, 174, 96) },
            { "MeasuredExternalHeat", Color.FromArgb(220, 90, 90) },
            { "MeasuredExternalCold", Color.FromArgb(3, 169, 244) },
            { "MeasuredBiomass", Color.FromArgb(38, 166, 154) },
            { "MeasuredOil", Color.FromArgb(144, 100, 86) }
        };

        /// <summary>
        /// Keyed by the enum member's name string. InitializeAxis sets a Y title only when the
        /// selected type is found here, so for a type without an entry the axis keeps whatever
        /// title it had before.
        /// </summary>
        private static Dictionary<string, string> YAxisLabels => new Dictionary<string, string>
        {
            { EnergyDisplayType.EnergyUse.ToString(), ReportResources.EnergyUseLabel },
            { EnergyDisplayType.EnergyUsePerM2.ToString(), ReportResources.EnergyUsePerM2Label },
            { EnergyDisplayType.Co2Emission.ToString(), ReportResources.Co2EmissionLabel },
            { EnergyDisplayType.Co2EmissionPerM2.ToString(), ReportResources.Co2EmissionPerM2Label },
            { EnergyDisplayType.EnergyCosts.ToString(), ReportResources.EnergyCostsLabel },
            { EnergyDisplayType.EnergyCostsPerM2.ToString(), ReportResources.EnergyCostsPerM2Label },
            { EnergyDisplayType.PrimaryEnergy.ToString(), ReportResources.PrimaryEnergyLabel },
            { EnergyDisplayType.PrimaryEnergyPerM2.ToString(), ReportResources.PrimaryEnergyPerM2Label }
        };

        /// <summary>
        /// Filled by LoadData. When BuildingEnergyData or its Value is null, both the month and the
        /// year sources return empty lists and the chart stays blank.
        /// </summary>
        private BuildingEnergyData BuildingEnergyData { get; set; }
        private CalibrationData CalibrationData { get; set; }
        private VariationEquation VariationEquation { get; set; }
        private BuildingSimulationSetup BuildingSimulationSetup { get; set; }

        /// <summary>
        /// The combo is bound to a Dictionary&lt;Enum, string&gt;, so each item is a KeyValuePair
        /// whose Key is cast back to the enum. This needs a selected item to be present.
        /// </summary>
        private EnergyDisplayType SelectedEnergyDisplayType => (EnergyDisplayType)((KeyValuePair<Enum, string>)cmbEnergyDisplay.SelectedItem).Key;

        private string SelectedEnergyDisplayUnit
        {
            get
            {
                // None, or any value without a case, yields an empty unit, so headers built from
                // it end in an empty " []".
                switch (SelectedEnergyDisplayType)
                {
                    case EnergyDisplayType.EnergyUse: return EnergyUseUnit;
                    case EnergyDisplayType.EnergyUsePerM2: return EnergyUsePerM2Unit;
                    case EnergyDisplayType.Co2Emission: return Co2EmissionUnit;
                    case EnergyDisplayType.Co2EmissionPerM2: return Co2EmissionPerM2Unit;
                    case EnergyDisplayType.EnergyCosts: return EnergyCostsUnit;
                    case EnergyDisplayType.EnergyCostsPerM2: return EnergyCostsPerM2Unit;
                    case EnergyDisplayType.PrimaryEnergy: return PrimaryEnergyUnit;
                    case EnergyDisplayType.PrimaryEnergyPerM2: return PrimaryEnergyPerM2Unit;
                    default: return string.Empty;
                }
            }
        }

        private EnergyType SelectedEnergyType => (EnergyType)((KeyValuePair<Enum, string>)cmbEnergy.SelectedItem).Key;

        /// <summary>
        /// Builds the pie slices from the first row of YearEnergyConsumersData, whatever the
        /// period, as a label-to-value dictionary. The pie year builders return a single row, so
        /// First is that total. FillPieChart binds this dictionary and PieChartDataToDataTable
        /// reads it back from chart.DataSource.
        /// </summary>
        private Dictionary<string, double> EnergyConsumersPieDataSource
        {
            get
            {
                var dataSource = YearEnergyConsumersData;
                var pieDataSource = new Dictionary<string, double>();
                if (dataSource.Any())
                {
                    var values = dataSource.First();
                    // The fuel-type branch reads the plain Gas, Electricity, and related fields,
                    // which only the Pie branches of the year fuel-type builders fill. The Bar
                    // branches fill the Net/Simulated fields instead.
                    if (SelectedEnergyType == EnergyType.FuelType)
                    {
                        // Only positive values become slices. For example, Gas 1200, Electricity
                        // 800 and Oil 0 give two slices, and negative production values never
                        // appear in a pie.
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Gas, values.Gas);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Electricity, values.Electricity);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.ExternalHeat, values.ExternalHeat);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.ExternalCold, values.ExternalCold);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Biomass, values.Biomass);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Oil, values.Oil);
                    }
                    else
                    {
                        // The usage-type breakdown reads the eleven consumer fields in the same
                        // order as ChartLegends, which keeps the palette colours in FillPieChart
                        // lined up with the slices.
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Heating, values.Heating);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Cooling, values.Cooling);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.DomesticHotWater, values.DomesticHotWater);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Humidification, values.Humidification);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Dehumidification, values.Dehumidification);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.FansPumpsAndControls, values.FansPumpsAndControls);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Lighting, values.Lighting);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.OfficeEquipment, values.OfficeEquipment);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.LiftsAndEscalators, values.LiftsAndEscalators);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.ExternalLighting, values.ExternalLighting);
                        AddOnlyValues2PieDataSource(pieDataSource, ReportResources.Catering, values.Catering);
                    }
                }
                return pieDataSource;
            }
        }

        /// <summary>
        /// Monthly charts get one or more rows per month; any other period gets the yearly total
        /// rows.
        /// </summary>
        private IList<EnergyConsumersBarItem> EnergyConsumersBarDataSource => _periodType == PeriodType.Monthly ? MonthEnergyConsumersData : YearEnergyConsumersData;

        /// <summary>
        /// Dispatches on the display type; each PerM2 case reuses the absolute builder with perM2
        /// true, which divides the rows by the usage area afterwards.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthEnergyConsumersData
        {
            get
            {
                // The builders index results by (int)MonthType, so the list must hold an entry at
                // every month index; a null list instead yields an empty result.
                IList<MonthlyBuildingResults> results = BuildingEnergyData?.Value;
                if (results == null) return new List<EnergyConsumersBarItem>();
                switch (SelectedEnergyDisplayType)
                {
                    case EnergyDisplayType.EnergyUse: return EnergyUseMonth(results, false);
                    case EnergyDisplayType.EnergyUsePerM2: return EnergyUseMonth(results, true);
                    case EnergyDisplayType.Co2Emission: return Co2EmissionsMonth(results, false);
                    case EnergyDisplayType.Co2EmissionPerM2: return Co2EmissionsMonth(results, true);
                    case EnergyDisplayType.EnergyCosts: return EnergyCostsMonth(results, false);
                    case EnergyDisplayType.EnergyCostsPerM2: return EnergyCostsMonth(results, true);
                    case EnergyDisplayType.PrimaryEnergy: return PrimaryEnergyMonth(results, false);
                    case EnergyDisplayType.PrimaryEnergyPerM2: return PrimaryEnergyMonth(results, true);
                    default: return new List<EnergyConsumersBarItem>();
                }
            }
        }

        /// <summary>
        /// Same dispatch as MonthEnergyConsumersData, but every builder collapses the months into
        /// totals with Sum over all results.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyConsumersData
        {
            get
            {
                IList<MonthlyBuildingResults> results = BuildingEnergyData?.Value;
                if (results == null) return new List<EnergyConsumersBarItem>();
                switch (SelectedEnergyDisplayType)
                {
                    case EnergyDisplayType.EnergyUse: return EnergyUseYear(results, false);
                    case EnergyDisplayType.EnergyUsePerM2: return EnergyUseYear(results, true);
                    case EnergyDisplayType.Co2Emission: return Co2EmissionYear(results, false);
                    case EnergyDisplayType.Co2EmissionPerM2: return Co2EmissionYear(results, true);
                    case EnergyDisplayType.EnergyCosts: return EnergyCostsYear(results, false);
                    case EnergyDisplayType.EnergyCostsPerM2: return EnergyCostsYear(results, true);
                    case EnergyDisplayType.PrimaryEnergy: return PrimaryEnergyYear(results, false);
                    case EnergyDisplayType.PrimaryEnergyPerM2: return PrimaryEnergyYear(results, true);
                    default: return new List<EnergyConsumersBarItem>();
                }
            }
        }

        /// <summary>
        /// Reads VariationEquation directly, so LoadData must have run before any chart or axis
        /// code uses it.
        /// </summary>
        private bool EquationIsCalibration => VariationEquation.EquationSetup == EquationSetupType.Calibration;

        /// <summary>
        /// True only for a monthly period with a calibration equation, an EnergyUse or
        /// EnergyUsePerM2 display and a fuel-type breakdown. That is the only case in which
        /// MonthEnergyUseForFuelType yields a Simulated and a Measured row per month, which the two
        /// points per month of CreateMbeSeries line up with.
        /// </summary>
        private bool IsMbePresentable
        {
            get
            {
                if (Equals(_periodType, PeriodType.Monthly) && EquationIsCalibration)
                {
                    if (Equals(SelectedEnergyDisplayType, EnergyDisplayType.EnergyUse) || Equals(SelectedEnergyDisplayType, EnergyDisplayType.EnergyUsePerM2))
                    {
                        return Equals(SelectedEnergyType, EnergyType.FuelType);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so CalibrationData is only dereferenced once
        /// IsMbePresentable holds. An MBE line is offered only for a fuel whose MBE data is
        /// non-null.
        /// </summary>
        private bool IsMbeGasPresentable => IsMbePresentable && CalibrationData.MbeGas != null;
        private bool IsMbeElectricityPresentable => IsMbePresentable && CalibrationData.MbeElectricity != null;
        private bool IsMbeExternalHeatPresentable => IsMbePresentable && CalibrationData.MbeExternalHeat != null;
        private bool IsMbeExternalColdPresentable => IsMbePresentable && CalibrationData.MbeExternalCold != null;
        private bool IsMbeBiomassPresentable => IsMbePresentable && CalibrationData.MbeBiomass != null;
        private bool IsMbeOilPresentable => IsMbePresentable && CalibrationData.MbeOil != null;

        /// <summary>
        /// Rebuilds the pie data as a table with one row per slice: consumer label, value and
        /// percentage of the sum. It casts chart.DataSource to the dictionary bound by
        /// FillPieChart, so it is only valid for pie charts.
        /// </summary>
        private DataTable PieChartDataToDataTable
        {
            get
            {
                var dt = new DataTable();
                var ds = (Dictionary<string, double>)chart.DataSource;

                if (ds.Any())
                {
                    string valueColumnName = ReportResources.Total + " [" + SelectedEnergyDisplayUnit + "]";
                    dt.Columns.Add(ReportResources.EnergyConsumer, typeof(string));
                    dt.Columns.Add(valueColumnName, typeof(double));
                    dt.Columns.Add(ReportResources.Percentage, typeof(double));
                    double total = 0;
                    // The first pass adds the rows and accumulates the total, because the
                    // percentages need the full sum before any of them can be filled.
                    foreach (KeyValuePair<string, double> pair in ds)
                    {
                        var row = dt.NewRow();
                        row[ReportResources.EnergyConsumer] = pair.Key;
                        row[valueColumnName] = pair.Value;
                        total += pair.Value;
                        dt.Rows.Add(row);
                    }
                    // Guards the division. For example, slices of 300 and 100 give a total of 400
                    // and percentages of 75.00 and 25.00.
                    if (total > double.Epsilon)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            row[ReportResources.Percentage] = (Convert.ToDouble(row[valueColumnName]) / total * 100.0).ToString("N2");
                        }
                    }
                }
                return dt;
            }
        }

        /// <summary>
        /// Turns the bar series into a table with one row per visible series and one column per
        /// month or total label. Simulated and measured categories of the same month share one
        /// column, because FilterColumnName strips those words from the axis label.
        /// </summary>
        private DataTable BarChartDataToDataTable
        {
            get
            {
                var dt = new DataTable();

                if (chart.Series.Any())
                {
                    dt.Columns.Add(ReportResources.EnergyConsumer, typeof(string));

                    foreach (Series series in chart.Series)
                    {
                        // Series that were hidden because their data is all zero, or MBE series
                        // that are not presented, produce no row.
                        if (IsSeriesVisibility(series.Name))
                        {
                            var row = dt.NewRow();
                            row[0] = series.Name + " [" + SelectedEnergyDisplayUnit + "]";
                            dt.Rows.Add(row);
                            foreach (DataPoint pair in series.Points)
                            {
                                // Empty points carry no value. CreateMbeSeries inserts one before
                                // every real point.
                                if (!pair.IsEmpty)
                                {
                                    string columnName = FilterColumnName(pair.AxisLabel);
                                    if (!dt.Columns.Contains(columnName)) dt.Columns.Add(columnName);
                                    // The first value that is not near zero wins the cell. For
                                    // example, a series with 120 on a month's Simulated category
                                    // and 0 on its Measured category writes 120 into that month's
                                    // column, and the 0 never replaces it. A series with 0 then 95
                                    // ends with 95.
                                    if ((row[columnName] == DBNull.Value) || (Math.Abs(Convert.ToDouble(row[columnName])) < IsNotZeroTolerance))
                                    {
                                        row[columnName] = pair.YValues[0];
                                    }
                                }
                            }
                        }
                    }
                }
                return dt;
            }
        }
        #endregion Internal and Private Properties

        #region Public Methodes and Constructors

        /// <summary>
        /// Reloads the project data first, so the chart reflects the project's current state, then
        /// redraws with the current combo selections. Combo changes alone redraw without reloading.
        /// </summary>
        public void Populate()
        {
            LoadData();
            FillChart();
        }

        /// <summary>
        /// Takes the host module and fixes the chart kind and period for the life of the control.
        /// It loads data and builds the combo boxes but draws nothing; Populate must be called to
        /// produce the first chart.
        /// </summary>
        public EnergyUseChartsReportControl(Module module, ChartType chartType, PeriodType periodType)
        {
            _module = module;
            _chartType = chartType;
            _periodType = periodType;
            LoadData();
            // InitializeComponent creates the toolbar combos, so it must run before the two
            // initializers that bind them. LoadData touches no controls and can run first.
            InitializeComponent();
            InitializeEnergyDisplayComboBox();
            InitializeEnergyComboBox();
        }

        /// <summary>
        /// Unsubscribes the redraw handler from both combos and disposes the designer container and
        /// the two binding sources this control created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cmbEnergyDisplay.ComboBox != null)
                {
                    cmbEnergyDisplay.ComboBox.SelectionChangeCommitted -= EnergyUseChartsReportControlLoad;
                }

                if (cmbEnergy.ComboBox != null)
                {
                    cmbEnergy.ComboBox.SelectionChangeCommitted -= EnergyUseChartsReportControlLoad;
                }

                // components is read with ?. because it may be null.
                components?.Dispose();
                _bsEnergyDisplay?.Dispose();
                _bsEnergy?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Public Methodes and Constructors

        #region  Private Methodes

        /// <summary>
        /// Reads the setup and equation as aspect data, and the calibration and energy results as
        /// result data, from the host project. Every builder and property reads these cached
        /// values, so they change only when LoadData runs again.
        /// </summary>
        private void LoadData()
        {
            BuildingSimulationSetup = _module.Host.Project.GetAspectData<BuildingSimulationSetup>();
            VariationEquation = _module.Host.Project.GetAspectData<VariationEquation>();
            CalibrationData = _module.Host.Project.GetResultData<CalibrationData>();
            BuildingEnergyData = _module.Host.Project.GetResultData<BuildingEnergyData>();
        }

        #region Events

        /// <summary>
        /// Wired to SelectionChangeCommitted on both combos, which fires on user commits rather
        /// than programmatic changes. It redraws with the newly selected type using the data
        /// already loaded.
        /// </summary>
        private void EnergyUseChartsReportControlLoad(object sender, EventArgs e)
        {
            FillChart();
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Binds the display combo to every EnergyDisplayType value except None, shown by its
        /// GetName text, and hooks the redraw handler. Nothing happens when the hosted ComboBox is
        /// null.
        /// </summary>
        private void InitializeEnergyDisplayComboBox()
        {
            if (cmbEnergyDisplay.ComboBox != null)
            {
                cmbEnergyDisplay.ComboBox.DisplayMember = "Value";
                cmbEnergyDisplay.ComboBox.ValueMember = "Key";

                // Keys stay boxed as Enum so that SelectedEnergyDisplayType and PrologueData can
                // cast items back to KeyValuePair<Enum, string>.
                Dictionary<Enum, string> simValues = Enum.GetValues(typeof(EnergyDisplayType))
                    .Cast<Enum>()
                    .ToDictionary(y => y, x => ((EnergyDisplayType)x).GetName());

                // Removing None keeps it out of the list, so the unit, axis and builder switches
                // always receive a real type from user input.
                simValues.Remove(EnergyDisplayType.None);
                _bsEnergyDisplay.DataSource = simValues;

                cmbEnergyDisplay.ComboBox.DataSource = _bsEnergyDisplay;

                // This subscription is removed in Dispose.
                cmbEnergyDisplay.ComboBox.SelectionChangeCommitted += EnergyUseChartsReportControlLoad;
            }
        }

        /// <summary>
        /// Same pattern as the display combo, but for EnergyType. Its selection decides between the
        /// fuel-type and usage-type builders.
        /// </summary>
        private void InitializeEnergyComboBox()
        {
            if (cmbEnergy.ComboBox != null)
            {
                cmbEnergy.ComboBox.DisplayMember = "Value";
                cmbEnergy.ComboBox.ValueMember = "Key";

                Dictionary<Enum, string> simValues = Enum.GetValues(typeof(EnergyType))
                    .Cast<Enum>()
                    .ToDictionary(y => y, x => ((EnergyType)x).GetName());

                simValues.Remove(EnergyType.None);
                _bsEnergy.DataSource = simValues;

                cmbEnergy.ComboBox.DataSource = _bsEnergy;

                cmbEnergy.ComboBox.SelectionChangeCommitted += EnergyUseChartsReportControlLoad;
            }
        }

        /// <summary>
        /// Called at the end of FillBarChart only, so pie charts keep the chart area's axis
        /// settings untouched.
        /// </summary>
        private void InitializeAxis()
        {
            if (YAxisLabels.TryGetValue(SelectedEnergyDisplayType.ToString(), out string yAxisLabel))
            {
                chart.ChartAreas[0].AxisY.Title = yAxisLabel;
            }

            // With a calibration equation, the secondary axis gets the MBE title and a fixed -100
            // to 100 range, with no grid of its own. This happens even when no MBE series was
            // added, for example on yearly charts.
            if (EquationIsCalibration)
            {
                chart.ChartAreas[0].AxisY2.Title = ReportResources.MbeY2Label;
                chart.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;
                chart.ChartAreas[0].AxisY2.Minimum = -100;
                chart.ChartAreas[0].AxisY2.Maximum = 100;
            }
            else
            {
                chart.ChartAreas[0].AxisY2.Title = string.Empty;
            }

            // An interval of 1 draws a label under every category, so every month, or every
            // Simulated and Measured pair, is named.
            chart.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
            chart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
            chart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
        }

        #endregion

        #region Fill Chart

        /// <summary>
        /// The single redraw entry used by Populate and the combo handler. A chart type other than
        /// Bar or Pie throws here.
        /// </summary>
        private void FillChart()
        {
            switch (_chartType)
            {
                case ChartType.Bar:
                    FillBarChart();
                    break;
                case ChartType.Pie:
                    FillPieChart();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rebuilds every series from scratch on each call. It adds one stacked column series per
        /// ChartLegends entry, MBE line series when they apply, and then sets up the axes.
        /// </summary>
        private void FillBarChart()
        {
            // The data source must be set before the loop, because IsLegendVisible sums the rows
            // through chart.DataSource to decide each series' legend entry.
            chart.DataSource = EnergyConsumersBarDataSource;

            chart.Series.Clear();

            foreach (KeyValuePair<string, string> pair in ChartLegends)
            {
                // Series are named by their localized label. BarChartDataToDataTable uses that
                // name as the row heading, and IsSeriesVisibility maps it back to the property
                // key.
                var series = chart.Series.Add(pair.Value);
                series.XValueMember = "Key";
                series.YValueMembers = pair.Key;
                series.ChartType = SeriesChartType.StackedColumn;
                // #VALY{N2} is the chart keyword for the point's Y value formatted with two
                // decimals, followed by the current unit.
                series.ToolTip = pair.Value + " (#VALY{N2} " + SelectedEnergyDisplayUnit + ")";
                // All series are always added, but those whose values sum to near zero get no
                // legend entry. For usage-type data, for example, every fuel series stays out of
                // the legend.
                series.IsVisibleInLegend = IsLegendVisible(pair.Key);
                series.Color = ColorLegends[pair.Key];
                series.YAxisType = AxisType.Primary;
            }

            // Each MBE line is added after the stacked series and only for fuels with MBE data.
            // Each check also requires the monthly, calibration, energy-use and fuel-type case.
            if (IsMbeGasPresentable)
            {
                chart.Series.Add(CreateMbeSeries(ReportResources.MbeGas, Color.FromArgb(230, 126, 34)));
            }

            if (IsMbeElectricityPresentable)
            {
                chart.Series.Add(CreateMbeSeries(ReportResources.MbeElectricity, Color.FromArgb(69, 90, 100)));
            }

            if (IsMbeExternalHeatPresentable)
            {
                chart.Series.Add(CreateMbeSeries(ReportResources.MbeExternalHeat, Color.FromArgb(69, 90, 100)));
            }

            if (IsMbeExternalColdPresentable)
            {
                chart.Series.Add(CreateMbeSeries(ReportResources.MbeExternalCold, Color.FromArgb(69, 90, 100)));
            }

            if (IsMbeBiomassPresentable)
            {
                chart.Series.Add(CreateMbeSeries(ReportResources.MbeBiomass, Color.FromArgb(69, 90, 100)));
            }

            if (IsMbeOilPresentable)
            {
                chart.Series.Add(CreateMbeSeries(ReportResources.MbeOil, Color.FromArgb(69, 90, 100)));
            }

            InitializeAxis();
        }

        /// <summary>
        /// Binds the positive-slice dictionary to one pie series with its Key as the slice name and
        /// its Value as the size, labelled with the value and its percentage.
        /// </summary>
        private void FillPieChart()
        {
            var dsEnergyConsumer = EnergyConsumersPieDataSource;

            chart.DataSource = dsEnergyConsumer;
            chart.Series.Clear();

            var s = chart.Series.Add("EnergyConsumers");
            s.XValueMember = "Key";
            s.YValueMembers = "Value";
            s.ChartType = SeriesChartType.Pie;
            s.IsValueShownAsLabel = true;

            s.LegendText = "#VALX";
            // #PERCENT{P0} gives the slice's share as a whole-number percentage next to the value
            // with no decimals.
            s.Label = "#VALY{N0} (#PERCENT{P0})";
            s.ToolTip = "#VALX: #VALY{N0} " + SelectedEnergyDisplayUnit + " (#PERCENT{P0})";

            // A custom palette replaces the built-in one so that slice colours match the bar
            // chart's colours for the same consumer.
            chart.Palette = ChartColorPalette.None;
            // Keeps the colours whose localized label is a slice, in ColorLegends order. That
            // order matches the order in which EnergyConsumersPieDataSource adds slices, so slice
            // n gets colour n.
            chart.PaletteCustomColors = ColorLegends.Where(keyValuePair => dsEnergyConsumer.ContainsKey(ChartLegends[keyValuePair.Key])).Select(keyValuePair => keyValuePair.Value).ToArray();
        }

        #endregion

        #region Series

        /// <summary>
        /// Builds one MBE line for a fuel, named by its localized MBE label. GetMbeCalibrationData
        /// and IsSeriesVisibility both match on that name.
        /// </summary>
        private Series CreateMbeSeries(string fuelType, Color color)
        {
            var series = new Series(fuelType);

            // Each month adds two points. With two bar categories per month, Simulated then
            // Measured, the empty first point sits on the Simulated slot and the value lands on
            // that month's Measured slot. Twelve months therefore give 24 points.
            foreach (MonthType monthType in Enum.GetValues(typeof(MonthType)))
            {
                series.Points.Add(new DataPoint { IsEmpty = true });
                // The month name as AxisLabel gives the export a column name that matches the
                // stripped bar labels.
                series.Points.Add(new DataPoint { IsEmpty = false, AxisLabel = monthType.GetName(), YValues = GetMbeCalibrationData(fuelType, monthType) });
            }

            series.IsVisibleInLegend = true;
            series.ChartType = SeriesChartType.Line;
            series.BorderDashStyle = ChartDashStyle.Solid;
            series.Color = color;
            series.BorderWidth = 3;
            // Empty points are drawn in the series' own colour, width and solid style, so the line
            // runs unbroken across the empty Simulated slots.
            series.EmptyPointStyle.BorderDashStyle = ChartDashStyle.Solid;
            series.EmptyPointStyle.Color = series.Color;
            series.EmptyPointStyle.BorderWidth = 3;
            series.ToolTip = fuelType + ": #VALY{N2} (%)";
            // The line is plotted on the secondary axis that InitializeAxis sets to the -100 to
            // 100 range.
            series.YAxisType = AxisType.Secondary;
            return series;
        }

        /// <summary>
        /// Chooses the per-month MBE array by comparing the series name with each localized MBE
        /// label, and reads it at the month's index. A name that matches none of the first five
        /// labels falls through to the oil array.
        /// </summary>
        private double[] GetMbeCalibrationData(string fuelType, MonthType monthType)
        {
            return new[] { fuelType.Equals(ReportResources.MbeGas) ?
                CalibrationData.MbeGasPerMonth[(int)monthType] :
                fuelType.Equals(ReportResources.MbeElectricity) ?
                    CalibrationData.MbeElectricityPerMonth[(int)monthType] :
                    fuelType.Equals(ReportResources.MbeExternalHeat) ?
                        CalibrationData.MbeExternalHeatPerMonth[(int)monthType] :
                        fuelType.Equals(ReportResources.MbeExternalCold) ?
                            CalibrationData.MbeExternalColdPerMonth[(int)monthType] :
                            fuelType.Equals(ReportResources.MbeBiomass) ?
                                CalibrationData.MbeBiomassPerMonth[(int)monthType] :
                                CalibrationData.MbeOilPerMonth[(int)monthType] };
        }

        #endregion Series

        #region Monthly Data Sources

        /// <summary>
        /// Picks the fuel-type or usage-type monthly builder from the energy combo, then, for
        /// per-m² displays, divides the returned rows in place by the usage area. The CO2, cost and
        /// primary-energy month and year wrappers follow the same pattern.
        /// </summary>
        private IList<EnergyConsumersBarItem> EnergyUseMonth(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? MonthEnergyUseForFuelType(results) : MonthEnergyUseForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Builds a Simulated row for each month and, under a calibration equation, a following
        /// Measured row. This gives 12 or 24 rows in month order, with the keys formed from the
        /// month name and the localized word.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthEnergyUseForFuelType(IList<MonthlyBuildingResults> results)
        {
            IList<EnergyConsumersBarItem> energyUses = new List<EnergyConsumersBarItem>();
            // Uses each month's integer value both as the index into results and into the monthly
            // readings, so both must be laid out in MonthType order.
            foreach (MonthType monthType in (Enum.GetValues(typeof(MonthType)).Cast<MonthType>()))
            {
                int i = (int)monthType;
                energyUses.Add(new EnergyConsumersBarItem
                {
                    Key = monthType.GetName() + " " + ReportResources.Simulated,
                    NetSimulatedGas = results[i].TotalEnergyUsageGas,
                    SimulatedExternalHeat = results[i].TotalEnergyUsageExternalHeat,
                    SimulatedExternalCold = results[i].TotalEnergyUsageExternalCold,
                    SimulatedBiomass = results[i].TotalEnergyUsageBiomass,
                    SimulatedOil = results[i].TotalEnergyUsageOil
                });
                // Net simulated electricity goes into either the consumption field or the
                // production field by its sign, so the two stack as separate coloured series.
                SimulatedElectricityConsumptionOrProductionAllocation(results[i].TotalNetEnergyUsageElectricity, energyUses.Last());

                // Readings are read by fixed slot: slot 0 goes through the m³ gas conversion,
                // slots 3 and 4 through the gigajoule conversion, slot 5 through the biomass kg
                // conversion and slot 6 through the fuel-oil litre conversion. Slots 1 and 2 are
                // used for electricity below.
                if (EquationIsCalibration)
                {
                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = monthType.GetName() + " " + ReportResources.Measured,
                        NetMeasuredGas = BuildingSimulationSetup.ConvertGasFromM3ToKwh(VariationEquation.MonthlyReadings[0].GetReadingOfMonthIndex(i)),
                        MeasuredExternalHeat = BuildingSimulationSetup.ConvertFromGigaJouleToKwh(VariationEquation.MonthlyReadings[3].GetReadingOfMonthIndex(i)),
                        MeasuredExternalCold = BuildingSimulationSetup.ConvertFromGigaJouleToKwh(VariationEquation.MonthlyReadings[4].GetReadingOfMonthIndex(i)),
                        MeasuredBiomass = BuildingSimulationSetup.ConvertBiomassFromKgToKwh(VariationEquation.MonthlyReadings[5].GetReadingOfMonthIndex(i)),
                        MeasuredOil = BuildingSimulationSetup.ConvertFuelOilFromLiterToKwh(VariationEquation.MonthlyReadings[6].GetReadingOfMonthIndex(i)),
                    });

                    // Slot 2 is subtracted from slot 1 to form a net electricity value. For
                    // example, 500 and 650 give -150, which lands in
                    // NetMeasuredElectricityProduction.
                    MeasuredElectricityConsumptionOrProductionAllocation(VariationEquation.MonthlyReadings[1].GetReadingOfMonthIndex(i) - VariationEquation.MonthlyReadings[2].GetReadingOfMonthIndex(i), energyUses.Last());
                }
            }
            return energyUses;
        }

        /// <summary>
        /// Monthly usage-type rows, one per month keyed by its name, have no measured counterpart.
        /// Production is negated so that, for example, a produced 200 becomes -200 and counts
        /// against the stacked consumption.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthEnergyUseForUsageType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new EnergyConsumersBarItem
            {
                Key = monthType.GetName(),
                Heating = results[(int)monthType].TotalEnergyUsageHeating,
                Cooling = results[(int)monthType].TotalEnergyUsageCooling,
                DomesticHotWater = results[(int)monthType].TotalEnergyUsageDhw,
                Humidification = results[(int)monthType].TotalEnergyUsageHumidification,
                Dehumidification = results[(int)monthType].TotalEnergyUsageDehumidification,
                FansPumpsAndControls = results[(int)monthType].EnergyUsageFansAndPumpsElectricity,
                Lighting = results[(int)monthType].EnergyUsageLightingElectricity,
                OfficeEquipment = results[(int)monthType].EnergyUsageEquipmentElectricity,
                LiftsAndEscalators = results[(int)monthType].EnergyUsageLiftsAndEscalatorsElectricity,
                ExternalLighting = results[(int)monthType].EnergyUsageExternalLightingElectricity,
                Catering = results[(int)monthType].TotalEnergyUsageCatering,
                ElectricityProduction = results[(int)monthType].TotalEnergyUsageElectricityProduction * -1
            }).ToList();
        }

        /// <summary>
        /// Same wrapper pattern as EnergyUseMonth, applied to CO2 emissions.
        /// </summary>
        private IList<EnergyConsumersBarItem> Co2EmissionsMonth(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? MonthCo2EmissionsForFuelType(results) : MonthCo2EmissionsForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Monthly fuel-type CO2 rows fill the plain fuel fields, not the Net/Simulated ones, and
        /// never add measured rows, so no MBE line appears for CO2.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthCo2EmissionsForFuelType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new { monthType, month = (int)monthType }).Select(e => new EnergyConsumersBarItem
            {
                Key = e.monthType.GetName(),
                Gas = results[e.month].TotalCo2EmissionsGas,
                Electricity = results[e.month].TotalCo2EmissionsElectricity,
                ElectricityProduction = results[e.month].TotalCo2EmissionsElectricityProduction * -1,
                ExternalHeat = results[e.month].TotalCo2EmissionsExternalHeat,
                ExternalCold = results[e.month].TotalCo2EmissionsExternalCold,
                Biomass = results[e.month].TotalCo2EmissionsBiomass,
                Oil = results[e.month].TotalCo2EmissionsOil
            }).ToList();
        }

        /// <summary>
        /// Monthly usage-type CO2 rows mirror MonthEnergyUseForUsageType, field for field, with
        /// emission figures and production negated.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthCo2EmissionsForUsageType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new EnergyConsumersBarItem
            {
                Key = monthType.GetName(),
                Heating = results[(int)monthType].TotalCo2EmissionsHeating,
                Cooling = results[(int)monthType].TotalCo2EmissionsCooling,
                DomesticHotWater = results[(int)monthType].TotalCo2EmissionsDhw,
                Humidification = results[(int)monthType].TotalCo2EmissionsHumidification,
                Dehumidification = results[(int)monthType].TotalCo2EmissionsDehumidification,
                FansPumpsAndControls = results[(int)monthType].Co2EmissionsFansAndPumpsElectricity,
                Lighting = results[(int)monthType].Co2EmissionsLightingElectricity,
                OfficeEquipment = results[(int)monthType].Co2EmissionsEquipmentElectricity,
                LiftsAndEscalators = results[(int)monthType].Co2EmissionsLiftsAndEscalatorsElectricity,
                ExternalLighting = results[(int)monthType].Co2EmissionsExternalLightingElectricity,
                Catering = results[(int)monthType].TotalCo2EmissionsCatering,
                ElectricityProduction = results[(int)monthType].TotalCo2EmissionsElectricityProduction * -1
            }).ToList();
        }

        /// <summary>
        /// Same wrapper pattern as EnergyUseMonth, applied to energy costs.
        /// </summary>
        private IList<EnergyConsumersBarItem> EnergyCostsMonth(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? MonthEnergyCostsForFuelType(results) : MonthEnergyCostsForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Monthly fuel-type cost rows fill the plain fuel fields with production negated, one row
        /// per month.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthEnergyCostsForFuelType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new { monthType, month = (int)monthType }).Select(e => new EnergyConsumersBarItem
            {
                Key = e.monthType.GetName(),
                Gas = results[e.month].TotalEnergyCostsGas,
                Electricity = results[e.month].TotalEnergyCostsElectricity,
                ElectricityProduction = results[e.month].TotalEnergyCostsElectricityProduction * -1,
                ExternalHeat = results[e.month].TotalEnergyCostsExternalHeat,
                ExternalCold = results[e.month].TotalEnergyCostsExternalCold,
                Biomass = results[e.month].TotalEnergyCostsBiomass,
                Oil = results[e.month].TotalEnergyCostsOil
            }).ToList();
        }

        /// <summary>
        /// Monthly usage-type cost rows mirror the energy-use version with cost figures.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthEnergyCostsForUsageType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new EnergyConsumersBarItem
            {
                Key = monthType.GetName(),
                Heating = results[(int)monthType].TotalEnergyCostsHeating,
                Cooling = results[(int)monthType].TotalEnergyCostsCooling,
                DomesticHotWater = results[(int)monthType].TotalEnergyCostsDhw,
                Humidification = results[(int)monthType].TotalEnergyCostsHumidification,
                Dehumidification = results[(int)monthType].TotalEnergyCostsDehumidification,
                FansPumpsAndControls = results[(int)monthType].EnergyCostsFansAndPumpsElectricity,
                Lighting = results[(int)monthType].EnergyCostsLightingElectricity,
                OfficeEquipment = results[(int)monthType].EnergyCostsEquipmentElectricity,
                LiftsAndEscalators = results[(int)monthType].EnergyCostsLiftsAndEscalatorsElectricity,
                ExternalLighting = results[(int)monthType].EnergyCostsExternalLightingElectricity,
                Catering = results[(int)monthType].TotalEnergyCostsCatering,
                ElectricityProduction = results[(int)monthType].TotalEnergyCostsElectricityProduction * -1
            }).ToList();
        }

        /// <summary>
        /// Same wrapper pattern as EnergyUseMonth, applied to primary energy.
        /// </summary>
        private IList<EnergyConsumersBarItem> PrimaryEnergyMonth(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? MonthPrimaryEnergyForFuelType(results) : MonthPrimaryEnergyForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Monthly fuel-type primary-energy rows fill the plain fuel fields with production
        /// negated.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthPrimaryEnergyForFuelType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new { monthType, month = (int)monthType }).Select(e => new EnergyConsumersBarItem
            {
                Key = e.monthType.GetName(),
                Gas = results[e.month].TotalPrimaryEnergyGas,
                Electricity = results[e.month].TotalPrimaryEnergyElectricity,
                ElectricityProduction = results[e.month].TotalPrimaryEnergyElectricityProduction * -1,
                ExternalHeat = results[e.month].TotalPrimaryEnergyExternalHeat,
                ExternalCold = results[e.month].TotalPrimaryEnergyExternalCold,
                Biomass = results[e.month].TotalPrimaryEnergyBiomass,
                Oil = results[e.month].TotalPrimaryEnergyOil
            }).ToList();
        }

        /// <summary>
        /// Monthly usage-type primary-energy rows mirror the energy-use version with primary-energy
        /// figures.
        /// </summary>
        private IList<EnergyConsumersBarItem> MonthPrimaryEnergyForUsageType(IList<MonthlyBuildingResults> results)
        {
            return Enum.GetValues(typeof(MonthType)).Cast<MonthType>().Select(monthType => new EnergyConsumersBarItem
            {
                Key = monthType.GetName(),
                Heating = results[(int)monthType].TotalPrimaryEnergyHeating,
                Cooling = results[(int)monthType].TotalPrimaryEnergyCooling,
                DomesticHotWater = results[(int)monthType].TotalPrimaryEnergyDhw,
                Humidification = results[(int)monthType].TotalPrimaryEnergyHumidification,
                Dehumidification = results[(int)monthType].TotalPrimaryEnergyDehumidification,
                FansPumpsAndControls = results[(int)monthType].PrimaryEnergyFansAndPumpsElectricity,
                Lighting = results[(int)monthType].PrimaryEnergyLightingElectricity,
                OfficeEquipment = results[(int)monthType].PrimaryEnergyEquipmentElectricity,
                LiftsAndEscalators = results[(int)monthType].PrimaryEnergyLiftsAndEscalatorsElectricity,
                ExternalLighting = results[(int)monthType].PrimaryEnergyExternalLightingElectricity,
                Catering = results[(int)monthType].TotalPrimaryEnergyCatering,
                ElectricityProduction = results[(int)monthType].TotalPrimaryEnergyElectricityProduction * -1
            }).ToList();
        }
        #endregion Monthly Data Sources

        #region Year Data Sources

        private IList<EnergyConsumersBarItem> EnergyUseYear(IList<MonthlyBuildingResults> results, bool perM2)
        {
            // Per-m² conversion runs after the rows are built, so measured totals that were
            // converted to kWh are divided by the area as well.
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? YearEnergyUseForFuelType(results) : YearEnergyUseForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Bar and pie need different fields filled: bar series bind the Net/Simulated/Measured
        /// properties, while EnergyConsumersPieDataSource reads the plain fuel fields.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyUseForFuelType(IList<MonthlyBuildingResults> results)
        {
            switch (_chartType)
            {
                case ChartType.Bar: return YearEnergyUseForFuelTypeAndCharTypeBar(results);
                case ChartType.Pie: return YearEnergyUseForFuelTypeAndCharTypePie(results);
                default: throw new ArgumentException("Chart type must be Bar or Pie.");
            }
        }

        /// <summary>
        /// Returns one TotalSimulated row of yearly sums and, under a calibration equation, one
        /// TotalMeasured row, so yearly bars show simulated and measured totals side by side.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyUseForFuelTypeAndCharTypeBar(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>
            {
                new EnergyConsumersBarItem
                {
                    Key = ReportResources.TotalSimulated,
                    NetSimulatedGas = results.Sum(x => x.TotalEnergyUsageGas),
                    SimulatedExternalHeat = results.Sum(x => x.TotalEnergyUsageExternalHeat),
                    SimulatedExternalCold = results.Sum(x => x.TotalEnergyUsageExternalCold),
                    SimulatedBiomass = results.Sum(x => x.TotalEnergyUsageBiomass),
                    SimulatedOil = results.Sum(x => x.TotalEnergyUsageOil)
                }
            };

            // Sums the monthly net electricity first and then allocates it by sign. Months with
            // production can therefore offset months with consumption: for example, 400 and -600
            // give -200 production for the year.
            SimulatedElectricityConsumptionOrProductionAllocation(results.Sum(x => x.TotalNetEnergyUsageElectricity), energyUses.Last());

            // Measured yearly totals use each reading slot's sum over all months, converted the
            // same way as the monthly readings.
            if (EquationIsCalibration)
            {
                energyUses.Add(new EnergyConsumersBarItem
                {
                    Key = ReportResources.TotalMeasured,
                    NetMeasuredGas = BuildingSimulationSetup.ConvertGasFromM3ToKwh(VariationEquation.MonthlyReadings[0].SumReadingsAllMonths),
                    MeasuredExternalHeat = BuildingSimulationSetup.ConvertFromGigaJouleToKwh(VariationEquation.MonthlyReadings[3].SumReadingsAllMonths),
                    MeasuredExternalCold = BuildingSimulationSetup.ConvertFromGigaJouleToKwh(VariationEquation.MonthlyReadings[4].SumReadingsAllMonths),
                    MeasuredBiomass = BuildingSimulationSetup.ConvertBiomassFromKgToKwh(VariationEquation.MonthlyReadings[5].SumReadingsAllMonths),
                    MeasuredOil = BuildingSimulationSetup.ConvertFuelOilFromLiterToKwh(VariationEquation.MonthlyReadings[6].SumReadingsAllMonths)
                });

                MeasuredElectricityConsumptionOrProductionAllocation(VariationEquation.MonthlyReadings[1].SumReadingsAllMonths - VariationEquation.MonthlyReadings[2].SumReadingsAllMonths, energyUses.Last());
            }

            return energyUses;
        }

        /// <summary>
        /// The pie variant sums gross electricity consumption and production separately. Production
        /// is negated, so it is dropped by the positive-only pie filter.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyUseForFuelTypeAndCharTypePie(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>
            {
                new EnergyConsumersBarItem
                {
                    Key = ReportResources.TotalSimulated,
                    Gas = results.Sum(x => x.TotalEnergyUsageGas),
                    Electricity = results.Sum(x => x.TotalEnergyUsageElectricity),
                    ElectricityProduction = results.Sum(x => x.TotalEnergyUsageElectricityProduction) * -1,
                    ExternalHeat = results.Sum(x => x.TotalEnergyUsageExternalHeat),
                    ExternalCold = results.Sum(x => x.TotalEnergyUsageExternalCold),
                    Biomass = results.Sum(x => x.TotalEnergyUsageBiomass),
                    Oil = results.Sum(x => x.TotalEnergyUsageOil)
                }
            };

            return energyUses;
        }

        /// <summary>
        /// A single Total row sums every usage field over all months. It serves both bar and pie
        /// charts, since the pie reads the same usage fields.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyUseForUsageType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>
            {
                new EnergyConsumersBarItem
                {
                    Key = ReportResources.Total,
                    Heating = results.Sum(x => x.TotalEnergyUsageHeating),
                    Cooling = results.Sum(x => x.TotalEnergyUsageCooling),
                    DomesticHotWater = results.Sum(x => x.TotalEnergyUsageDhw),
                    Humidification = results.Sum(x => x.TotalEnergyUsageHumidification),
                    Dehumidification = results.Sum(x => x.TotalEnergyUsageDehumidification),
                    FansPumpsAndControls = results.Sum(x => x.EnergyUsageFansAndPumpsElectricity),
                    Lighting = results.Sum(x => x.EnergyUsageLightingElectricity),
                    OfficeEquipment = results.Sum(x => x.EnergyUsageEquipmentElectricity),
                    LiftsAndEscalators = results.Sum(x => x.EnergyUsageLiftsAndEscalatorsElectricity),
                    ExternalLighting = results.Sum(x => x.EnergyUsageExternalLightingElectricity),
                    Catering = results.Sum(x => x.TotalEnergyUsageCatering),
                    ElectricityProduction = results.Sum(x => x.TotalEnergyUsageElectricityProduction) * -1
                }
            };

            return energyUses;
        }

        /// <summary>
        /// Same wrapper pattern as EnergyUseYear, applied to CO2 emissions.
        /// </summary>
        private IList<EnergyConsumersBarItem> Co2EmissionYear(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? YearCo2EmissionForFuelType(results) : YearCo2EmissionForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// For bars, fills the Net/Simulated fields and allocates net electricity by sign; for
        /// pies, fills the plain fuel fields. No measured row is added for CO2.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearCo2EmissionForFuelType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>();

            switch (_chartType)
            {
                case ChartType.Bar:
                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = ReportResources.TotalSimulated,
                        NetSimulatedGas = results.Sum(x => x.TotalCo2EmissionsGas),
                        SimulatedExternalHeat = results.Sum(x => x.TotalCo2EmissionsExternalHeat),
                        SimulatedExternalCold = results.Sum(x => x.TotalCo2EmissionsExternalCold),
                        SimulatedBiomass = results.Sum(x => x.TotalCo2EmissionsBiomass),
                        SimulatedOil = results.Sum(x => x.TotalCo2EmissionsOil)
                    });

                    SimulatedElectricityConsumptionOrProductionAllocation(results.Sum(x => x.TotalNetCo2EmissionsElectricity), energyUses.Last());
                    break;

                case ChartType.Pie:
                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = ReportResources.TotalSimulated,
                        Gas = results.Sum(x => x.TotalCo2EmissionsGas),
                        Electricity = results.Sum(x => x.TotalCo2EmissionsElectricity),
                        ElectricityProduction = results.Sum(x => x.TotalCo2EmissionsElectricityProduction) * -1,
                        ExternalHeat = results.Sum(x => x.TotalCo2EmissionsExternalHeat),
                        ExternalCold = results.Sum(x => x.TotalCo2EmissionsExternalCold),
                        Biomass = results.Sum(x => x.TotalCo2EmissionsBiomass),
                        Oil = results.Sum(x => x.TotalCo2EmissionsOil)
                    });
                    break;
                // None throws. Any other chart type falls through the switch and returns an empty
                // list.
                case ChartType.None:
                    throw new ArgumentException("Chart type must be Bar or Pie.");
            }

            return energyUses;
        }

        /// <summary>
        /// A single Total row of yearly CO2 sums per usage, with production negated.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearCo2EmissionForUsageType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>
            {
                new EnergyConsumersBarItem
                {
                    Key = ReportResources.Total,
                    Heating = results.Sum(x => x.TotalCo2EmissionsHeating),
                    Cooling = results.Sum(x => x.TotalCo2EmissionsCooling),
                    DomesticHotWater = results.Sum(x => x.TotalCo2EmissionsDhw),
                    Humidification = results.Sum(x => x.TotalCo2EmissionsHumidification),
                    Dehumidification = results.Sum(x => x.TotalCo2EmissionsDehumidification),
                    FansPumpsAndControls = results.Sum(x => x.Co2EmissionsFansAndPumpsElectricity),
                    Lighting = results.Sum(x => x.Co2EmissionsLightingElectricity),
                    OfficeEquipment = results.Sum(x => x.Co2EmissionsEquipmentElectricity),
                    LiftsAndEscalators = results.Sum(x => x.Co2EmissionsLiftsAndEscalatorsElectricity),
                    ExternalLighting = results.Sum(x => x.Co2EmissionsExternalLightingElectricity),
                    Catering = results.Sum(x => x.TotalCo2EmissionsCatering),
                    ElectricityProduction = results.Sum(x => x.TotalCo2EmissionsElectricityProduction) * -1
                }
            };

            return energyUses;
        }

        /// <summary>
        /// Same wrapper pattern as EnergyUseYear, applied to energy costs.
        /// </summary>
        private IList<EnergyConsumersBarItem> EnergyCostsYear(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? YearEnergyCostsForFuelType(results) : YearEnergyCostsForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Same bar/pie split as YearCo2EmissionForFuelType, using cost figures. The pie row's key
        /// is Total, which the pie ignores because it only reads field values.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyCostsForFuelType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>();

            switch (_chartType)
            {
                case ChartType.Bar:

                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = ReportResources.TotalSimulated,
                        NetSimulatedGas = results.Sum(x => x.TotalEnergyCostsGas),
                        SimulatedExternalHeat = results.Sum(x => x.TotalEnergyCostsExternalHeat),
                        SimulatedExternalCold = results.Sum(x => x.TotalEnergyCostsExternalCold),
                        SimulatedBiomass = results.Sum(x => x.TotalEnergyCostsBiomass),
                        SimulatedOil = results.Sum(x => x.TotalEnergyCostsOil)
                    });

                    SimulatedElectricityConsumptionOrProductionAllocation(results.Sum(x => x.TotalNetEnergyCostsElectricity), energyUses.Last());

                    break;
                case ChartType.Pie:
                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = ReportResources.Total,
                        Gas = results.Sum(x => x.TotalEnergyCostsGas),
                        Electricity = results.Sum(x => x.TotalEnergyCostsElectricity),
                        ElectricityProduction = results.Sum(x => x.TotalEnergyCostsElectricityProduction) * -1,
                        ExternalHeat = results.Sum(x => x.TotalEnergyCostsExternalHeat),
                        ExternalCold = results.Sum(x => x.TotalEnergyCostsExternalCold),
                        Biomass = results.Sum(x => x.TotalEnergyCostsBiomass),
                        Oil = results.Sum(x => x.TotalEnergyCostsOil)
                    });
                    break;
                case ChartType.None:
                    throw new ArgumentException("Chart type must be Bar or Pie.");
            }

            return energyUses;
        }

        /// <summary>
        /// A single Total row of yearly cost sums per usage, with production negated.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearEnergyCostsForUsageType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>
            {
                new EnergyConsumersBarItem
                {
                    Key = ReportResources.Total,
                    Heating = results.Sum(x => x.TotalEnergyCostsHeating),
                    Cooling = results.Sum(x => x.TotalEnergyCostsCooling),
                    DomesticHotWater = results.Sum(x => x.TotalEnergyCostsDhw),
                    Humidification = results.Sum(x => x.TotalEnergyCostsHumidification),
                    Dehumidification = results.Sum(x => x.TotalEnergyCostsDehumidification),
                    FansPumpsAndControls = results.Sum(x => x.EnergyCostsFansAndPumpsElectricity),
                    Lighting = results.Sum(x => x.EnergyCostsLightingElectricity),
                    OfficeEquipment = results.Sum(x => x.EnergyCostsEquipmentElectricity),
                    LiftsAndEscalators = results.Sum(x => x.EnergyCostsLiftsAndEscalatorsElectricity),
                    ExternalLighting = results.Sum(x => x.EnergyCostsExternalLightingElectricity),
                    Catering = results.Sum(x => x.TotalEnergyCostsCatering),
                    ElectricityProduction = results.Sum(x => x.TotalEnergyCostsElectricityProduction) * -1
                }
            };

            return energyUses;
        }

        /// <summary>
        /// Same wrapper pattern as EnergyUseYear, applied to primary energy.
        /// </summary>
        private IList<EnergyConsumersBarItem> PrimaryEnergyYear(IList<MonthlyBuildingResults> results, bool perM2)
        {
            var energyUse = Equals(SelectedEnergyType, EnergyType.FuelType) ? YearPrimaryEnergyForFuelType(results) : YearPrimaryEnergyForUsageType(results);
            if (perM2) ConvertEnergyConsumersToUsageArea(energyUse);
            return energyUse;
        }

        /// <summary>
        /// Same bar/pie split as the cost version, using primary-energy figures and the net primary
        /// electricity sum for the bar allocation.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearPrimaryEnergyForFuelType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>();

            switch (_chartType)
            {
                case ChartType.Bar:
                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = ReportResources.TotalSimulated,
                        NetSimulatedGas = results.Sum(x => x.TotalPrimaryEnergyGas),
                        SimulatedExternalHeat = results.Sum(x => x.TotalPrimaryEnergyExternalHeat),
                        SimulatedExternalCold = results.Sum(x => x.TotalPrimaryEnergyExternalCold),
                        SimulatedBiomass = results.Sum(x => x.TotalPrimaryEnergyBiomass),
                        SimulatedOil = results.Sum(x => x.TotalPrimaryEnergyOil)
                    });
                    SimulatedElectricityConsumptionOrProductionAllocation(results.Sum(x => x.TotalNetPrimaryEnergyElectricity), energyUses.Last());
                    break;
                case ChartType.Pie:
                    energyUses.Add(new EnergyConsumersBarItem
                    {
                        Key = ReportResources.Total,
                        Gas = results.Sum(x => x.TotalPrimaryEnergyGas),
                        Electricity = results.Sum(x => x.TotalPrimaryEnergyElectricity),
                        ElectricityProduction = results.Sum(x => x.TotalPrimaryEnergyElectricityProduction) * -1,
                        ExternalHeat = results.Sum(x => x.TotalPrimaryEnergyExternalHeat),
                        ExternalCold = results.Sum(x => x.TotalPrimaryEnergyExternalCold),
                        Biomass = results.Sum(x => x.TotalPrimaryEnergyBiomass),
                        Oil = results.Sum(x => x.TotalPrimaryEnergyOil)
                    });
                    break;
                case ChartType.None:
                    throw new ArgumentException("Chart type must be Bar or Pie.");
            }

            return energyUses;
        }

        /// <summary>
        /// A single Total row of yearly primary-energy sums per usage, with production negated.
        /// </summary>
        private IList<EnergyConsumersBarItem> YearPrimaryEnergyForUsageType(IList<MonthlyBuildingResults> results)
        {
            var energyUses = new List<EnergyConsumersBarItem>
            {
                new EnergyConsumersBarItem
                {
                    Key = ReportResources.Total,
                    Heating = results.Sum(x => x.TotalPrimaryEnergyHeating),
                    Cooling = results.Sum(x => x.TotalPrimaryEnergyCooling),
                    DomesticHotWater = results.Sum(x => x.TotalPrimaryEnergyDhw),
                    Humidification = results.Sum(x => x.TotalPrimaryEnergyHumidification),
                    Dehumidification = results.Sum(x => x.TotalPrimaryEnergyDehumidification),
                    FansPumpsAndControls = results.Sum(x => x.PrimaryEnergyFansAndPumpsElectricity),
                    Lighting = results.Sum(x => x.PrimaryEnergyLightingElectricity),
                    OfficeEquipment = results.Sum(x => x.PrimaryEnergyEquipmentElectricity),
                    LiftsAndEscalators = results.Sum(x => x.PrimaryEnergyLiftsAndEscalatorsElectricity),
                    ExternalLighting = results.Sum(x => x.PrimaryEnergyExternalLightingElectricity),
                    Catering = results.Sum(x => x.TotalPrimaryEnergyCatering),
                    ElectricityProduction = results.Sum(x => x.TotalPrimaryEnergyElectricityProduction) * -1
                }
            };

            return energyUses;
        }
        #endregion YearBars DataSources

        #region Transform Charts Data Sources
        /// <summary>
        /// A negative net value is treated as production and stored with its sign kept. A zero or
        /// positive value is stored as consumption. The other field is left as it is.
        /// </summary>
        private void SimulatedElectricityConsumptionOrProductionAllocation(double electricity, EnergyConsumersBarItem item)
        {
            if (electricity < 0)
                item.NetSimulatedElectricityProduction = electricity;
            else
                item.NetSimulatedElectricity = electricity;
        }

        /// <summary>
        /// Same sign rule for measured electricity: for example, -150 sets
        /// NetMeasuredElectricityProduction to -150.
        /// </summary>
        private void MeasuredElectricityConsumptionOrProductionAllocation(double electricity, EnergyConsumersBarItem item)
        {
            if (electricity < 0)
                item.NetMeasuredElectricityProduction = electricity;
            else
                item.NetMeasuredElectricity = electricity;
        }

        /// <summary>
        /// Divides every numeric field of every row in place by the building's usage area. For
        /// example, Heating 5000 with an area of 250 becomes 20. All fields are divided, including
        /// ones the current builder left unset.
        /// </summary>
        private void ConvertEnergyConsumersToUsageArea(IEnumerable<EnergyConsumersBarItem> energyConsumers)
        {
            var results = BuildingEnergyData;
            if (results != null)
            {
                // When the energy data is missing or its area is not positive, the rows keep their
                // absolute values, which avoids dividing by zero.
                if (results.UsageArea > 0)
                {
                    foreach (EnergyConsumersBarItem barItem in energyConsumers)
                    {
                        barItem.Heating = barItem.Heating / results.UsageArea;
                        barItem.Cooling = barItem.Cooling / results.UsageArea;
                        barItem.DomesticHotWater = barItem.DomesticHotWater / results.UsageArea;
                        barItem.Humidification = barItem.Humidification / results.UsageArea;
                        barItem.Dehumidification = barItem.Dehumidification / results.UsageArea;
                        barItem.FansPumpsAndControls = barItem.FansPumpsAndControls / results.UsageArea;
                        barItem.Lighting = barItem.Lighting / results.UsageArea;
                        barItem.OfficeEquipment = barItem.OfficeEquipment / results.UsageArea;
                        barItem.LiftsAndEscalators = barItem.LiftsAndEscalators / results.UsageArea;
                        barItem.ExternalLighting = barItem.ExternalLighting / results.UsageArea;
                        barItem.Catering = barItem.Catering / results.UsageArea;
                        barItem.Gas = barItem.Gas / results.UsageArea;
                        barItem.Electricity = barItem.Electricity / results.UsageArea;
                        barItem.ElectricityProduction = barItem.ElectricityProduction / results.UsageArea;
                        barItem.ExternalHeat = barItem.ExternalHeat / results.UsageArea;
                        barItem.ExternalCold = barItem.ExternalCold / results.UsageArea;
                        barItem.Biomass = barItem.Biomass / results.UsageArea;
                        barItem.Oil = barItem.Oil / results.UsageArea;
                        barItem.NetSimulatedGas = barItem.NetSimulatedGas / results.UsageArea;
                        barItem.NetSimulatedElectricity = barItem.NetSimulatedElectricity / results.UsageArea;
                        barItem.NetSimulatedElectricityProduction = barItem.NetSimulatedElectricityProduction / results.UsageArea;
                        barItem.SimulatedExternalHeat = barItem.SimulatedExternalHeat / results.UsageArea;
                        barItem.SimulatedExternalCold = barItem.SimulatedExternalCold / results.UsageArea;
                        barItem.SimulatedBiomass = barItem.SimulatedBiomass / results.UsageArea;
                        barItem.SimulatedOil = barItem.SimulatedOil / results.UsageArea;
                        barItem.NetMeasuredGas = barItem.NetMeasuredGas / results.UsageArea;
                        barItem.NetMeasuredElectricity = barItem.NetMeasuredElectricity / results.UsageArea;
                        barItem.NetMeasuredElectricityProduction = barItem.NetMeasuredElectricityProduction / results.UsageArea;
                        barItem.MeasuredExternalHeat = barItem.MeasuredExternalHeat / results.UsageArea;
                        barItem.MeasuredExternalCold = barItem.MeasuredExternalCold / results.UsageArea;
                        barItem.MeasuredBiomass = barItem.MeasuredBiomass / results.UsageArea;
                        barItem.MeasuredOil = barItem.MeasuredOil / results.UsageArea;
                    }
                }
            }
        }

        /// <summary>
        /// Skips zero and negative values so that the pie only gets slices it can draw as positive
        /// shares.
        /// </summary>
        private void AddOnlyValues2PieDataSource(Dictionary<string, double> pieDataSource, string key, double value)
        {
            if (value > 0)
                pieDataSource.Add(key, value);
        }
        #endregion  Transform Charts Data Sources

        #region Legends and Series

        /// <summary>
        /// Sums one property over every row bound to the chart and reports whether the total is
        /// away from zero. It casts chart.DataSource to the bar row list, so it only works after
        /// FillBarChart has bound it. A key with no case, including null, sums to zero and returns
        /// false.
        /// </summary>
        private bool IsLegendVisible(string key)
        {
            double totalValue = 0.0;

            foreach (EnergyConsumersBarItem e in (IList<EnergyConsumersBarItem>)chart.DataSource)
            {
                switch (key)
                {
                    case "Heating":
                        totalValue += e.Heating;
                        break;
                    case "Cooling":
                        totalValue += e.Cooling;
                        break;
                    case "DomesticHotWater":
                        totalValue += e.DomesticHotWater;
                        break;
                    case "Humidification":
                        totalValue += e.Humidification;
                        break;
                    case "Dehumidification":
                        totalValue += e.Dehumidification;
                        break;
                    case "FansPumpsAndControls":
                        totalValue += e.FansPumpsAndControls;
                        break;
                    case "Lighting":
                        totalValue += e.Lighting;
                        break;
                    case "OfficeEquipment":
                        totalValue += e.OfficeEquipment;
                        break;
                    case "LiftsAndEscalators":
                        totalValue += e.LiftsAndEscalators;
                        break;
                    case "ExternalLighting":
                        totalValue += e.ExternalLighting;
                        break;
                    case "Catering":
                        totalValue += e.Catering;
                        break;
                    case "Gas":
                        totalValue += e.Gas;
                        break;
                    case "Electricity":
                        totalValue += e.Electricity;
                        break;
                    case "ElectricityProduction":
                        totalValue += e.ElectricityProduction;
                        break;
                    case "ExternalHeat":
                        totalValue += e.ExternalHeat;
                        break;
                    case "ExternalCold":
                        totalValue += e.ExternalCold;
                        break;
                    case "Biomass":
                        totalValue += e.Biomass;
                        break;
                    case "Oil":
                        totalValue += e.Oil;
                        break;
                    case "NetSimulatedGas":
                        totalValue += e.NetSimulatedGas;
                        break;
                    case "NetSimulatedElectricity":
                        totalValue += e.NetSimulatedElectricity;
                        break;
                    case "NetSimulatedElectricityProduction":
                        totalValue += e.NetSimulatedElectricityProduction;
                        break;
                    case "SimulatedExternalHeat":
                        totalValue += e.SimulatedExternalHeat;
                        break;
                    case "SimulatedExternalCold":
                        totalValue += e.SimulatedExternalCold;
                        break;
                    case "SimulatedBiomass":
                        totalValue += e.SimulatedBiomass;
                        break;
                    case "SimulatedOil":
                        totalValue += e.SimulatedOil;
                        break;
                    case "NetMeasuredGas":
                        totalValue += e.NetMeasuredGas;
                        break;
                    case "NetMeasuredElectricity":
                        totalValue += e.NetMeasuredElectricity;
                        break;
                    case "NetMeasuredElectricityProduction":
                        totalValue += e.NetMeasuredElectricityProduction;
                        break;
                    case "MeasuredExternalHeat":
                        totalValue += e.MeasuredExternalHeat;
                        break;
                    case "MeasuredExternalCold":
                        totalValue += e.MeasuredExternalCold;
                        break;
                    case "MeasuredBiomass":
                        totalValue += e.MeasuredBiomass;
                        break;
                    case "MeasuredOil":
                        totalValue += e.MeasuredOil;
                        break;
                }
            }

            // Math.Abs keeps the negative production series visible. For example, a total of -340
            // gives true.
            return Math.Abs(totalValue) > IsNotZeroTolerance;
        }

        /// <summary>
        /// Decides whether a bar series, named by its label, goes into the exported table: stacked
        /// series count when their values are non-zero, and MBE series count when they are
        /// presented.
        /// </summary>
        private bool IsSeriesVisibility(string name)
        {
            // Reverse lookup from label to property key. An MBE series name has no entry here, so
            // the default pair gives a null key, IsLegendVisible returns false, and the MBE checks
            // below decide instead.
            string key = ChartLegends.FirstOrDefault(x => x.Value == name).Key;

            if (IsLegendVisible(key)) return true;
            if (IsMbeGasPresentable && name.Equals(ReportResources.MbeGas)) return true;
            if (IsMbeElectricityPresentable && name.Equals(ReportResources.MbeElectricity)) return true;
            if (IsMbeExternalHeatPresentable && name.Equals(ReportResources.MbeExternalHeat)) return true;
            if (IsMbeExternalColdPresentable && name.Equals(ReportResources.MbeExternalCold)) return true;
            if (IsMbeBiomassPresentable && name.Equals(ReportResources.MbeBiomass)) return true;
            return IsMbeOilPresentable && name.Equals(ReportResources.MbeOil);
        }

        /// <summary>
        /// Removes a space followed by the localized Measured word, then a space followed by the
        /// Simulated word, so a month's Simulated and Measured categories collapse to the bare
        /// month name and share one export column.
        /// </summary>
        private string FilterColumnName(string columnName)
        {
            columnName = RemoveSubString(columnName, " " + ReportResources.Measured);
            columnName = RemoveSubString(columnName, " " + ReportResources.Simulated);
            return columnName;
        }

        /// <summary>
        /// Only the first ordinal match is removed; a source without the substring is returned
        /// unchanged.
        /// </summary>
        private string RemoveSubString(string source, string subString)
        {
            int pos = source.IndexOf(subString, StringComparison.Ordinal);
            return pos >= 0 ? source.Remove(pos, subString.Length) : source;
        }

        #endregion Legends and Series

        #region Toolbar Options

        /// <summary>
        /// Saves the chart as currently drawn, using the SaveToImageFile call on the chart.
        /// </summary>
        private void BtnSaveChartOnClick(object sender, EventArgs e)
        {
            chart.SaveToImageFile();
        }

        /// <summary>
        /// Builds the table from what is currently bound to the chart and exports it under a
        /// worksheet name chosen by chart kind and period: pie, per month or yearly. The prologue
        /// line is passed along with it.
        /// </summary>
        private void BtnSaveTableOnClick(object sender, EventArgs e)
        {
            var dt = _chartType == ChartType.Pie ? PieChartDataToDataTable : BarChartDataToDataTable;
            string worksheetName = _chartType == ChartType.Pie ? ReportResources.EnergyUsePie : this._periodType == PeriodType.Monthly ? ReportResources.EnergyUsePerMonth : ReportResources.EnergyUse;
            dt.ExportToExcel(worksheetName, PrologueData());
            // The table is disposed after the export call has returned.
            dt.Dispose();
        }

        #endregion

        /// <summary>
        /// Returns a single heading line made of the display combo's text, the label's text and the
        /// energy combo's text, joined by spaces; both combos need a selected item.
        /// </summary>
        private IList<string> PrologueData()
        {
            var prologueData = new List<string>();
            prologueData.Add(((KeyValuePair<Enum, string>)cmbEnergyDisplay.SelectedItem).Value + " " + lblBy.Text + " " + ((KeyValuePair<Enum, string>)cmbEnergy.SelectedItem).Value);
            return prologueData;
        }

        #endregion  Private Methodes
    }
}
