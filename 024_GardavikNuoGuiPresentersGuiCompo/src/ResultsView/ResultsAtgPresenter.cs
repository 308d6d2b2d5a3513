/*
 * Shows results for one variant as a table of hours outside each temperature class, alongside a
 * child chart presenter that owns the display settings. The constructor makes the selected room
 * one that has detailed results, then creates a chart presenter or accepts one passed in. InitView
 * must run exactly once: it builds the table, copies the chart presenter's settings into the view
 * and subscribes to view, license and variant events. View selection changes are forwarded to the
 * chart presenter. UpdateData rebuilds the table's columns and rows for the current methodology,
 * and Dispose releases the table and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
using Gardavik.NuoGui.Views.Library.Results;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    [UsedImplicitly]
    public class ResultsAtgPresenter : Presenter<IResultsAtgView>
    {
        private readonly EventAggregator _eventAggregator;
        private readonly LicenseProvider _licenseProvider;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly ProjectVersionDataFacade _dataFacade;
        /// <summary>
        /// Replaced whenever the current variant changes; together with the view's comparison
        /// variant it decides which rooms are offered.
        /// </summary>
        private Variant _variant;
        /// <summary>
        /// Makes Dispose release the table and unsubscribe at most once, however often it is
        /// called.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Set at the end of InitView; a second InitView call throws.
        /// </summary>
        private bool _isViewInitialized;

        /// <summary>
        /// Created by InitView and handed to the view, so column and row changes made here appear
        /// in the view's table; it is null until InitView runs.
        /// </summary>
        internal DataTable SpreadsheetDataTable;
        /// <summary>
        /// Owns the display settings (room, period, temperature type, methodology, class) that the
        /// view's change handlers write into.
        /// </summary>
        private readonly AtgChartPresenter _atgChartPresenter;

        /// <summary>
        /// Passing null for the chart presenter makes the internal constructor create one as a
        /// child attached to the view's chart view.
        /// </summary>
        public ResultsAtgPresenter([NotNull] IResultsAtgView view, [NotNull] ProjectVersionDataFacade facade, [NotNull] EventAggregator eventAggregator, [NotNull] PluginModuleInfoContainer moduleInfoContainer, [NotNull] LicenseProvider licenseProvider, [NotNull] AtgDisplaySettings atgDisplaySettings, [NotNull] Variant variant)
            : this(view, facade, eventAggregator, moduleInfoContainer, licenseProvider, atgDisplaySettings, variant, (AtgChartPresenter)null)
        {
        }

        /// <summary>
        /// When an existing chart presenter is given, no child is created and this constructor does
        /// not attach a presenter to the view's chart view.
        /// </summary>
        internal ResultsAtgPresenter([NotNull] IResultsAtgView view,
                                     [NotNull] ProjectVersionDataFacade facade,
                                     [NotNull] EventAggregator eventAggregator,
                                     [NotNull] PluginModuleInfoContainer moduleInfoContainer,
                                     [NotNull] LicenseProvider licenseProvider,
                                     [NotNull] AtgDisplaySettings atgDisplaySettings,
                                     [NotNull] Variant variant,
                                     AtgChartPresenter atgChartPresenter)
            : base(view)
        {
            _eventAggregator = eventAggregator;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;
            _dataFacade = facade;
            _variant = variant;

            // Runs before the chart presenter exists, so the chart starts with a room that has
            // results; it reads View.ComparisonVariant before InitView.
            CompleteSettings(atgDisplaySettings);
            _atgChartPresenter = atgChartPresenter ?? CreateAtgChartPresenter(atgDisplaySettings);
        }

        /// <summary>
        /// Holds one calculator per listed methodology, each instance owned by this presenter;
        /// FillRowTemperatureClassTable looks up the view's methodology here, so a type without an
        /// entry throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<AtgCalculationMethodologyType, AtgCalculationMethodologyBase> _atgCalculationMethodologies = new Dictionary<AtgCalculationMethodologyType, AtgCalculationMethodologyBase>
                {
                    {AtgCalculationMethodologyType.Isso74, new AtgCalculationMethodologyIsso74()},
                    {AtgCalculationMethodologyType.NenEn15251, new AtgCalculationMethodologyNenEn15251()},
                    {AtgCalculationMethodologyType.FreshSchools, new AtgCalculationMethodologyFreshSchools()},
                    {AtgCalculationMethodologyType.FreshSchools2015, new AtgCalculationMethodologyFreshSchools2015()}
                };

        /// <summary>
        /// If the settings' room is not among the rooms with results, it becomes the first room in
        /// sorted order, or null when no room has results.
        /// </summary>
        private void CompleteSettings(AtgDisplaySettings atgDisplaySettings)
        {
            Room[] rooms = GetRooms().ToArray();
            if (!rooms.Contains(atgDisplaySettings.Room))
            {
                atgDisplaySettings.Room = rooms.FirstOrDefault();
            }
        }

        /// <summary>
        /// Collects rooms with detailed results from the current variant and the comparison
        /// variant, without duplicates, ordered by room number and then by name with the
        /// alphanumeric comparer.
        /// </summary>
        private IEnumerable<Room> GetRooms()
        {
            AlphanumericStringComparer comparer = new AlphanumericStringComparer();
            IEnumerable<Room> rooms = _dataFacade.GetRooms<DetailedRoomResults>(_variant).Union(_dataFacade.GetRooms<DetailedRoomResults>(View.ComparisonVariant)).Distinct();

            return rooms.OrderBy(x => x.RoomNumber, comparer).ThenBy(x => x.Name, comparer);
        }

        /// <summary>
        /// The child receives this presenter as an argument and is attached as the presenter of the
        /// view's chart view.
        /// </summary>
        private AtgChartPresenter CreateAtgChartPresenter(AtgDisplaySettings atgDisplaySettings)
        {
            AtgChartPresenter atgChartPresenter =
                CreateChild<AtgChartPresenter>(View.AtgChartView, _dataFacade, _moduleInfoContainer, _licenseProvider, atgDisplaySettings, _variant, this);

            View.AtgChartView.Presenter = atgChartPresenter;

            return atgChartPresenter;
        }

        /// <summary>
        /// Order matters: the table exists before the view binds it, and the controls and settings
        /// are filled before any handler is attached, so changes raised while filling are not
        /// handled here. EndInitView runs before the first data load.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            SetExportAllowance();
            CreateTemperatureClassTable();

            InitViewControls();
            InitDisplayControlSettings();

            SubscribeToExternalEvents();

            View.EndInitView();

            bool success;
            (DetailedRoomResults, DetailedCentralSystemResults) data;
            // success records whether basic-variant results were available; without them the table
            // stays empty, but the view appearance is still set.
            if (success = _atgChartPresenter.TryGetBasicVariantResults(out data))
            {
                UpdateData(data.Item1, data.Item2);
            }

            View.SetViewAppearance(success);
            _isViewInitialized = true;
        }

        /// <summary>
        /// Refreshes the room choices; called at initialisation and again after a variant change.
        /// </summary>
        private void InitViewControls()
        {
            View.RoomList = GetRooms().ToList();
        }

        /// <summary>
        /// Copies the chart presenter's settings into the view; a null class type shows as the
        /// enum's default value.
        /// </summary>
        private void InitDisplayControlSettings()
        {
            View.Room = _atgChartPresenter.Room;
            View.PeriodType = _atgChartPresenter.PeriodType;
            View.TemperatureType = _atgChartPresenter.TemperatureType;
            View.CalculationMethodologyType = _atgChartPresenter.CalculationMethodologyType;
            View.ClassType = _atgChartPresenter.ClassType.GetValueOrDefault();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "SpreadsheetDataTable", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "ChartDataTable", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    SpreadsheetDataTable?.Dispose();

                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #region Event handling

        /// <summary>
        /// Each subscription here has a matching removal in UnsubscribeFromExternalEvents; a new
        /// one needs a removal there as well, or it stays attached after disposal.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
            _licenseProvider.LicensedModulesChanged += LicenseProviderLicensedModulesChanged;
            View.RoomChanged += ViewRoomChanged;
            View.PeriodTypeChanged += ViewPeriodTypeChanged;
            View.TemperatureTypeChanged += ViewTemperatureTypeChanged;
            View.CalculationMethodologyTypeChanged += ViewCalculationMethodologyTypeChanged;
            View.ClassTypeChanged += ViewClassTypeChanged;
            View.ComparisonVariantChanged += ViewComparisonVariantChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            _licenseProvider.LicensedModulesChanged -= LicenseProviderLicensedModulesChanged;
            View.RoomChanged -= ViewRoomChanged;
            View.PeriodTypeChanged -= ViewPeriodTypeChanged;
            View.TemperatureTypeChanged -= ViewTemperatureTypeChanged;
            View.CalculationMethodologyTypeChanged -= ViewCalculationMethodologyTypeChanged;
            View.ClassTypeChanged -= ViewClassTypeChanged;
            View.ComparisonVariantChanged -= ViewComparisonVariantChanged;
        }

        private void LicenseProviderLicensedModulesChanged(object sender, EventArgs e)
        {
            SetExportAllowance();
        }

        /// <summary>
        /// These view handlers only copy the new selection into the chart presenter; none of them
        /// refills the table directly.
        /// </summary>
        private void ViewRoomChanged(object sender, EventArgs e)
        {
            _atgChartPresenter.Room = View.Room;
        }

        private void ViewPeriodTypeChanged(object sender, EventArgs e)
        {
            _atgChartPresenter.PeriodType = View.PeriodType;
        }

        private void ViewTemperatureTypeChanged(object sender, EventArgs e)
        {
            _atgChartPresenter.TemperatureType = View.TemperatureType;
        }

        private void ViewCalculationMethodologyTypeChanged(object sender, EventArgs e)
        {
            _atgChartPresenter.CalculationMethodologyType = View.CalculationMethodologyType;
        }

        private void ViewClassTypeChanged(object sender, EventArgs e)
        {
            _atgChartPresenter.ClassType = View.ClassType;
        }

        private void ViewComparisonVariantChanged(object sender, EventArgs e)
        {
            _atgChartPresenter.ChangeComparisonVariantGraphData(View.ComparisonVariant);
        }

        /// <summary>
        /// Switches to the new variant, checks the chart presenter's room against the new room set
        /// and refreshes the room list. It then asks the chart presenter to load the new variant's
        /// data; the returned flag sets the view appearance.
        /// </summary>
        private void CurrentVariantChangedEventHandler(VariantChange variantChange)
        {
            _variant = variantChange.NewVariant;

            CompleteSettings(_atgChartPresenter.DisplaySettings);
            InitViewControls();

            bool success = _atgChartPresenter.ChangeBasicVariantGraphData(_variant);
            View.SetViewAppearance(success);
        }

        #endregion

        /// <summary>
        /// The chart and table save options share one license check for the detailed thermal room
        /// climate module; this runs again whenever the licensed modules change.
        /// </summary>
        private void SetExportAllowance()
        {
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.DetailedThermalRoomClimate, out Guid requiredModuleId);
            bool isAllowed = _licenseProvider.CheckExportAllowance(requiredModuleId);

            View.SaveChartIsAllowed = isAllowed;
            View.SaveTableIsAllowed = isAllowed;
        }

        #region LabelResults

        /// <summary>
        /// Builds the five fixed columns; ColumnCheckTemperatureClassTable adds the
        /// methodology-specific satisfy column later.
        /// </summary>
        private void CreateTemperatureClassTable()
        {
            SpreadsheetDataTable = new DataTable();

            SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.Description, typeof(string)));
            SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.TooLow, typeof(int)));
            SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.TooHigh, typeof(int)));
            SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.Total, typeof(int)));
            SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.PercentOfHours, typeof(string)));

            View.SpreadsheetTemperatureClassesData = SpreadsheetDataTable;
        }

        /// <summary>
        /// Fits the optional column to the view's methodology: Isso74 gets SatisfyAtg, FreshSchools
        /// and FreshSchools2015 get Satisfy, and NenEn15251 gets neither. Removals run before
        /// additions, so switching from Isso74 to FreshSchools first drops SatisfyAtg and then adds
        /// Satisfy.
        /// </summary>
        private void ColumnCheckTemperatureClassTable()
        {
            AtgCalculationMethodologyType atgCalculationMethodologyType = View.CalculationMethodologyType;

            bool isssoVisible = atgCalculationMethodologyType == AtgCalculationMethodologyType.Isso74;
            bool smartEnergyVisible = atgCalculationMethodologyType == AtgCalculationMethodologyType.FreshSchools || atgCalculationMethodologyType == AtgCalculationMethodologyType.FreshSchools2015;

            // Isso-Methode
            if (SpreadsheetDataTable.Columns.Contains(ResultsAtgPresenterResources.SatisfyAtg) && !isssoVisible)
            {
                SpreadsheetDataTable.Columns.Remove(ResultsAtgPresenterResources.SatisfyAtg);
            }
            // SmartEnergy-Methode
            if (SpreadsheetDataTable.Columns.Contains(ResultsAtgPresenterResources.Satisfy) && !smartEnergyVisible)
            {
                SpreadsheetDataTable.Columns.Remove(ResultsAtgPresenterResources.Satisfy);
            }

            // Isso-Methode
            if (isssoVisible && !SpreadsheetDataTable.Columns.Contains(ResultsAtgPresenterResources.SatisfyAtg))
            {
                SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.SatisfyAtg, typeof(string)));
            }
            // SmartEnergy-Methode
            if (smartEnergyVisible && !SpreadsheetDataTable.Columns.Contains(ResultsAtgPresenterResources.Satisfy))
            {
                SpreadsheetDataTable.Columns.Add(new DataColumn(ResultsAtgPresenterResources.Satisfy, typeof(string)));
            }
        }

        /// <summary>
        /// Rebuilds every row from scratch, and expects the columns to already match the
        /// methodology.
        /// </summary>
        private void FillTemperatureClassTable(DetailedRoomResults detailedRoomResults,
                                               DetailedCentralSystemResults detailedCentralSystemResults)
        {
            SpreadsheetDataTable.Rows.Clear();

            if (View.CalculationMethodologyType == AtgCalculationMethodologyType.Isso74)
            {
                // Isso-Methode
                DataRow classBRow = FillRowTemperatureClassTable(SpreadsheetDataTable, ResultsAtgPresenterResources.ClassB, 0, detailedRoomResults, detailedCentralSystemResults);
                // Class A repeats the class B figures (pair index 0) under its own label, so
                // Isso74 gives four rows from calculations at pair indices 0, 0, 1 and 2.
                DataRow classARow = CloneIsso74Row(SpreadsheetDataTable, classBRow);
                classARow[ResultsAtgPresenterResources.Description] = ResultsAtgPresenterResources.ClassA;

                // This variant comes from the project manager's current project version rather
                // than from _variant.
                Variant variant = Elements.Common.ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>().CurrentProjectVersion.CurrentVariant;

                // With no selected room, or when the room's emission in that variant has no local
                // control, class A is marked as not satisfied whatever the calculation returned.
                if (View.Room == null || !View.Room.GetActualEmission(variant).HasLocalControl)
                {
                    if (classARow[ResultsAtgPresenterResources.SatisfyAtg] != null)
                    {
                        classARow[ResultsAtgPresenterResources.SatisfyAtg] = ResultsAtgPresenterResources.No;
                    }
                }

                // Rows go in display order A, B, C, D; class A is added first although it was
                // built from class B.
                SpreadsheetDataTable.Rows.Add(classARow);
                SpreadsheetDataTable.Rows.Add(classBRow);

                DataRow classCRow = FillRowTemperatureClassTable(SpreadsheetDataTable, ResultsAtgPresenterResources.ClassC, 1, detailedRoomResults, detailedCentralSystemResults);
                SpreadsheetDataTable.Rows.Add(classCRow);

                DataRow classDRow = FillRowTemperatureClassTable(SpreadsheetDataTable, ResultsAtgPresenterResources.ClassD, 2, detailedRoomResults, detailedCentralSystemResults);
                SpreadsheetDataTable.Rows.Add(classDRow);
            }
            else
            {
                // Smart Energy methode
                DataRow classARow = FillRowTemperatureClassTable(SpreadsheetDataTable, ResultsAtgPresenterResources.ClassA, 0, detailedRoomResults, detailedCentralSystemResults);
                SpreadsheetDataTable.Rows.Add(classARow);

                DataRow classBRow = FillRowTemperatureClassTable(SpreadsheetDataTable, ResultsAtgPresenterResources.ClassB, 1, detailedRoomResults, detailedCentralSystemResults);
                SpreadsheetDataTable.Rows.Add(classBRow);

                DataRow classCRow = FillRowTemperatureClassTable(SpreadsheetDataTable, ResultsAtgPresenterResources.ClassC, 2, detailedRoomResults, detailedCentralSystemResults);
                SpreadsheetDataTable.Rows.Add(classCRow);
            }
        }

        /// <summary>
        /// Asks the view methodology's calculator for hours too cold, hours too hot, total hours,
        /// percent outside the class and a satisfy flag. It passes the class, whether the whole
        /// calculated period is used, whether comfort temperature is used, and which temperature
        /// class pair to evaluate.
        /// </summary>
        private DataRow FillRowTemperatureClassTable(DataTable dataTable, string description, int temperatureClassTypePairIndex, DetailedRoomResults detailedRoomResults, DetailedCentralSystemResults detailedCentralSystemResults)
        {
            AtgCalculationMethodologyType atgCalculationMethodologyType = View.CalculationMethodologyType;
            (int? numberOfHoursTooCold, int? numberOfHoursTooHot, int? totalNumberOfHours, double? percentageOfHoursOutsideClass, bool? satisfyAtg)
                = _atgCalculationMethodologies[atgCalculationMethodologyType]
                    .CalculateNumberOfHoursOutsideClass(detailedRoomResults,
                                                        detailedCentralSystemResults,
                                                        View.ClassType,
                                                        View.PeriodType == AtgPeriodType.TotalCalculatedPeriod,
                                                        View.TemperatureType == AtgTemperatureType.ComfortTemperature,
                                                        temperatureClassTypePairIndex);

            DataRow dataRow = dataTable.NewRow();
            dataRow[ResultsAtgPresenterResources.Description] = description;
            // Missing counts are stored as DBNull so that the integer columns accept them.
            dataRow[ResultsAtgPresenterResources.TooLow] = numberOfHoursTooCold ?? (object)DBNull.Value;
            dataRow[ResultsAtgPresenterResources.TooHigh] = numberOfHoursTooHot ?? (object)DBNull.Value;
            dataRow[ResultsAtgPresenterResources.Total] = totalNumberOfHours ?? (object)DBNull.Value;
            // The percentage is stored as text with two decimals, for example 7.456 becomes "7.46"
            // with current-culture separators; null stays null.
            dataRow[ResultsAtgPresenterResources.PercentOfHours] = percentageOfHoursOutsideClass?.ToString("N2");
            // NenEn15251 has no satisfy column, so nothing is written. Isso74 writes SatisfyAtg
            // and the FreshSchools types write Satisfy, as Yes, No or null.
            if (atgCalculationMethodologyType != AtgCalculationMethodologyType.NenEn15251)
            {
                dataRow[atgCalculationMethodologyType == AtgCalculationMethodologyType.Isso74 ? ResultsAtgPresenterResources.SatisfyAtg : ResultsAtgPresenterResources.Satisfy]
                    = satisfyAtg == null ? null : (satisfyAtg == true ? ResultsAtgPresenterResources.Yes : ResultsAtgPresenterResources.No);
            }

            return dataRow;
        }

        /// <summary>
        /// Copies the six Isso74 columns by name into a new row that is not yet attached; it throws
        /// if the SatisfyAtg column is absent, so it relies on the Isso74 column check having run.
        /// </summary>
        private static DataRow CloneIsso74Row(DataTable dataTable, DataRow row)
        {
            DataRow cloneIsso74Row = dataTable.NewRow();
            cloneIsso74Row[ResultsAtgPresenterResources.Description] = row[ResultsAtgPresenterResources.Description];
            cloneIsso74Row[ResultsAtgPresenterResources.TooLow] = row[ResultsAtgPresenterResources.TooLow];
            cloneIsso74Row[ResultsAtgPresenterResources.TooHigh] = row[ResultsAtgPresenterResources.TooHigh];
            cloneIsso74Row[ResultsAtgPresenterResources.Total] = row[ResultsAtgPresenterResources.Total];
            cloneIsso74Row[ResultsAtgPresenterResources.PercentOfHours] = row[ResultsAtgPresenterResources.PercentOfHours];
            cloneIsso74Row[ResultsAtgPresenterResources.SatisfyAtg] = row[ResultsAtgPresenterResources.SatisfyAtg];

            return cloneIsso74Row;
        }

        #endregion

        /// <summary>
        /// The column check must come before filling, because rows write into methodology-specific
        /// columns. The method is virtual, so a derived class can replace it.
        /// </summary>
        internal virtual void UpdateData(DetailedRoomResults detailedRoomResults, DetailedCentralSystemResults detailedCentralSystemResults)
        {
            ColumnCheckTemperatureClassTable();
            FillTemperatureClassTable(detailedRoomResults, detailedCentralSystemResults);
        }
    }
}
