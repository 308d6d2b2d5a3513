/*
 * Builds and refreshes the data table behind an adaptive-temperature chart for one room. It
 * compares a basic variant with an optional comparison variant. Room and central-system hourly
 * results come from the facade and are held in two dictionaries keyed by the variant keys. Each
 * hour becomes a row with the date, running mean outside temperature, chosen indoor temperature, a
 * classification text from the selected methodology, and the variant key. InitView may run only
 * once. Setters for room, period, temperature type, methodology and class rebuild the rows when
 * their value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Views.Library.Results;
using Room = Gardavik.NuoGui.DomainModel.ProjectModel.Room;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    public class AtgChartPresenter : Presenter<IAtgChartView>
    {
        /// <summary>
        /// Both keys serve as dictionary keys and as the text written into the Variant column,
        /// which is how the rows of the two variants are told apart.
        /// </summary>
        private const string BasicVariantKey = "BasicVariant";
        private const string ComparisonVariantKey = "ComparisonVariant";

        private readonly LicenseProvider _licenseProvider;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly ProjectVersionDataFacade _dataFacade;
        /// <summary>
        /// Both keys exist from the start with null values, so lookups by these keys never throw;
        /// null means no results are loaded for that variant.
        /// </summary>
        private readonly Dictionary<string, DetailedRoomResults> _roomResults = new Dictionary<string, DetailedRoomResults>
                                                                                {{BasicVariantKey, null}, {ComparisonVariantKey, null}};
        private readonly Dictionary<string, DetailedCentralSystemResults> _centralSystemResults = new Dictionary<string, DetailedCentralSystemResults>
                                                                                                  {{BasicVariantKey, null}, {ComparisonVariantKey, null}};
        /// <summary>
        /// Methodologies are created once and looked up by CalculationMethodologyType; a type with
        /// no entry here makes classification and region lookups throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<AtgCalculationMethodologyType, AtgCalculationMethodologyBase> _atgCalculationMethodologies = new Dictionary<AtgCalculationMethodologyType, AtgCalculationMethodologyBase>
                                                                                                                                  {
                                                                                                                                          {AtgCalculationMethodologyType.Isso74, new AtgCalculationMethodologyIsso74()},
                                                                                                                                          {AtgCalculationMethodologyType.NenEn15251, new AtgCalculationMethodologyNenEn15251()},
                                                                                                                                          {AtgCalculationMethodologyType.FreshSchools, new AtgCalculationMethodologyFreshSchools()},
                                                                                                                                          {AtgCalculationMethodologyType.FreshSchools2015, new AtgCalculationMethodologyFreshSchools2015()},
                                                                                                                                  };

        private bool _disposed;
        /// <summary>
        /// Guards against a second InitView and holds back pushing results to the results presenter
        /// until initialization has finished.
        /// </summary>
        private bool _isViewInitialized;
        /// <summary>
        /// Created in CreateAtgChartTable and disposed in Dispose; the same instance is handed to
        /// View.ChartData on every update.
        /// </summary>
        internal DataTable ChartDataTable;
        /// <summary>
        /// Stays null until ChangeComparisonVariantGraphData sets it, so by default only the basic
        /// variant has rows.
        /// </summary>
        private Variant _comparisonVariant;
        private Variant _variant;
        private readonly ResultsAtgPresenter _resultsAtgPresenter;

        /// <summary>
        /// Only stores its arguments; no results are loaded before InitView. Room, period and the
        /// other settings are read and written through the given AtgDisplaySettings object.
        /// </summary>
        public AtgChartPresenter(IAtgChartView view, ProjectVersionDataFacade facade, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, AtgDisplaySettings atgDisplaySettings, Variant variant, ResultsAtgPresenter resultsAtgPresenter) : base(view)
        {
            _dataFacade = facade;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;
            DisplaySettings = atgDisplaySettings;
            _variant = variant;
            _resultsAtgPresenter = resultsAtgPresenter;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            SetExportAllowance();
            CreateAtgChartTable();
            // The view is finished with the current temperature type before any rows exist, so its
            // axis matches the data filled next.
            View.EndInitView(TemperatureType);
            // When the basic variant has no central hourly results, the comparison variant is not
            // loaded and no rows are filled during initialization.
            if (InitGraphData())
            {
                UpdateData(true);
            }

            // Set only after UpdateData, so the results presenter is not updated by the first
            // fill.
            _isViewInitialized = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "ChartDataTable", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // The table is disposed only on an explicit dispose; _disposed stops a repeat.
                    ChartDataTable?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void SetExportAllowance()
        {
            var atgModuleId = Guid.Empty;
            // The return value is ignored, so the license check uses whatever id the out parameter
            // receives.
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.Atg, out atgModuleId);
            var exportIsAllowed = _licenseProvider.CheckExportAllowance(atgModuleId);
            // One license decision governs saving both the chart and the table.
            View.SaveChartIsAllowed = exportIsAllowed;
            View.SaveTableIsAllowed = exportIsAllowed;
        }

        /// <summary>
        /// Returns whether the basic variant has central hourly results; the comparison variant is
        /// loaded only in that case.
        /// </summary>
        private bool InitGraphData()
        {
            InitBasicVariantGraphData();
            if (VariantHasCentralData(BasicVariantKey))
            {
                InitComparisonVariantGraphData();
                return true;
            }

            return false;
        }

        private void InitBasicVariantGraphData()
        {
            // Central results are per variant, not per room, so a room change does not reload
            // them.
            _centralSystemResults[BasicVariantKey] = _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_variant);
            InitBasicVariantRoomData();
        }

        private void InitBasicVariantRoomData()
        {
            // With no room selected the entry becomes null, and FillAtgChartData then adds no rows
            // for this variant.
            _roomResults[BasicVariantKey] = Room != null ? _dataFacade.GetPluginData<DetailedRoomResults>(Room, _variant) : null;
        }

        private void InitComparisonVariantGraphData()
        {
            // A null comparison variant sets both comparison entries to null, which removes its
            // rows on the next fill.
            _centralSystemResults[ComparisonVariantKey] = _comparisonVariant != null ? _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_comparisonVariant) : null;
            InitComparisonVariantRoomData();
        }

        private void InitComparisonVariantRoomData()
        {
            _roomResults[ComparisonVariantKey] = _comparisonVariant != null && Room != null ? _dataFacade.GetPluginData<DetailedRoomResults>(Room, _comparisonVariant) : null;
        }

        private void CreateAtgChartTable()
        {
            ChartDataTable = new DataTable();
            ChartDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.Date, typeof(string)));
            ChartDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.TeRef, typeof(double)));
            // The temperature column sits at index 2 and is renamed by index, so the column order
            // must stay as added here.
            ChartDataTable.Columns.Add(new DataColumn(string.Empty, typeof(double))); // Column name is set in FillAtgChartData.
            ChartDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.UnderOrOverheating, typeof(string)));
            ChartDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.Variant, typeof(string)));
        }

        private void FillAtgChartData(bool reloadData)
        {
            var temperatureColumnKey = TemperatureType == AtgTemperatureType.ComfortTemperature ? ResultsAtgPresenterResources.TiComfort : ResultsAtgPresenterResources.TiAir;
            // Renamed on every update so the header follows TemperatureType, for example TiComfort
            // for comfort temperature and TiAir otherwise.
            ChartDataTable.Columns[2].ColumnName = temperatureColumnKey;

            // With reloadData false the existing rows are kept and only the header and the view's
            // table reference are refreshed.
            if (reloadData)
            {
                ChartDataTable.Rows.Clear();
                // Basic rows are added before comparison rows, both in the same table.
                FillAtgChartData(temperatureColumnKey, BasicVariantKey);
                FillAtgChartData(temperatureColumnKey, ComparisonVariantKey);
            }

            View.ChartData = ChartDataTable;
        }

        private void FillAtgChartData(string temperatureColumnKey, string variantKey)
        {
            var roomResults = _roomResults[variantKey];
            if (roomResults == null)
            {
                return;
            }

            // TotalCalculatedPeriod keeps every hour; any other period keeps only hours whose
            // HourIsCounted is true.
            var relaventHours = PeriodType == AtgPeriodType.TotalCalculatedPeriod
                                    ? roomResults.HourlyResults
                                    : roomResults.HourlyResults.Where(x => x.Value.HourIsCounted);

            foreach (var hourWithResult in relaventHours)
            {
                var dateTime = hourWithResult.Key;
                // The central results for the variant are looked up by the same DateTime key as
                // the room hour, so each counted room hour needs a matching central hour.
                var hourlyCentralSystemResults = _centralSystemResults[variantKey].HourlyResults[dateTime];
                var hourlyRunningMeanOutsideAirTemp = hourlyCentralSystemResults.RunningMeanOutsideAirTemperature;
                // Hours without a running mean outside temperature are skipped, so the row count
                // can be lower than the number of hours.
                if (hourlyRunningMeanOutsideAirTemp == null)
                {
                    continue;
                }

                var newRow = ChartDataTable.NewRow();
                // The date is stored as text in the current UI culture.
                newRow[ResultsAtgPresenterResources.Date] = dateTime.ToString(CultureInfo.CurrentUICulture);
                newRow[ResultsAtgPresenterResources.TeRef] = hourlyRunningMeanOutsideAirTemp.Value.Value;

                var hourlyRoomResult = hourWithResult.Value;
                newRow[temperatureColumnKey] = TemperatureType == AtgTemperatureType.ComfortTemperature
                                                   ? hourlyRoomResult.ComfortTemperature.Value
                                                   : hourlyRoomResult.IndoorAirTemperature.Value;

                // The same temperature as the column value, converted to double for
                // classification.
                var temperature = (double) (TemperatureType == AtgTemperatureType.ComfortTemperature ? hourlyRoomResult.ComfortTemperature : hourlyRoomResult.IndoorAirTemperature);
                newRow[ResultsAtgPresenterResources.UnderOrOverheating] = DefineTextUnderHeatingOrOverHeatingClass((double) hourlyRunningMeanOutsideAirTemp.Value, temperature);
                newRow[ResultsAtgPresenterResources.Variant] = variantKey;
                ChartDataTable.Rows.Add(newRow);
            }
        }

        private string DefineTextUnderHeatingOrOverHeatingClass(double teRef, double ti)
        {
            // A null ClassType counts as not class Alpha, the same as any other class.
            return _atgCalculationMethodologies[CalculationMethodologyType].DefineTextUnderHeatingOrOverheatingClass(teRef, ti, ClassType == AtgClassType.Alpha);
        }

        /// <summary>
        /// Throws for an unknown key; returns true only when the results exist and hold at least
        /// one hour.
        /// </summary>
        private bool VariantHasCentralData(string variantKey)
        {
            if (!_centralSystemResults.ContainsKey(variantKey))
            {
                throw new ArgumentException(nameof(variantKey));
            }

            return _centralSystemResults[variantKey] != null && _centralSystemResults[variantKey].HourlyResults != null && _centralSystemResults[variantKey].HourlyResults.Any();
        }

        /// <summary>
        /// Rebuilds or refreshes the table, then, after initialization, passes only the basic
        /// variant's results to the results presenter.
        /// </summary>
        internal virtual void UpdateData(bool reloadData)
        {
            FillAtgChartData(reloadData);

            if (_isViewInitialized)
            {
                _resultsAtgPresenter?.UpdateData(_roomResults[BasicVariantKey], _centralSystemResults[BasicVariantKey]);
            }
        }

        /// <summary>
        /// Gives the points of a temperature class region within the given bounds, using the
        /// current methodology and the same Alpha flag as the row classification.
        /// </summary>
        public IList<KeyValuePair<double, double>> GetTemperatureClassRegion(AtgTemperatureClassType temperatureClassType, double teRefMin,  double teRefMax, double tiMin, double tiMax)
        {
            return _atgCalculationMethodologies[CalculationMethodologyType].GetTemperatureClassRegion(temperatureClassType, teRefMin, teRefMax, tiMin, tiMax, ClassType == AtgClassType.Alpha);
        }

        /// <summary>
        /// The tuple is always filled, even with nulls; true only when both room and central
        /// results of the basic variant exist.
        /// </summary>
        public virtual bool TryGetBasicVariantResults(out (DetailedRoomResults RoomResults, DetailedCentralSystemResults CentralSystemResults) basicResults)
        {
            basicResults = (_roomResults[BasicVariantKey], _centralSystemResults[BasicVariantKey]);
            return _roomResults[BasicVariantKey] != null && _centralSystemResults[BasicVariantKey] != null;
        }

        /// <summary>
        /// A different variant reloads central and room results; rows are rebuilt only when both
        /// are present, otherwise false is returned without refilling. The same variant reloads
        /// nothing and only reports availability.
        /// </summary>
        internal virtual bool ChangeBasicVariantGraphData(Variant variant)
        {
            if (_variant != variant)
            {
                _variant = variant;
                InitBasicVariantGraphData();
                if (TryGetBasicVariantResults(out var _))
                {
                    UpdateData(true);
                    return true;
                }

                return false;
            }
            else
            {
                return TryGetBasicVariantResults(out var _);
            }       
        }

        /// <summary>
        /// Any change reloads the comparison results and rebuilds all rows, including a change to
        /// null.
        /// </summary>
        internal virtual void ChangeComparisonVariantGraphData(Variant comparisonVariant)
        {
            if (_comparisonVariant != comparisonVariant)
            {
                _comparisonVariant = comparisonVariant;
                InitComparisonVariantGraphData();
                UpdateData(true);
            }
        }

        /// <summary>
        /// Every setting property below reads and writes this shared object.
        /// </summary>
        internal virtual AtgDisplaySettings DisplaySettings { get; }

        internal virtual Room Room
        {
            get => DisplaySettings.Room;
            set
            {
                // On a change, room results are reloaded for both variants while central results
                // are kept, then all rows are rebuilt.
                if (DisplaySettings.Room != value)
                {
                    DisplaySettings.Room = value;
                    InitBasicVariantRoomData();
                    InitComparisonVariantRoomData();
                    UpdateData(true);
                }
            }
        }

        internal virtual AtgPeriodType PeriodType
        {
            get => DisplaySettings.PeriodType;
            set
            {
                if (DisplaySettings.PeriodType != value)
                {
                    // Only the hour filter changes; the loaded results are re-filtered into new
                    // rows.
                    DisplaySettings.PeriodType = value;
                    UpdateData(true);
                }
            }
        }

        internal virtual AtgTemperatureType TemperatureType
        {
            get => DisplaySettings.TemperatureType;
            set
            {
                if (DisplaySettings.TemperatureType != value)
                {
                    DisplaySettings.TemperatureType = value;
                    // The axis is switched before the rows are rebuilt with the other temperature.
                    View.ChangeTemperatureAxis(value);
                    UpdateData(true);
                }
            }
        }

        internal virtual AtgCalculationMethodologyType CalculationMethodologyType
        {
            get => DisplaySettings.CalculationMethodologyType;
            set
            {
                if (DisplaySettings.CalculationMethodologyType != value)
                {
                    DisplaySettings.CalculationMethodologyType = value;
                    // The rows are rebuilt from the loaded results so the classification texts
                    // follow the new methodology. The results are not loaded again.
                    UpdateData(true);
                }
            }
        }

        internal virtual AtgClassType? ClassType
        {
            get => DisplaySettings.ClassType;
            set
            {
                if (DisplaySettings.ClassType != value)
                {
                    DisplaySettings.ClassType = value;
                    // The rows are rebuilt, as for a methodology change.
                    UpdateData(true);
                }
            }
        }

        /// <summary>
        /// The sheet name is the localized text of the current methodology.
        /// </summary>
        public virtual string GetWorkSheetName()
        {
            return ResourceEnumConverter.ConvertToString(CalculationMethodologyType);
        }
    }
}
