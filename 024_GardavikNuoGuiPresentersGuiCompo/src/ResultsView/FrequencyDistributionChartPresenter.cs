/*
 * Turns a room's simulated temperature results for one variant into a cumulative frequency chart
 * and keeps the view in step with the display settings. InitView checks the export licence, loads
 * the room's results, finishes the view and draws the first series. Changes to room, variant,
 * period or temperature type rebuild the chart table. A change to the temperature limit only moves
 * the ceiling marker, which is computed from the distribution kept in _currentChartData. The
 * presenter owns the current DataTable and disposes the old one whenever it builds a replacement.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Gardavik.Elements.Presenters;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

    public class FrequencyDistributionChartPresenter : Presenter<IFrequencyDistributionChartView>
    {
        /// <summary>
        /// The three column names are shared by CreateChartDataTable, AddChartLine and
        /// GetMaxLoadCeiling, so they must stay in step.
        /// </summary>
        private const string ColumnNameDescription = "Description";
        private const string ColumnNameNumberOfHours = "NumberOfHours";
        private const string ColumnNameEnergy = "Energy";

        private readonly ProjectVersionDataFacade _dataFacade;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly LicenseProvider _licenseProvider;
        private readonly ResultsFrequencyDistributionPresenter _resultsFrequencyDistributionPresenter;

        private Variant _variant;
        /// <summary>
        /// Holds the distribution last drawn, so the ceiling can be recomputed without reloading
        /// results.
        /// </summary>
        private Dictionary<double, int> _currentChartData;

        private bool _isViewInitialized;
        private bool _disposed;

        /// <summary>
        /// Owned by this presenter: it is replaced in UpdateData and disposed there or in Dispose.
        /// </summary>
        internal DataTable ChartDataTable;

        /// <summary>
        /// Stays null when no room is selected or the facade returns nothing, and HasResults and
        /// GenerateChartLines depend on that.
        /// </summary>
        private DetailedRoomResults _roomResults;

        public FrequencyDistributionChartPresenter(IFrequencyDistributionChartView view, ProjectVersionDataFacade facade, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, FrequencyDistributionDisplaySettings frequencyDistributionDisplaySettings, Variant variant, ResultsFrequencyDistributionPresenter resultsFrequencyDistributionPresenter) : base(view)
        {
            _dataFacade = facade;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;

            DisplaySettings = frequencyDistributionDisplaySettings;

            _variant = variant;
            _resultsFrequencyDistributionPresenter = resultsFrequencyDistributionPresenter;
        }

        /// <summary>
        /// InitView may run only once, and only before Dispose. The flag is set last, so if
        /// UpdateData throws, the presenter still counts as uninitialised.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            SetExportAllowance();

            InitGraphData();

            View.EndInitView();
            UpdateData(true);
            _isViewInitialized = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "ChartDataTable", Justification = "The object is disposed, but code analysis doesn't recognize the Elvis operator.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    ChartDataTable?.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void SetExportAllowance()
        {
            // The return value of TryGetNativeModuleId is not checked, and whatever id comes back
            // goes to the licence check.
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.FrequencyDistribution, out Guid id);
            var isAllowed = _licenseProvider.CheckExportAllowance(id);
            // Saving the chart and saving the table share one licence decision.
            View.SaveChartIsAllowed = isAllowed;
            View.SaveTableIsAllowed = isAllowed;
        }

        private static DataTable CreateChartDataTable()
        {
            return new DataTable
            {
                Columns =
                {
                    { ColumnNameDescription, typeof(string) },
                    { ColumnNameNumberOfHours, typeof(double) },
                    { ColumnNameEnergy, typeof(double) }
                }
            };
        }

        private void InitGraphData()
        {
            // With no room selected, results are cleared rather than looked up.
            _roomResults = Room != null ? _dataFacade.GetPluginData<DetailedRoomResults>(Room, _variant) : null;
        }

        /// <summary>
        /// The return value says whether results exist. Results are reloaded and redrawn only when
        /// the variant really changes and results exist. When the new variant has no results, the
        /// previous table stays on the view.
        /// </summary>
        internal virtual bool ChangeGraphData(Variant variant)
        {
            if (_variant != variant)
            {
                _variant = variant;

                InitGraphData();
                var updateGraph = HasResults();
                if (updateGraph)
                {
                    UpdateData(true);
                }

                return updateGraph;
            }

            return HasResults();
        }

        internal virtual void UpdateData(bool reloadData)
        {
            if (reloadData)
            {
                // The new table is built and handed to the view before the old one is disposed, so
                // the view never holds a disposed table.
                var tempTable = CreateChartDataTable();

                GenerateChartLines(tempTable);

                View.ChartData = tempTable;

                ChartDataTable?.Dispose();
                ChartDataTable = tempTable;
            }

            // Even when nothing is reloaded, the ceiling is recomputed from _currentChartData and
            // the current TemperatureLimit.
            var (maxLoad, loadCount) = LoadCeilingPosition();
            View.SetCeilingPosition(loadCount, maxLoad);
        }

        public virtual bool HasResults()
        {
            return _roomResults != null && _roomResults.HourlyResults.Any();
        }

        internal virtual FrequencyDistributionDisplaySettings DisplaySettings { get; }

        /// <summary>
        /// When there are no results, the table stays empty and _currentChartData keeps its
        /// previous value.
        /// </summary>
        private void GenerateChartLines(DataTable dataTable)
        {
            if (_roomResults == null)
            {
                return;
            }

            var (seriesName, type) = GetChartLineSpecification(DisplaySettings);
            AddChartLine(dataTable, seriesName, GetChartLineData(type));

            // The Energy value of the first row acts as the ceiling passed to the other presenter.
            _resultsFrequencyDistributionPresenter?.SetCeiling(TemperatureLimit, GetMaxLoadCeiling(dataTable));
        }

        /// <summary>
        /// The Energy column holds temperature keys, so this returns the first series key converted
        /// to int. Convert.ToInt32 rounds to the nearest even number on ties: 21.5 gives 22 and
        /// 20.5 gives 20. An empty table gives 0.
        /// </summary>
        private static int GetMaxLoadCeiling(DataTable dataTable)
        {
            if (dataTable.Rows.Count == 0)
            {
                return 0;
            }

            return Convert.ToInt32(dataTable.Rows[0][ColumnNameEnergy]);
        }

        private static (string, ChartDataTypes) GetChartLineSpecification(FrequencyDistributionDisplaySettings settings)
        {
            // The table is rebuilt on every call. Any combination of settings not listed throws
            // KeyNotFoundException from the lookup below.
            var chartLinesSpecifications = new Dictionary<
                (FrequencyDistributionTemperatureType, FrequencyDistributionPeriodType),
                (string, ChartDataTypes)>
            {
                { (FrequencyDistributionTemperatureType.AirTemperature, FrequencyDistributionPeriodType.TotalCalculatedPeriod), ("AirTemperature", ChartDataTypes.TotalAirTemperature) },
                { (FrequencyDistributionTemperatureType.AirTemperature, FrequencyDistributionPeriodType.DuringUse), ("AirTemperature", ChartDataTypes.UtilizationAirTemperature) },
                { (FrequencyDistributionTemperatureType.ComfortTemperature, FrequencyDistributionPeriodType.TotalCalculatedPeriod), ("ComfortTemperature", ChartDataTypes.TotalComfortTemperature) },
                { (FrequencyDistributionTemperatureType.ComfortTemperature, FrequencyDistributionPeriodType.DuringUse), ("ComfortTemperature", ChartDataTypes.UtilizationComfortTemperature) },
            };

            return chartLinesSpecifications[(settings.TemperatureType, settings.PeriodType)];
        }

        private Dictionary<double, int> GetChartLineData(ChartDataTypes type)
        {
            switch (type)
            {
                case ChartDataTypes.TotalAirTemperature:
                    return _roomResults.GetIndoorAirTemperatureDistribution().ToDoubleKeys();
                case ChartDataTypes.TotalComfortTemperature:
                    return _roomResults.GetComfortTemperatureDistribution().ToDoubleKeys();
                case ChartDataTypes.UtilizationAirTemperature:
                    return _roomResults.GetIndoorAirTemperatureDistributionDuringUse().ToDoubleKeys();
                case ChartDataTypes.UtilizationComfortTemperature:
                    return _roomResults.GetComfortTemperatureDistributionDuringUse().ToDoubleKeys();
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// Rows get a running total of hours in the dictionary's enumeration order, with the
        /// temperature key in the Energy column. An extra row is added at a key of zero. For {-1:3,
        /// 0:2, 1:4} the rows are (-1,3), (0,4), (0,5) and (1,9): at zero, a row with total + 1
        /// comes first.
        /// </summary>
        private void AddChartLine(DataTable table, string name, Dictionary<double, int> collection)
        {
            // The series is remembered here so that LoadCeilingPosition can use it later without
            // regenerating the table.
            _currentChartData = collection;

            var total = 0;
            foreach (var point in collection)
            {
                // Keys within 0.001 of zero count as zero.
                if (Math.Abs(point.Key) < 0.001)
                {
                    var firstRow = table.NewRow();
                    firstRow[ColumnNameDescription] = name;
                    firstRow[ColumnNameNumberOfHours] = total + 1;
                    firstRow[ColumnNameEnergy] = point.Key;
                    table.Rows.Add(firstRow);
                }

                total += point.Value;

                var row = table.NewRow();
                row[ColumnNameDescription] = name;
                row[ColumnNameNumberOfHours] = total;
                row[ColumnNameEnergy] = point.Key;
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Returns (0, 0) before any series has been drawn. Otherwise the first item is the number
        /// of hours whose key is above the limit, and the second item is the limit. For {20:5,
        /// 25:3, 27:2} with a limit of 24, this gives (5, 24).
        /// </summary>
        private (int maxLoad, int loadCount) LoadCeilingPosition()
        {
            if (_currentChartData == null)
            {
                return (0, 0);
            }

            var loadCount = _currentChartData.
                Where(point => point.Key > TemperatureLimit).
                Sum(hour => hour.Value);

            return (loadCount, TemperatureLimit);
        }

        private enum ChartDataTypes
        {
            TotalAirTemperature,
            TotalComfortTemperature,
            UtilizationAirTemperature,
            UtilizationComfortTemperature
        }

        /// <summary>
        /// A new room needs its results loaded again before the chart is rebuilt. Assigning the
        /// same room does nothing.
        /// </summary>
        internal virtual Room Room
        {
            get { return DisplaySettings.Room; }
            set
            {
                if (DisplaySettings.Room != value)
                {
                    DisplaySettings.Room = value;
                    InitGraphData();
                    UpdateData(true);
                }
            }
        }

        /// <summary>
        /// Only the series selection changes, so the loaded results are reused and the table is
        /// rebuilt.
        /// </summary>
        internal virtual FrequencyDistributionPeriodType PeriodType
        {
            get { return DisplaySettings.PeriodType; }
            set
            {
                if (DisplaySettings.PeriodType != value)
                {
                    DisplaySettings.PeriodType = value;
                    UpdateData(true);
                }
            }
        }

        internal virtual FrequencyDistributionTemperatureType TemperatureType
        {
            get { return DisplaySettings.TemperatureType; }
            set
            {
                if (DisplaySettings.TemperatureType != value)
                {
                    DisplaySettings.TemperatureType = value;
                    UpdateData(true);
                }
            }
        }

        /// <summary>
        /// Only the ceiling moves, so the table is kept and UpdateData is called without a reload.
        /// </summary>
        internal virtual int TemperatureLimit
        {
            get { return DisplaySettings.TemperatureLimit; }
            set
            {
                if (DisplaySettings.TemperatureLimit != value)
                {
                    DisplaySettings.TemperatureLimit = value;

                    UpdateData(false);
                }
            }
        }
    }
}
