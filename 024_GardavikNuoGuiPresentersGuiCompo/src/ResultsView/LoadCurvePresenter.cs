/*
 * Drives a load-curve chart view. It fetches hourly heating and cooling results for a basic
 * variant and an optional comparison variant at room, AHU or building level. It turns them into
 * descending rows of a DataTable and computes energy areas below, between and above user-set power
 * limits. Property setters write through to a shared LoadCurveDisplaySettings and then call
 * UpdateData, which rebuilds rows, clamps the limits, reports them to an optional parent
 * ResultsLoadCurvePresenter and pushes area figures to the view. InitView must run once before any
 * update, because it creates the table that UpdateData fills.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using Elements.Presenters;
    using Elements.PluginHost;
    using DomainModel.Interfaces;
    using DomainModel.Library.DomainObject;
    using DomainModel.ProjectManagementModel;
    using Library.DisplayControl.LoadCurve;
    using DomainModel.ProjectModel;
    using DomainModel.ProjectModel.PluginFrameworkModel;
    using ExternalSystems.CalculationEngines.BuildingSimulation;
    using Views.Library.Results;

    public class LoadCurvePresenter : Presenter<ILoadCurveView>
    {
        /// <summary>
        /// The variant keys index the three result caches, and each key joined with Heating or
        /// Cooling names a series in the Description column, e.g. "BasicVariantHeating".
        /// </summary>
        private const string HeatingKey = "Heating";
        private const string CoolingKey = "Cooling";
        private const string BasicVariantKey = "BasicVariant";
        private const string ComparisonVariantKey = "ComparisonVariant";
        private readonly Elements.PluginHost.ProjectVersionDataFacade _dataFacade;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly LicenseProvider _licenseProvider;
        /// <summary>
        /// Each cache is pre-seeded with both variant keys, so indexer reads never throw. A null
        /// entry means no results are loaded for that variant, and only the cache matching the
        /// current Level is ever read.
        /// </summary>
        private readonly Dictionary<string, DetailedAhuResults> _ahuResults = new Dictionary<string, DetailedAhuResults>
            {
                { BasicVariantKey, null },
                { ComparisonVariantKey, null }
            };
        private readonly Dictionary<string, DetailedRoomResults> _roomResults = new Dictionary<string, DetailedRoomResults>
            {
                { BasicVariantKey, null },
                { ComparisonVariantKey, null }
            };
        private readonly Dictionary<string, DetailedCentralSystemResults> _centralSystemResults = new Dictionary<string, DetailedCentralSystemResults>
            {
                { BasicVariantKey, null },
                { ComparisonVariantKey, null }
            };
        private Variant _variant;
        private readonly ResultsLoadCurvePresenter _resultsLoadCurvePresenter;
        /// <summary>
        /// Slider bounds handed to the parent presenter. The maximum limit may range from the
        /// minimum limit (or 0) up to the chart peak, and the minimum limit from 0 up to the
        /// maximum limit (or the peak).
        /// </summary>
        private int _maximumPowerLimitMinValue;
        private int _maximumPowerLimitMaxValue;
        private const int MinimumPowerLimitMinValue = 0;
        private int _minimumPowerLimitMaxValue;
        private Color[] _chartDataColors;
        /// <summary>
        /// Rebuilt on every full reload; its first row holds the peak power that PowerLimitCeiling
        /// reads.
        /// </summary>
        internal DataTable ChartDataTable;
        /// <summary>
        /// Maps each distinct unrounded hourly power of the basic variant's last generated line to
        /// the number of hours it occurs. All area and hour sums read only this map.
        /// </summary>
        private Dictionary<double, int> _powerLimitChartData = new Dictionary<double, int>();
        private bool _disposed;
        private bool _isViewInitialized;
        /// <summary>
        /// Re-entrancy guard. SetPowerLimitRanges may assign MaximumPowerLimit or
        /// MinimumPowerLimit, whose setters call UpdateData again, and this flag turns those nested
        /// calls into no-ops.
        /// </summary>
        private bool _isUpdating;
        private Variant _comparisonVariant;

        /// <summary>
        /// Only stores its dependencies; no results are fetched until InitView.
        /// </summary>
        public LoadCurvePresenter(ILoadCurveView view, Elements.PluginHost.ProjectVersionDataFacade facade, PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider, LoadCurveDisplaySettings loadCurveDisplaySettings, Variant variant, Variant comparisonVariant, ResultsLoadCurvePresenter resultsLoadCurvePresenter)
            : base(view)
        {
            _dataFacade = facade;
            _licenseProvider = licenseProvider;
            _moduleInfoContainer = moduleInfoContainer;
            DisplaySettings = loadCurveDisplaySettings;
            _variant = variant;
            _comparisonVariant = comparisonVariant;
            _resultsLoadCurvePresenter = resultsLoadCurvePresenter;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Order matters: the table must exist before the caches are filled, and both must
            // exist before the first UpdateData reads them.
            SetExportAllowance();
            CreateChartDataTable();
            InitGraphData();

            View.EndInitView(); // Don't remove this!!!!
            UpdateData(true);

            // Set only after the first update returns, so an exception before this point leaves
            // the presenter uninitialized.
            _isViewInitialized = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "ChartDataTable", Justification = "The object is disposed, but code analysis doesn't recognize the Elvis operator.")]
        protected override void Dispose(bool disposing)
        {
            // Runs its body once; the table is disposed only on explicit disposal, and the base
            // class is called in every case.
            if (_disposed == false)
            {
                if (disposing)
                {
                    ChartDataTable?.Dispose();
                }
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Swaps the basic variant and reloads its results for the current Level. A full redraw,
        /// including the parent's AHU data refresh, happens only when the new variant has hourly
        /// results. Returns whether the basic variant has results, even when the variant did not
        /// change.
        /// </summary>
        internal virtual bool ChangeBasicVariantGraphData(Variant variant)
        {
            if (_variant != variant)
            {
                _variant = variant;
                InitBasicVariantGraphData();

                var hasBasicVariantResults = HasBasicVariantResults();
                if (hasBasicVariantResults)
                {
                    UpdateData(true, true);
                }

                return hasBasicVariantResults;
            }

            return HasBasicVariantResults();
        }

        /// <summary>
        /// Unlike the basic variant, a changed comparison variant always triggers a redraw. Passing
        /// null stores null in the comparison cache, so only basic lines remain.
        /// </summary>
        internal virtual void ChangeComparisonVariantGraphData(Variant comparisonVariant)
        {
            if (_comparisonVariant != comparisonVariant)
            {
                _comparisonVariant = comparisonVariant;

                InitComparisonVariantGraphData();
                UpdateData(true, true);
            }
        }

        /// <summary>
        /// True when the cached basic result for the current Level is non-null and has at least one
        /// hourly entry.
        /// </summary>
        public virtual bool HasBasicVariantResults()
        {
            return VariantHasNecessaryData(BasicVariantKey);
        }

        internal virtual LoadCurveDisplaySettings DisplaySettings { get; }

        /// <summary>
        /// Changing the room reloads both variants only at room level. At other levels the room is
        /// just stored and is read once Level switches to Room.
        /// </summary>
        internal virtual Room Room
        {
            get { return DisplaySettings.Room; }
            set
            {
                if (DisplaySettings.Room != value)
                {
                    DisplaySettings.Room = value;

                    if (Level == ResultsLoadCurveLevelType.Room)
                    {
                        InitBasicVariantGraphData();
                        InitComparisonVariantGraphData();
                        UpdateData(true);
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as Room: a new AHU causes a reload only while Level is Ahu.
        /// </summary>
        internal virtual Group Ahu
        {
            get { return DisplaySettings.Ahu; }
            set
            {
                if (DisplaySettings.Ahu != value)
                {
                    DisplaySettings.Ahu = value;

                    if (Level == ResultsLoadCurveLevelType.Ahu)
                    {
                        InitBasicVariantGraphData();
                        InitComparisonVariantGraphData();
                        UpdateData(true);
                    }
                }
            }
        }
        
        /// <summary>
        /// Each level reads a different cache and fetch call, so a level change always refetches
        /// both variants before redrawing.
        /// </summary>
        internal virtual ResultsLoadCurveLevelType Level
        {
            get { return DisplaySettings.Level; }
            set
            {
                if (DisplaySettings.Level != value)
                {
                    DisplaySettings.Level = value;

                    InitBasicVariantGraphData();
                    InitComparisonVariantGraphData();
                    UpdateData(true);
                }
            }
        }

        /// <summary>
        /// Installation and system type only choose which values are read from results already
        /// loaded, so rows are rebuilt without refetching.
        /// </summary>
        internal virtual ResultsLoadCurveInstallationType? InstallationType
        {
            get { return DisplaySettings.InstallationType; }
            set
            {
                if (DisplaySettings.InstallationType != value)
                {
                    DisplaySettings.InstallationType = value;
                    UpdateData(true);
                }
            }
        }

        public virtual ResultsLoadCurveSystemType SystemType
        {
            get { return DisplaySettings.SystemType; }
            set
            {
                if (DisplaySettings.SystemType != value)
                {
                    DisplaySettings.SystemType = value;

                    UpdateData(true);
                }
            }
        }

        /// <summary>
        /// Power-limit toggles and values leave the rows unchanged, so UpdateData only reclamps the
        /// ranges and recomputes the areas.
        /// </summary>
        public virtual bool HasMinimumPowerLimit
        {
            get { return DisplaySettings.HasMinimumPowerLimit; }
            set
            {
                if (DisplaySettings.HasMinimumPowerLimit != value)
                {
                    DisplaySettings.HasMinimumPowerLimit = value;

                    UpdateData(reloadData: false);
                }
            }
        }

        public virtual int? MinimumPowerLimit
        {
            get { return DisplaySettings.MinimumPowerLimit; }
            set
            {
                if (DisplaySettings.MinimumPowerLimit != value)
                {
                    DisplaySettings.MinimumPowerLimit = value;

                    UpdateData(reloadData: false);
                }
            }
        }

        public virtual bool HasMaximumPowerLimit
        {
            get { return DisplaySettings.HasMaximumPowerLimit; }
            set
            {
                if (DisplaySettings.HasMaximumPowerLimit != value)
                {
                    DisplaySettings.HasMaximumPowerLimit = value;

                    UpdateData(reloadData: false);
                }
            }
        }

        public virtual int? MaximumPowerLimit
        {
            get { return DisplaySettings.MaximumPowerLimit; }
            set
            {
                if (DisplaySettings.MaximumPowerLimit != value)
                {
                    DisplaySettings.MaximumPowerLimit = value;

                    UpdateData(reloadData: false);
                }
            }
        }

        /// <summary>
        /// Saving the chart and saving the table are both allowed or both denied, following one
        /// license check for the load-curve module id.
        /// </summary>
        private void SetExportAllowance()
        {
            _moduleInfoContainer.TryGetNativeModuleId(DomainModel.Library.Attributes.CalculationModuleType.LoadCurve, out Guid loadCurveGuid);

            var exportIsAllowed = _licenseProvider.CheckExportAllowance(loadCurveGuid);
            View.SaveChartIsAllowed = exportIsAllowed;
            View.SaveTableIsAllowed = exportIsAllowed;
        }

        /// <summary>
        /// Column names come from resources and are reused as row indexers in AddChartLine; the
        /// hour and energy columns hold doubles.
        /// </summary>
        private void CreateChartDataTable()
        {
            ChartDataTable = new DataTable();
            ChartDataTable.Columns.Add(new DataColumn(ResultsLoadCurvePresenterResources.Description, typeof(string)));
            ChartDataTable.Columns.Add(new DataColumn(ResultsLoadCurvePresenterResources.NumberOfHours, typeof(double)));
            ChartDataTable.Columns.Add(new DataColumn(ResultsLoadCurvePresenterResources.Energy, typeof(double)));
        }

        private void InitGraphData()
        {
            InitBasicVariantGraphData();
            InitComparisonVariantGraphData();
        }

        /// <summary>
        /// Refreshes only the cache for the current Level. A missing room or AHU selection stores
        /// null, building level needs no selection, and any other Level throws.
        /// </summary>
        private void InitBasicVariantGraphData()
        {
            switch (Level)
            {
                case ResultsLoadCurveLevelType.Room:
                    _roomResults[BasicVariantKey] = Room == null ? null : _dataFacade.GetPluginData<DetailedRoomResults>(Room, _variant);
                    break;
                case ResultsLoadCurveLevelType.Ahu:
                    _ahuResults[BasicVariantKey] = Ahu == null ? null : _dataFacade.GetPluginData<DetailedAhuResults>(Ahu, _variant);
                    break;
                case ResultsLoadCurveLevelType.Building:
                    _centralSystemResults[BasicVariantKey] = _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_variant);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, Level));
            }
        }

        /// <summary>
        /// Same as the basic case, but it also stores null when no comparison variant is set.
        /// </summary>
        private void InitComparisonVariantGraphData()
        {
            switch (Level)
            {
                case ResultsLoadCurveLevelType.Room:
                    _roomResults[ComparisonVariantKey] = _comparisonVariant == null || Room == null ? null : _dataFacade.GetPluginData<DetailedRoomResults>(Room, _comparisonVariant);
                    break;
                case ResultsLoadCurveLevelType.Ahu:
                    _ahuResults[ComparisonVariantKey] = _comparisonVariant == null || Ahu == null ? null : _dataFacade.GetPluginData<DetailedAhuResults>(Ahu, _comparisonVariant);
                    break;
                case ResultsLoadCurveLevelType.Building:
                    _centralSystemResults[ComparisonVariantKey] = _comparisonVariant == null ? null : _dataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_comparisonVariant);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, Level));
            }
        }

        /// <summary>
        /// A variant counts as having data only when its cached result is non-null and holds at
        /// least one hourly entry; an unhandled Level throws.
        /// </summary>
        private bool VariantHasNecessaryData(string variantKey)
        {
            switch (Level)
            {
                case ResultsLoadCurveLevelType.Room:
                    return _roomResults[variantKey] != null && _roomResults[variantKey].HourlyResults.Any();
                case ResultsLoadCurveLevelType.Ahu:
                    return _ahuResults[variantKey] != null && _ahuResults[variantKey].HourlyResults.Any();
                case ResultsLoadCurveLevelType.Building:
                    return _centralSystemResults[variantKey] != null && _centralSystemResults[variantKey].HourlyResults.Any();
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, Level));
            }
        }

        /// <summary>
        /// This method is virtual so it can be ovveridden by UnitTests (so that they can run headlessly! :D )
        /// </summary>
        /// <param name="reloadData">data to be refreshed as well? (or just the power limits)</param>
        internal virtual void UpdateData(bool reloadData, bool reloadAhuData = false)
        {
            // A nested call made while an update runs is dropped, not queued.
            if (_isUpdating)
            {
                return;
            }

            _isUpdating = true;
            try
            {

            // The parent's AHU data is refreshed before the rows are rebuilt.
            if (reloadAhuData)
            {
                UpdateAhuData();
            }

            // Both variants write into one table, basic first, so the color array set below
            // matches series order.
            if (reloadData)
            {
                // Re-generate the load curve
                ChartDataTable.Clear();
                // Cleared so that, when the basic variant yields no line, the area sums work on an
                // empty map instead of values left from an earlier level or variant.
                _powerLimitChartData.Clear();
                GenerateVariantGraphData(BasicVariantKey);
                GenerateVariantGraphData(ComparisonVariantKey);

                View.ChartData = ChartDataTable;
                SetChartDataColors();
                View.ChartDataColors = _chartDataColors;
            }

            // Set power limit ranges and values
            SetPowerLimitRanges(PowerLimitCeiling);

            // All charts are generated, now update the area power limits
            CalculateAreaPowerLimits();
            }
            finally
            {
                _isUpdating = false;
            }
        }

        /// <summary>
        /// Does nothing when no parent presenter was supplied.
        /// </summary>
        private void UpdateAhuData()
        {
            _resultsLoadCurvePresenter?.UpdateAhuData();
        }

        /// <summary>
        /// Dispatches by Level to the matching line builder; an unhandled Level throws.
        /// </summary>
        private void GenerateVariantGraphData(string variantKey)
        {
            switch (Level)
            {
                case ResultsLoadCurveLevelType.Room:
                    GenerateRoomChartLines(variantKey);
                    break;
                case ResultsLoadCurveLevelType.Ahu:
                    GenerateAhuChartLines(variantKey);
                    break;
                case ResultsLoadCurveLevelType.Building:
                    GenerateBuildingChartLines(variantKey);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, Level));
            }
        }

        /// <summary>
        /// Room lines use the local devices' heat and cold supply. The heating line is added before
        /// cooling, so with HeatingAndCooling the cooling map ends up in _powerLimitChartData for
        /// the basic variant.
        /// </summary>
        private void GenerateRoomChartLines(string variantKey)
        {
            var results = _roomResults[variantKey];
            if (results == null)
            {
                return;
            }

            var systemType = DisplaySettings.SystemType;
            if (systemType == ResultsLoadCurveSystemType.Heating || systemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                AddChartLine(variantKey, true, results.HourlyResults.Select(keyValuePair => keyValuePair.Value.GetLocalDevicesHeatSupply().Value));
            }
            if (systemType == ResultsLoadCurveSystemType.Cooling || systemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                AddChartLine(variantKey, false, results.HourlyResults.Select(keyValuePair => keyValuePair.Value.GetLocalDevicesColdSupply().Value));
            }
        }

        /// <summary>
        /// Same pattern as the room lines, reading the AHU's heat and cold supply per hour.
        /// </summary>
        private void GenerateAhuChartLines(string variantKey)
        {
            var results = _ahuResults[variantKey];
            if (results == null)
            {
                return;
            }

            var systemType = DisplaySettings.SystemType;
            if (systemType == ResultsLoadCurveSystemType.Heating || systemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                AddChartLine(variantKey, true, results.HourlyResults.Select(keyValuePair => keyValuePair.Value.GetHeatSupply().Value));
            }
            if (systemType == ResultsLoadCurveSystemType.Cooling || systemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                AddChartLine(variantKey, false, results.HourlyResults.Select(keyValuePair => keyValuePair.Value.GetColdSupply().Value));
            }
        }

        /// <summary>
        /// Same pattern again, with the building values chosen by InstallationType through the two
        /// helpers below.
        /// </summary>
        private void GenerateBuildingChartLines(string variantKey)
        {
            var results = _centralSystemResults[variantKey];
            if (results == null)
            {
                return;
            }

            var systemType = DisplaySettings.SystemType;
            if (systemType == ResultsLoadCurveSystemType.Heating || systemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                AddChartLine(variantKey, true, GetBuildingHeatSupplyData(results));
            }
            if (systemType == ResultsLoadCurveSystemType.Cooling || systemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                AddChartLine(variantKey, false, GetBuildingColdSupplyData(results));
            }
        }

        /// <summary>
        /// Turns one hourly series into chart rows of cumulative hours against power. For example,
        /// values {5,3,3,0} group into {5:1, 3:2, 0:1}, which gives hours 1, 3, 4 (dummy), 4.
        /// Inverted, with a total of 4, the same groups give 3, 1, 1 (dummy), 0.
        /// </summary>
        private void AddChartLine(string variantKey, bool heating, IEnumerable<double> hourlyResults)
        {
            // Grouping on the exact double value counts the hours per distinct power, highest
            // first. The loop below relies on the dictionary enumerating in that insertion order.
            var powerLimitChartData = hourlyResults.GroupBy(value => value)
                .OrderByDescending(value => value.Key)
                .ToDictionary(value => value.Key, value => value.Count());

            // Only save the powerlimit chart data for the basic variant; we don't need it for the other variant
            if (variantKey == BasicVariantKey)
            {
                _powerLimitChartData = powerLimitChartData;
            }

            // Only a cooling line drawn together with heating is inverted, so its hour axis counts
            // down from the total, while heating lines count up.
            var addInvertedHourValues = !heating && SystemType == ResultsLoadCurveSystemType.HeatingAndCooling;

            // If we want the inverted values, get the total count
            var totalCount = 0;
            if (addInvertedHourValues)
            {
                totalCount = powerLimitChartData.Sum(x => x.Value);
            }

            var chartDescription = variantKey + (heating ? HeatingKey : CoolingKey);
            var runningCounter = 0;

            foreach (var value in powerLimitChartData)
            {
                // Add an extra datapoint due to strange drawing code that needs at least 3 points. The value is equal to the previous one. Also, we only want to add the extra point
                // if the value is close to 0. Otherwise the chart progression will be too steep. It's an ugly fix for the problem, but it works.
                if (value.Key < 0.01)
                {
                    var dummyRow1 = ChartDataTable.NewRow();
                    dummyRow1[ResultsLoadCurvePresenterResources.Description] = chartDescription;
                    dummyRow1[ResultsLoadCurvePresenterResources.NumberOfHours] = addInvertedHourValues ? totalCount - runningCounter : runningCounter + 1;
                    // Energy is rounded to a whole number away from zero (2.5 becomes 3, -2.5
                    // becomes -3), whereas the power-limit map keeps unrounded keys.
                    dummyRow1[ResultsLoadCurvePresenterResources.Energy] = Math.Round(value.Key, MidpointRounding.AwayFromZero);
                    ChartDataTable.Rows.Add(dummyRow1);
                }
                // The counter accumulates before the real row is written, so each row's hours
                // include every hour at or above that power.
                runningCounter += value.Value;

                var row = ChartDataTable.NewRow();
                row[ResultsLoadCurvePresenterResources.Description] = chartDescription;
                row[ResultsLoadCurvePresenterResources.NumberOfHours] = addInvertedHourValues ? totalCount - runningCounter : runningCounter;
                row[ResultsLoadCurvePresenterResources.Energy] = Math.Round(value.Key, MidpointRounding.AwayFromZero);

                ChartDataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Chooses local, central or total heat supply per hour by InstallationType; null or an
        /// unlisted value throws. The returned sequence is lazy and is evaluated by GroupBy in
        /// AddChartLine.
        /// </summary>
        private IEnumerable<double> GetBuildingHeatSupplyData(DetailedCentralSystemResults centralSystemResults)
        {
            if (InstallationType != null)
            {
                switch (InstallationType.Value)
                {
                    case ResultsLoadCurveInstallationType.Local:
                        return centralSystemResults.HourlyResults.Select(keyValuePair => keyValuePair.Value.HeatSupplyLocal.Value);
                    case ResultsLoadCurveInstallationType.Central:
                        return centralSystemResults.HourlyResults.Select(keyValuePair => keyValuePair.Value.HeatSupplyCentral.Value);
                    case ResultsLoadCurveInstallationType.Total:
                        return centralSystemResults.HourlyResults.Select(keyValuePair => keyValuePair.Value.GetHeatSupplyTotal().Value);
                }
            }

            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, InstallationType));
        }

        /// <summary>
        /// Cooling counterpart of the heat helper, with the same selection rule and the same
        /// exception.
        /// </summary>
        private IEnumerable<double> GetBuildingColdSupplyData(DetailedCentralSystemResults centralSystemResults)
        {
            if (InstallationType != null)
            {
                switch (InstallationType.Value)
                {
                    case ResultsLoadCurveInstallationType.Local:
                        return centralSystemResults.HourlyResults.Select(keyValuePair => keyValuePair.Value.ColdSupplyLocal.Value);
                    case ResultsLoadCurveInstallationType.Central:
                        return centralSystemResults.HourlyResults.Select(keyValuePair => keyValuePair.Value.ColdSupplyCentral.Value);
                    case ResultsLoadCurveInstallationType.Total:
                        return centralSystemResults.HourlyResults.Select(keyValuePair => keyValuePair.Value.GetColdSupplyTotal().Value);
                }
            }

            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, InstallationType));
        }

        /// <summary>
        /// Colors follow series order: basic heating, basic cooling, then the lighter comparison
        /// shades. The comparison colors are added only when that variant has hourly data.
        /// </summary>
        private void SetChartDataColors()
        {
            var hasComparisonData = VariantHasNecessaryData(ComparisonVariantKey);

            switch (DisplaySettings.SystemType)
            {
                case ResultsLoadCurveSystemType.Heating:
                    _chartDataColors = hasComparisonData
                        ? new[] { Color.Red, Color.FromArgb(255, 150, 150) }
                        : new[] { Color.Red };
                    break;
                case ResultsLoadCurveSystemType.Cooling:
                    _chartDataColors = hasComparisonData
                        ? new[] { Color.Blue, Color.FromArgb(150, 150, 255) }
                        : new[] { Color.Blue };
                    break;
                case ResultsLoadCurveSystemType.HeatingAndCooling:
                    _chartDataColors = hasComparisonData
                        ? new[] { Color.Red, Color.Blue, Color.FromArgb(255, 150, 150), Color.FromArgb(150, 150, 255) }
                        : new[] { Color.Red, Color.Blue };
                    break;
            }
        }

        /// <summary>
        /// Clamps the stored limits to the new peak and derives the slider bounds. For example,
        /// with peak 120, maximum 150 and minimum 130, the maximum becomes 120, the minimum's upper
        /// bound 120, the minimum 120, and the maximum's lower bound 120. The setters called here
        /// re-enter UpdateData, which the guard ignores.
        /// </summary>
        private void SetPowerLimitRanges(int powerLimitMaxValue)
        {
            _maximumPowerLimitMaxValue = powerLimitMaxValue;

            if (MaximumPowerLimit.HasValue && MaximumPowerLimit.Value > powerLimitMaxValue)
            {
                MaximumPowerLimit = _maximumPowerLimitMaxValue;
            }
            _minimumPowerLimitMaxValue = MaximumPowerLimit ?? powerLimitMaxValue;

            if (MinimumPowerLimit.HasValue && MinimumPowerLimit.Value > _minimumPowerLimitMaxValue)
            {
                MinimumPowerLimit = _minimumPowerLimitMaxValue;
            }
            _maximumPowerLimitMinValue = MinimumPowerLimit ?? 0;

            _resultsLoadCurvePresenter?.SetPowerLimits(_maximumPowerLimitMinValue, MaximumPowerLimit, _maximumPowerLimitMaxValue, MinimumPowerLimitMinValue, MinimumPowerLimit, _minimumPowerLimitMaxValue);
        }

        /// <summary>
        /// Rows are added in descending power per line, so row 0 carries the highest rounded power
        /// of the first line generated; an empty table gives 0.
        /// </summary>
        private int PowerLimitCeiling => ChartDataTable.Rows.Count == 0 ? 0 : Convert.ToInt32(ChartDataTable.Rows[0][ResultsLoadCurvePresenterResources.Energy]);

        /// <summary>
        /// Builds the area and label figures for the view from the basic variant's power map;
        /// nothing is pushed for the combined heating-and-cooling chart.
        /// </summary>
        private void CalculateAreaPowerLimits()
        {
            if (SystemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                // Area power limits are not needed for the combine graph, so no need to calculate for this
                return;
            }

            // An unset limit contributes zero area on its side.
            var areaPowerLimits = new AreaPowerLimits
            {
                AreaPowerUnder = MinimumPowerLimit == null ? 0 : AreaPowerUnder(MinimumPowerLimit.Value),
                AreaPowerAbove = MaximumPowerLimit == null ? 0 : AreaPowerAbove(MaximumPowerLimit.Value)
            };
            // The middle band runs from the minimum limit (or 0) to the maximum limit (or the
            // peak), so it covers the whole curve when neither limit is set.
            areaPowerLimits.AreaPower = AreaPowerRange(MinimumPowerLimit ?? 0, MaximumPowerLimit ?? _maximumPowerLimitMaxValue);

            var completeArea = areaPowerLimits.AreaPower + areaPowerLimits.AreaPowerAbove + areaPowerLimits.AreaPowerUnder;

            // Percentages fall back to 0 when the total area is 0, which avoids dividing by zero
            // on an empty map.
            areaPowerLimits.AreaPowerUnderPercentage = MinimumPowerLimit != null && completeArea > 0 ? areaPowerLimits.AreaPowerUnder / completeArea * 100 : 0;
            areaPowerLimits.AreaPowerAbovePercentage = MaximumPowerLimit != null && completeArea > 0 ? areaPowerLimits.AreaPowerAbove / completeArea * 100 : 0;
            areaPowerLimits.AreaPowerPercentage = completeArea > 0 ? areaPowerLimits.AreaPower / completeArea * 100 : 0;

            // Defaults used when no limit is set: the lower bound is 0 and the upper bound is the
            // peak.
            areaPowerLimits.PowerUnder = 0;
            areaPowerLimits.PowerAbove = _maximumPowerLimitMaxValue;

            if (MinimumPowerLimit != null)
            {
                areaPowerLimits.PowerUnder = MinimumPowerLimit.Value;
                areaPowerLimits.PowerUnderHours = Hours(areaPowerLimits.PowerUnder);
                // Integer midpoint, e.g. a minimum of 25 gives 12.
                areaPowerLimits.PowerUnderHalfway = areaPowerLimits.PowerUnder / 2;
                areaPowerLimits.PowerUnderHoursHalfway = Hours(areaPowerLimits.PowerUnderHalfway);
            }
            if (MaximumPowerLimit != null)
            {
                areaPowerLimits.PowerAboveHours = Hours(MaximumPowerLimit.Value);
                // PowerAbove still holds the peak here and is only replaced by the limit on the
                // next line. With peak 100 and maximum 60 the top midpoint is 80; swapping the two
                // lines would give 60.
                areaPowerLimits.PowerAboveTop = (MaximumPowerLimit.Value + areaPowerLimits.PowerAbove) / 2;
                areaPowerLimits.PowerAboveTopHours = Hours(areaPowerLimits.PowerAboveTop);
                areaPowerLimits.PowerAbove = MaximumPowerLimit.Value;
            }

            // Midpoint of the final lower and upper bounds, truncated by integer division.
            areaPowerLimits.PowerBetween = (areaPowerLimits.PowerUnder + areaPowerLimits.PowerAbove) / 2;
            areaPowerLimits.PowerBetweenHours = Hours(areaPowerLimits.PowerBetween);
            
            View.AreaPowerLimits = areaPowerLimits;
        }

        /// <summary>
        /// Sums power times hours for every power strictly below the limit, then divides by 1000.
        /// For example, the map {5:1, 3:2, 0:1} with limit 4 gives (3·2 + 0·1) / 1000 = 0.006.
        /// </summary>
        private double AreaPowerUnder(int power)
        {
            return _powerLimitChartData.Where(point => point.Key < power).Sum(y => y.Key * y.Value) / 1000;
        }

        /// <summary>
        /// Sums only the part above the limit for powers strictly above it, divided by 1000. The
        /// same map with limit 4 gives (5-4)·1 / 1000 = 0.001.
        /// </summary>
        private double AreaPowerAbove(int power)
        {
            return _powerLimitChartData.Where(point => point.Key > power).Sum(y => (y.Key - power) * y.Value) / 1000;
        }

        /// <summary>
        /// Adds the full power of the in-range hours to the capped part of the hours above power2,
        /// then divides by 1000. The same map with range 0 to 4 gives (3·2 + 0 + 4·1) / 1000 =
        /// 0.010.
        /// </summary>
        private double AreaPowerRange(int power1, int power2)
        {
            return (_powerLimitChartData.Where(point => point.Key >= power1 && point.Key <= power2).Sum(y => y.Key * y.Value) + (power2 * Hours(power2))) / 1000;
        }

        /// <summary>
        /// Counts hours with power strictly above the given value, so hours exactly at a limit fall
        /// into neither this count nor AreaPowerAbove. With the same map, limit 4 gives 1 and limit
        /// 3 also gives 1.
        /// </summary>
        private int Hours(int power)
        {
            return _powerLimitChartData.Where(point => point.Key > power).Sum(hour => hour.Value);
        }
    }
}
