/*
 * Fills a results view with temperature and PMV statistics for one room of the current project
 * variant. Every refresh runs through ChangeData: InitResults reads the central-system results and
 * the per-room results for the current variant and gives the room list to the view. UpdateData
 * then builds five DataTables for the room selected in the view and assigns them to it. The
 * current tables are kept in fields so each one can be disposed before it is replaced, and again
 * in DeInit. Init subscribes to variant changes, which trigger a full reload, and to license
 * changes, which only recompute whether chart and table export is allowed.
 */
using System;
using System.Data;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    /// <summary>
    /// Presenter whose state is rebuilt on every variant change; room selection is read from the
    /// view rather than stored here.
    /// </summary>
    public class ResultsTemperatureStatisticsPresenter : PresenterBase
    {
        /// <summary>
        /// Column names shared by the tables built below; the view receives the tables unchanged,
        /// so these strings are the column keys it gets.
        /// </summary>
        private const string ColumnNameDescription = "Description";

        private const string ColumnNameAirTemperature = "Airtemperature";
        private const string ColumnNameComfortTemperature = "Comforttemperature";

        private const string ColumnNameMaximum = "Maximum";
        private const string ColumnNameDateMax = "DateMax";

        private const string ColumnNameMinimum = "Minimum";
        private const string ColumnNameDateMin = "DateMin";

        private const string ColumnNameWeighedRgd = "WeighedRGD";
        private const string ColumnNameRange02 = "Range02";
        private const string ColumnNameRange05 = "Range05";
        private const string ColumnNameRange07 = "Range07";

        /// <summary>
        /// Identifier strings written into the Description column, one per kind of row.
        /// </summary>
        private const string DescriptionNumberOfHoursAbove25 = "NumberOfHoursAbove25";
        private const string DescriptionNumberOfHoursAbove28 = "NumberOfHoursAbove28";
        private const string DescriptionComfortTemperature = "Comforttemperature";
        private const string DescriptionAirTemperature = "Airtemperature";
        private const string DescriptionOutsideTemperature = "Outsidetemperature";

        private const string DescriptionPmvTooHigh = "PMVTooHigh";
        private const string DescriptionPmvTooLow = "PMVTooLow";

        /// <summary>
        /// Written into a date column when no extreme value was found; the matching value column
        /// then gets the current culture's NaN text.
        /// </summary>
        private const string TextUnknownValue = "-";

        /// <summary>
        /// Both are injected once and kept for the presenter's lifetime; the filter is passed to
        /// every ProjectVersionDataFacade that InitResults creates.
        /// </summary>
        private readonly EventAggregator _eventAggregator;
        private readonly DataDefinitionFilter _dataDefinitionFilter;

        /// <summary>
        /// Set by each InitResults call and left null when the variant has no central results,
        /// which makes UpdateData show the error state.
        /// </summary>
        private DetailedCentralSystemResults _centralSystemResults;
        /// <summary>
        /// Holds only rooms whose result is non-null; each pair keeps the room so it can be matched
        /// against the view's selection.
        /// </summary>
        private Tuple<Room, DetailedRoomResults>[] _allRoomResults;
        /// <summary>
        /// Result of the room matched in the last UpdateData; every Create*Table method reads it,
        /// so they may only run once it is non-null.
        /// </summary>
        private DetailedRoomResults _currentRoomResults;

        /// <summary>
        /// Tables currently bound to the view. Each is null until the first successful UpdateData,
        /// is disposed just before its replacement is created, and is disposed again in DeInit.
        /// </summary>
        private DataTable _totalCountTemperaturesTable;
        private DataTable _totalCountTemperaturesForCountedHoursTable;
        private DataTable _totalMaxMinTemperaturesTable;
        private DataTable _totalMaxMinTemperaturesForCountedHoursTable;
        private DataTable _pmvTable;

        public ResultsTemperatureStatisticsPresenter(IResultsTemperatureStatisticsView viewBase, IProjectManager projectManager,
            EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider,
            DataDefinitionFilter dataDefinitionFilter)
            : base(viewBase, projectManager, moduleInfoContainer, licenseProvider)
        {
            _eventAggregator = eventAggregator;
            _dataDefinitionFilter = dataDefinitionFilter;
        }

        public override void Init()
        {
            // Runs before anything else here because SetExportAllowance and ChangeData use View,
            // ModuleInfoContainer and LicenseProvider from the base class.
            base.Init();

            // Export flags are set before the first load so the view never shows export as allowed
            // before the license has been checked.
            SetExportAllowance();

            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
            LicenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;
            
            // Loads data right away so the view is filled without waiting for the first
            // variant-change event.
            ChangeData();
        }

        private void InitResults()
        {
            // Reads the current version and variant on each call, so a new variant is picked up
            // whenever ChangeData runs.
            var projectVersion = ProjectManager.CurrentProjectVersion;
            var projectData = new ProjectVersionDataFacade(projectVersion, _dataDefinitionFilter);
            var variant = projectVersion.CurrentVariant;

            _centralSystemResults = projectData.GetPluginProjectData<DetailedCentralSystemResults>(variant);

            // Rooms without results are dropped here, so the list offered to the view holds only
            // rooms for which tables can be built. For example, five rooms of which two have null
            // results give a list of three.
            _allRoomResults = projectData
                .GetPluginRoomData<DetailedRoomResults>(variant)
                .Where(result => result.Item2 != null)
                .ToArray();
            // Assigned before UpdateData runs, because UpdateData looks up View.SelectedRoom in
            // this same array.
            View.RoomList = _allRoomResults.Select(r => r.Item1).ToList();
        }

        public override void DeInit()
        {
            // Undoes both subscriptions made in Init so that the aggregator and the license
            // provider no longer call this presenter after teardown.
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            if (LicenseProvider != null)
            {
                LicenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;
            }
            // Releases whichever tables were created; null-conditional because a table exists only
            // after a room was matched at least once.
            _totalCountTemperaturesTable?.Dispose();
            _totalCountTemperaturesForCountedHoursTable?.Dispose();
            _totalMaxMinTemperaturesTable?.Dispose();
            _totalMaxMinTemperaturesForCountedHoursTable?.Dispose();
            _pmvTable?.Dispose();
            // Base teardown comes last, after the presenter's own subscriptions and tables have
            // been released.
            base.DeInit();
        }

        /// <summary>
        /// Casts the base view to the results-specific interface; it throws if the base view does
        /// not implement it.
        /// </summary>
        protected virtual IResultsTemperatureStatisticsView View => (IResultsTemperatureStatisticsView)base.View;

        /// <summary>
        /// A variant change needs a full reload, because both the room list and the results belong
        /// to the variant.
        /// </summary>
        private void CurrentVariantChangedEventHandler(VariantChange variantChange)
        {
            ChangeData();
        }
        /// <summary>
        /// License changes touch only the export flags; the displayed data stays as it is.
        /// </summary>
        private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e)
        {
            SetExportAllowance();
        }

        private void SetExportAllowance()
        {
            Guid moduleId;
            // Looks up the building-simulation module identifier; whatever moduleId the lookup
            // leaves is what CheckExportAllowance receives, since the lookup's boolean result is
            // not read.
            ModuleInfoContainer.TryGetNativeModuleId(CalculationModuleType.BuildingSimulation, out moduleId);
            bool exportAllowed = LicenseProvider.CheckExportAllowance(moduleId);
            // Saving the chart and saving the table are always enabled or disabled together.
            View.SaveChartIsAllowed = exportAllowed;
            View.SaveTableIsAllowed = exportAllowed;
        }

        /// <summary>
        /// InitResults must come first because UpdateData reads the fields it fills and the room
        /// list it gives to the view.
        /// </summary>
        internal virtual void ChangeData()
        {
            InitResults();
            UpdateData();
        }

        /// <summary>
        /// Rebuilds the tables from the results already loaded by the last InitResults, without
        /// reading project data again.
        /// </summary>
        public void UpdateData()
        {
            // Missing central results or no room with results shows the error state and leaves any
            // earlier tables bound to the view.
            if (_centralSystemResults == null || _allRoomResults.Length == 0)
            {
                View.ShowResultsError();
                return;
            }

            // Takes the first room equal under == to the view's selection. If none matches, for
            // example when nothing is selected, _currentRoomResults becomes null, the block below
            // is skipped and the view keeps its previous tables.
            var roomResultsForSelectedRoom =
                _allRoomResults.FirstOrDefault(r => r.Item1 == View.SelectedRoom);

            _currentRoomResults = roomResultsForSelectedRoom?.Item2;

            if (_currentRoomResults != null)
            {
                // Each table follows the same pattern: dispose the old one, build a new one, hand
                // it to the view, so at most one instance per field is alive.
                _totalCountTemperaturesTable?.Dispose();
                _totalCountTemperaturesTable = CreateCountTemperaturesTable();
                View.TotalCountTemperatures = _totalCountTemperaturesTable;

                _totalMaxMinTemperaturesTable?.Dispose();
                _totalMaxMinTemperaturesTable = CreateMaxMinTemperaturesTable();
                View.TotalMaxMinTemperatures = _totalMaxMinTemperaturesTable;


                _totalCountTemperaturesForCountedHoursTable?.Dispose();
                _totalCountTemperaturesForCountedHoursTable = CreateCountTemperaturesForCountedHoursTable();
                View.UtilizationCountTemperatures = _totalCountTemperaturesForCountedHoursTable;

                _totalMaxMinTemperaturesForCountedHoursTable?.Dispose();
                _totalMaxMinTemperaturesForCountedHoursTable = CreateMaxMinTemperaturesForCountedHoursTable();
                View.UtilizationMaxMinTemperatures = _totalMaxMinTemperaturesForCountedHoursTable;

                _pmvTable?.Dispose();
                _pmvTable = CreatePmvTable();
                View.UtilizationPmv = _pmvTable;

            }


        }

        /// <summary>
        /// Builds two rows, hours above 25 and hours above 28, each with an air-temperature count
        /// and a comfort-temperature count; the count columns are typed double.
        /// </summary>
        private DataTable CreateCountTemperaturesTable()
        {
            var table = new DataTable
            {
                Columns =
                {
                    {ColumnNameDescription, typeof (string)},
                    {ColumnNameAirTemperature, typeof (double)},
                    {ColumnNameComfortTemperature, typeof (double)},
                }
            };

            DataRow row = table.NewRow();
            row[ColumnNameDescription] = DescriptionNumberOfHoursAbove25;
            row[ColumnNameAirTemperature] = _currentRoomResults.GetNumberOfAirTemperatureOverheatingHoursAbove25();
            row[ColumnNameComfortTemperature] = _currentRoomResults.GetNumberOfComfortTemperatureOverheatingHoursAbove25();
            table.Rows.Add(row);

            row = table.NewRow();
            row[ColumnNameDescription] = DescriptionNumberOfHoursAbove28;
            row[ColumnNameAirTemperature] = _currentRoomResults.GetNumberOfAirTemperatureOverheatingHoursAbove28();
            row[ColumnNameComfortTemperature] = _currentRoomResults.GetNumberOfComfortTemperatureOverheatingHoursAbove28();
            table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// Same layout as CreateCountTemperaturesTable, but every value comes from the room's
        /// ForCountedHours counterparts of the same counts.
        /// </summary>
        private DataTable CreateCountTemperaturesForCountedHoursTable()
        {
            var table = new DataTable
            {
                Columns =
                {
                    {ColumnNameDescription, typeof (string)},
                    {ColumnNameAirTemperature, typeof (double)},
                    {ColumnNameComfortTemperature, typeof (double)},
                }
            };

            DataRow row = table.NewRow();
            row[ColumnNameDescription] = DescriptionNumberOfHoursAbove25;
            row[ColumnNameAirTemperature] = _currentRoomResults.GetNumberOfAirTemperatureOverheatingHoursAbove25ForCountedHours();
            row[ColumnNameComfortTemperature] = _currentRoomResults.GetNumberOfComfortTemperatureOverheatingHoursAbove25ForCountedHours();
            table.Rows.Add(row);

            row = table.NewRow();
            row[ColumnNameDescription] = DescriptionNumberOfHoursAbove28;
            row[ColumnNameAirTemperature] = _currentRoomResults.GetNumberOfAirTemperatureOverheatingHoursAbove28ForCountedHours();
            row[ColumnNameComfortTemperature] = _currentRoomResults.GetNumberOfComfortTemperatureOverheatingHoursAbove28ForCountedHours();
            table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// Builds three rows, for comfort, indoor air and outside temperature, each with a maximum,
        /// a minimum and the time of each. All columns are strings so that formatted numbers and
        /// the "-" placeholder fit in them.
        /// </summary>
        private DataTable CreateMaxMinTemperaturesTable()
        {
            var table = new DataTable
            {
                Columns =
                {
                    {ColumnNameDescription, typeof (string)},
                    {ColumnNameMaximum, typeof (string)},
                    {ColumnNameDateMax, typeof (string)},
                    {ColumnNameMinimum, typeof (string)},
                    {ColumnNameDateMin, typeof (string)},
                }
            };

            DataRow row = table.NewRow();

            TimedData<HourlyRoomResults> maxComfort;
            // All four lookups report success separately, so a row can show a maximum while its
            // minimum shows NaN and "-".
            var maxComfortFound = _currentRoomResults.TryGetTimeWithMaximumComfortTemperature(out maxComfort);
            TimedData<HourlyRoomResults> minComfort;
            var minComfortFound = _currentRoomResults.TryGetTimeWithMinimumComfortTemperature(out minComfort);

            // The ColumnName constant used here holds the same text as
            // DescriptionComfortTemperature, so the row identifier matches the Description
            // constant.
            row[ColumnNameDescription] = ColumnNameComfortTemperature;
            // A found value is formatted with two decimals in the current culture, for example
            // 27.345 becomes "27.35" or "27,35"; if none was found, the culture's NaN symbol is
            // written instead.
            row[ColumnNameMaximum] = maxComfortFound ? $"{maxComfort.Data.ComfortTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // The time is formatted with the current culture, like the values, so the table text
            // follows the user's locale.
            row[ColumnNameDateMax] = maxComfortFound ? maxComfort.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;
            row[ColumnNameMinimum] = minComfortFound ? $"{minComfort.Data.ComfortTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMin] = minComfortFound ? minComfort.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;

            table.Rows.Add(row);

            row = table.NewRow();

            TimedData<HourlyRoomResults> maxAir;
            var maxAirFound = _currentRoomResults.TryGetTimeWithMaximumIndoorAirTemperature(out maxAir);
            TimedData<HourlyRoomResults> minAir;
            var minAirFound = _currentRoomResults.TryGetTimeWithMinimumIndoorAirTemperature(out minAir);

            row[ColumnNameDescription] = ColumnNameAirTemperature;
            row[ColumnNameMaximum] = maxAirFound ? $"{maxAir.Data.IndoorAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMax] = maxAirFound ? maxAir.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;
            row[ColumnNameMinimum] = minAirFound ? $"{minAir.Data.IndoorAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMin] = minAirFound ? minAir.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;

            table.Rows.Add(row);
            
            row = table.NewRow();

            TimedData<HourlyCentralSystemResults> maxOutside;
            // Outside temperatures come from the central-system results, typed
            // HourlyCentralSystemResults, rather than from the room.
            var maxOutsideFound = _centralSystemResults.TryGetTimeWithMaximumOutsideAirTemperature(out maxOutside);
            TimedData<HourlyCentralSystemResults> minOutside;
            var minOutsideFound = _centralSystemResults.TryGetTimeWithMinimumOutsideAirTemperature(out minOutside);

            row[ColumnNameDescription] = DescriptionOutsideTemperature;
            row[ColumnNameMaximum] = maxOutsideFound ? $"{maxOutside.Data.OutsideAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMax] = maxOutsideFound ? maxOutside.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;
            row[ColumnNameMinimum] = minOutsideFound ? $"{minOutside.Data.OutsideAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMin] = minOutsideFound ? minOutside.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;

            table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// Same three-row layout and formatting as CreateMaxMinTemperaturesTable, but every extreme
        /// is searched with the ForCountedHours lookups.
        /// </summary>
        private DataTable CreateMaxMinTemperaturesForCountedHoursTable()
        {
            var table = new DataTable
            {
                Columns =
                {
                    {ColumnNameDescription, typeof (string)},
                    {ColumnNameMaximum, typeof (string)},
                    {ColumnNameDateMax, typeof (string)},
                    {ColumnNameMinimum, typeof (string)},
                    {ColumnNameDateMin, typeof (string)},
                }
            };

            DataRow row = table.NewRow();

            TimedData<HourlyRoomResults> maxComfort;
            bool maxComfortFound = _currentRoomResults.TryGetTimeWithMaximumComfortTemperatureForCountedHours(out maxComfort);
            TimedData<HourlyRoomResults> minComfort;
            bool minComfortFound = _currentRoomResults.TryGetTimeWithMinimumComfortTemperatureForCountedHours(out minComfort);

            row[ColumnNameDescription] = ColumnNameComfortTemperature;
            row[ColumnNameMaximum] = maxComfortFound ? $"{maxComfort.Data.ComfortTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMax] = maxComfortFound ? maxComfort.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;
            row[ColumnNameMinimum] = minComfortFound ? $"{minComfort.Data.ComfortTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMin] = minComfortFound ? minComfort.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;

            table.Rows.Add(row);

            row = table.NewRow();

            TimedData<HourlyRoomResults> maxAir;
            bool maxAirFound = _currentRoomResults.TryGetTimeWithMaximumIndoorAirTemperatureForCountedHours(out maxAir);
            TimedData<HourlyRoomResults> minAir;
            bool minAirFound = _currentRoomResults.TryGetTimeWithMinimumIndoorAirTemperatureForCountedHours(out minAir);

            row[ColumnNameDescription] = ColumnNameAirTemperature;
            row[ColumnNameMaximum] = maxAirFound ? $"{maxAir.Data.IndoorAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMax] = maxAirFound ? maxAir.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;
            row[ColumnNameMinimum] = minAirFound ? $"{minAir.Data.IndoorAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMin] = minAirFound ? minAir.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;

            table.Rows.Add(row);

            row = table.NewRow();

            TimedData<HourlyCentralSystemResults> maxOutside;
            // Here the room results perform the lookup and receive the central results as an
            // argument, unlike the whole-period table, where the central results search on their
            // own.
            var maxOutsideFound = _currentRoomResults.TryGetTimeWithMaximumOutsideAirTemperatureForCountedHours(_centralSystemResults, out maxOutside);
            TimedData<HourlyCentralSystemResults> minOutside;
            var minOutsideFound = _currentRoomResults.TryGetTimeWithMinimumOutsideAirTemperatureForCountedHours(_centralSystemResults, out minOutside);

            row[ColumnNameDescription] = DescriptionOutsideTemperature;
            row[ColumnNameMaximum] = maxOutsideFound ? $"{maxOutside.Data.OutsideAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMax] = maxOutsideFound ? maxOutside.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;
            row[ColumnNameMinimum] = minOutsideFound ? $"{minOutside.Data.OutsideAirTemperature.Value:0.00}" : double.NaN.ToString(System.Globalization.CultureInfo.CurrentCulture);
            row[ColumnNameDateMin] = minOutsideFound ? minOutside.Time.ToString(System.Globalization.CultureInfo.CurrentCulture) : TextUnknownValue;

            table.Rows.Add(row);

            return table;
        }

        /// <summary>
        /// Builds two rows, PMV too high and PMV too low, each holding an RGD-weighted hour value
        /// and hour counts for the 0.2, 0.5 and 0.7 PMV bounds; all four value columns are typed
        /// int.
        /// </summary>
        private DataTable CreatePmvTable()
        {
            var table = new DataTable
            {
                Columns =
                {
                    {ColumnNameDescription, typeof (string)},
                    {ColumnNameWeighedRgd, typeof (int)},
                    {ColumnNameRange02, typeof (int)},
                    {ColumnNameRange05, typeof (int)},
                    {ColumnNameRange07, typeof (int)},
                }
            };

            DataRow row = table.NewRow();
            row[ColumnNameDescription] = DescriptionPmvTooHigh;
            // Values go into int columns, so each getter's result must be convertible to Int32
            // when the DataRow stores it.
            row[ColumnNameWeighedRgd] = _currentRoomResults.GetRgdWeighedHoursAboveThreshold();
            row[ColumnNameRange02] = _currentRoomResults.GetNumberOfHoursWithPmvAbove02();
            row[ColumnNameRange05] = _currentRoomResults.GetNumberOfHoursWithPmvAbove05();
            row[ColumnNameRange07] = _currentRoomResults.GetNumberOfHoursWithPmvAbove07();
            table.Rows.Add(row);


            row = table.NewRow();
            row[ColumnNameDescription] = DescriptionPmvTooLow;
            // The too-low row mirrors the too-high row, using the Below getters for the same
            // threshold columns.
            row[ColumnNameWeighedRgd] = _currentRoomResults.GetRgdWeighedHoursBelowThreshold();
            row[ColumnNameRange02] = _currentRoomResults.GetNumberOfHoursWithPmvBelow02();
            row[ColumnNameRange05] = _currentRoomResults.GetNumberOfHoursWithPmvBelow05();
            row[ColumnNameRange07] = _currentRoomResults.GetNumberOfHoursWithPmvBelow07();
            table.Rows.Add(row);
            return table;
        }
    }
}
