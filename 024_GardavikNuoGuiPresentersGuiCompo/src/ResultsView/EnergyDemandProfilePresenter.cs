/*
 * Builds the energy demand profile chart for one variant. On initialization and on each variant
 * change, it loads that variant's detailed central system results from the project data facade,
 * turns their hourly supply into a three-column DataTable and hands it to the view. Which hours go
 * into the table depends on the shared display settings' period type, so changing PeriodType
 * rebuilds the table. Once the view is initialized, every rebuild also forwards the same results
 * to the sibling results presenter. The presenter owns the last table it built and disposes it
 * when that table is replaced or when the presenter is disposed.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.NuoGui.Views.Library.Results;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    /// <summary>
    /// The presenter for displaying the energy profile chart.
    /// </summary>
    public class EnergyDemandProfilePresenter : Presenter<IEnergyDemandProfileView>
    {
        private readonly ProjectVersionDataFacade _projectVersionDataFacade;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly LicenseProvider _licenseProvider;
        /// <summary>
        /// Shared settings object; PeriodType reads and writes through it, so any other holder of
        /// the same instance sees the change.
        /// </summary>
        private readonly EnergyDemandDisplaySettings _energyDemandDisplaySettings;

        private Variant _variant;
        private readonly ResultsEnergyDemandProfilePresenter _resultsEnergyDemandProfilePresenter;
        private const string ColumnNameDescription = "Description";
        private const string ColumnNameOutsideTemperature = "OutsideTemperature";
        private const string ColumnNameEnergy = "Energy";
        private const string DescriptionHeating = "Heating";
        private const string DescriptionCooling = "Cooling";
        private const string DescriptionWaste = "Waste";

        /// <summary>
        /// Results for _variant, reloaded by InitGraphData; null, or results without hourly
        /// entries, means the chart gets no rows.
        /// </summary>
        private DetailedCentralSystemResults _centralSystemResults;
        private bool _isViewInitialized;
        private bool _disposed;

        /// <summary>
        /// The table the view currently shows, kept so it can be disposed when UpdateData replaces
        /// it or when the presenter is disposed.
        /// </summary>
        internal DataTable ChartDataTable;

        ///  <summary>
        /// Initializes a new instance of the <see cref="EnergyDemandProfilePresenter"/> class.
        ///  </summary>
        ///  <param name="view">The view for the profile.</param>
        /// <param name="projectVersionDataFacade">The facade for accessing simulation run results</param>
        ///  <param name="moduleInfoContainer">The module info container to get the module ids from.</param>
        /// <param name="licenseProvider">The license provider.</param>
        ///  <param name="energyDemandDisplaySettings">The energy demand display settings.</param>
        /// <param name="variant">The currently selected variant.</param>
        /// <param name="resultsEnergyDemandProfilePresenter">The results energy demand profile presenter.</param>
        public EnergyDemandProfilePresenter(IEnergyDemandProfileView view,
            ProjectVersionDataFacade projectVersionDataFacade,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            EnergyDemandDisplaySettings energyDemandDisplaySettings,
            Variant variant,
            ResultsEnergyDemandProfilePresenter resultsEnergyDemandProfilePresenter)
            : base(view)
        {
            _projectVersionDataFacade = projectVersionDataFacade;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;
            _energyDemandDisplaySettings = energyDemandDisplaySettings;
            _variant = variant;
            _resultsEnergyDemandProfilePresenter = resultsEnergyDemandProfilePresenter;
        }

        /// <inheritdoc />
        public override void InitView()
        {
            ValidateNonDisposedState();
            // InitView may run only once per instance; a second call throws.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Export flags are set before any data is loaded, so they apply whether or not results
            // exist.
            SetExportAllowance();
            InitGraphData();

            DetailedCentralSystemResults dummy;
            // Without hourly results no table is built or pushed at all, so the view keeps
            // whatever chart data it already had.
            if (TryGetResults(out dummy))
            {
                UpdateData();
            }

            // Set only after the first UpdateData, so that initial call does not notify the
            // sibling results presenter.
            _isViewInitialized = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "ChartDataTable",
            Justification = "The object is disposed, but code analysis doesn't recognize the Elvis operator.")]
        protected override void Dispose(bool disposing)
        {
            // Guards against disposing twice; the table is released only on the managed path.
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

        private void InitGraphData()
        {
            _centralSystemResults = _projectVersionDataFacade.GetPluginProjectData<DetailedCentralSystemResults>(_variant);
        }

        private void SetExportAllowance()
        {
            Guid detailedCalculationsModuleId;
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.BuildingSimulation, out detailedCalculationsModuleId);

            // Saving both the chart and the table follows one license check for the building
            // simulation module.
            var isAllowed = _licenseProvider.CheckExportAllowance(detailedCalculationsModuleId);
            View.SaveChartIsAllowed = isAllowed;
            View.SaveTableIsAllowed = isAllowed;
        }

        internal virtual bool ChangeGraphData(Variant variant)
        {
            // Reference comparison: with the same variant nothing is reloaded and the method only
            // reports whether results are present.
            if (_variant != variant)
            {
                _variant = variant;
                InitGraphData();

                // When the new variant has no hourly results, the previous table stays in the view
                // while the method returns false.
                var hasResults = TryGetResults(out var _);
                if (hasResults)
                {
                    UpdateData();
                }

                return hasResults;

            }

            return TryGetResults(out var __);
        }

        internal virtual void UpdateData()
        {
            var chartDataTable = CreateChartDataTable();
            // The new table is handed to the view before the old one is disposed, so the view
            // never holds a disposed table.
            View.ChartData = chartDataTable;
            ChartDataTable?.Dispose();
            ChartDataTable = chartDataTable;

            if (_isViewInitialized)
            {
                _resultsEnergyDemandProfilePresenter?.UpdateData(_centralSystemResults);
            }
        }

        /// <summary>
        /// Only returns true if hourly results are available.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <returns>True if the results are available, otherwise return false.</returns>
        public virtual bool TryGetResults(out DetailedCentralSystemResults results)
        {
            results = _centralSystemResults;
            // Null results, null hourly results and an empty hourly sequence all count as no
            // results.
            return results?.HourlyResults != null && results.HourlyResults.Any();
        }

        private DataTable CreateChartDataTable()
        {
            var graphDataTable = new DataTable();
            graphDataTable.Columns.Add(ColumnNameDescription, typeof(string));
            graphDataTable.Columns.Add(ColumnNameOutsideTemperature, typeof(double));
            graphDataTable.Columns.Add(ColumnNameEnergy, typeof(double));

            // Without results the table still has its three columns, only no rows.
            if (!TryGetResults(out var centralSystemResults))
            {
                return graphDataTable;
            }

            // TotalCalculatedPeriod uses every hour; any other period type uses only the hours
            // during use.
            var supplyResults = PeriodType == EnergyDemandPeriodType.TotalCalculatedPeriod
                    ? _centralSystemResults.GetHourlySupply()
                    : _centralSystemResults.GetHourlySupplyDuringUse();

            // Each hour yields a Heating row and a Cooling row, plus a Waste row when waste is
            // nonzero, all plotted against that hour's outside temperature. For example, outside
            // temperature 5, heat supply 120, cold supply 30 and waste 0 give (Heating, 5, 120)
            // and (Cooling, 5, -30).
            foreach (var x in supplyResults)
            {
                var row = graphDataTable.NewRow();
                row[ColumnNameDescription] = DescriptionHeating;
                row[ColumnNameOutsideTemperature] = (double) x.OutsideAirTemperature;
                row[ColumnNameEnergy] = (double) x.HeatSupply;
                graphDataTable.Rows.Add(row);

                row = graphDataTable.NewRow();
                row[ColumnNameDescription] = DescriptionCooling;
                row[ColumnNameOutsideTemperature] = (double) x.OutsideAirTemperature;
                // Cold supply is negated so cooling plots below zero, opposite to heating.
                row[ColumnNameEnergy] = (double)(-x.ColdSupply);
                graphDataTable.Rows.Add(row);

                // Zero waste adds no row, so hours without waste leave no points at zero.
                if (Math.Abs(x.SignedWaste) > 0)
                {
                    row = graphDataTable.NewRow();
                    row[ColumnNameDescription] = DescriptionWaste;
                    row[ColumnNameOutsideTemperature] = (double) x.OutsideAirTemperature;
                    row[ColumnNameEnergy] = (double) (x.SignedWaste);
                    graphDataTable.Rows.Add(row);
                }
            }

            return graphDataTable;
        }

        internal virtual EnergyDemandPeriodType PeriodType
        {
            get { return _energyDemandDisplaySettings.PeriodType; }
            set
            {
                // Assigning the value it already holds does not rebuild the table.
                if (_energyDemandDisplaySettings.PeriodType != value)
                {
                    _energyDemandDisplaySettings.PeriodType = value;
                    UpdateData();
                }
            }
        }
    }
}
