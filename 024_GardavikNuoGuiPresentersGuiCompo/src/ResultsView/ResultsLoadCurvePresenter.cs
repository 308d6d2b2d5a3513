/*
 * Drives the load curve results page by keeping the page's selector controls in step with a child
 * LoadCurvePresenter, which holds the display settings and the chart. Construction first repairs
 * the stored room and AHU selections so they exist in the current or comparison variant, then
 * creates the child unless one is passed in. InitView fills the selector lists, copies the child's
 * settings into the view and only then subscribes; after that, each control change is written
 * straight to the matching child property. Current variant change events rebuild the lists and the
 * child's data, and Dispose removes every subscription that InitView added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    /// <summary>
    /// The presenter for displaying the load curve result.
    /// </summary>
    public class ResultsLoadCurvePresenter : Presenter<IResultsLoadCurveView>
    {
        private readonly EventAggregator _eventAggregator;
        private readonly LicenseProvider _licenseProvider;
        /// <summary>
        /// Current variant; replaced by variant change events and read by GetRooms and GetAhus.
        /// </summary>
        private Variant _variant;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly ProjectVersionDataFacade _dataFacade;

        private bool _disposed;
        private bool _isViewInitialized;

        /// <summary>
        /// Child that owns the display settings and the chart; the view's controls only mirror its
        /// properties.
        /// </summary>
        private readonly LoadCurvePresenter _loadCurvePresenter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsLoadCurvePresenter"/> class.
        /// </summary>
        /// <param name="view">The results view.</param>
        /// <param name="facade">The data facade.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="moduleInfoContainer">The module info container.</param>
        /// <param name="licenseProvider">The license provider.</param>
        /// <param name="loadCurveDisplaySettings">The load curve display settings.</param>
        /// <param name="variant">The variant.</param>
        public ResultsLoadCurvePresenter(IResultsLoadCurveView view,
            ProjectVersionDataFacade facade,
            EventAggregator eventAggregator,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            LoadCurveDisplaySettings loadCurveDisplaySettings,
            Variant variant)
            : this(view, facade, eventAggregator, moduleInfoContainer, licenseProvider, loadCurveDisplaySettings, variant, null)
        {
        }

        /// <summary>
        /// Accepts an existing LoadCurvePresenter; with null, a new child is created and bound to
        /// the view's load curve view.
        /// </summary>
        internal ResultsLoadCurvePresenter(IResultsLoadCurveView view,
            ProjectVersionDataFacade facade,
            EventAggregator eventAggregator,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            LoadCurveDisplaySettings loadCurveDisplaySettings,
            Variant variant,
            LoadCurvePresenter loadCurvePresenter)
            : base(view)
        {
            _eventAggregator = eventAggregator;
            _moduleInfoContainer = moduleInfoContainer;
            _licenseProvider = licenseProvider;
            _variant = variant;
            _dataFacade = facade;

            // Settings are repaired before the child is created, so the child starts with a room
            // and AHU that exist, or null when none do. View.ComparisonVariant is read here, so
            // the view must already answer it during construction.
            CompleteSettings(loadCurveDisplaySettings);
            _loadCurvePresenter = loadCurvePresenter ?? CreateLoadCurvePresenter(facade, loadCurveDisplaySettings);
        }

        private void CompleteSettings(LoadCurveDisplaySettings loadCurveDisplaySettings)
        {
            var rooms = GetRooms().ToArray();
            // A stored room absent from both variants falls back to the first room in sort order,
            // or to null if there are no rooms.
            if (!rooms.Contains(loadCurveDisplaySettings.Room))
            {
                loadCurveDisplaySettings.Room = rooms.FirstOrDefault();
            }

            var ahus = GetAhus().ToArray();
            if (!ahus.Contains(loadCurveDisplaySettings.Ahu))
            {
                loadCurveDisplaySettings.Ahu = ahus.FirstOrDefault();
            }
        }

        private IEnumerable<Room> GetRooms()
        {
            var comparer = new AlphanumericStringComparer();
            // Rooms from the current and comparison variants are merged without duplicates and
            // sorted by room number, then by name, with the alphanumeric comparer. The sort runs
            // only when the result is enumerated, which is why callers that check membership take
            // an array first.
            var allAvailableRooms = _dataFacade.GetRooms<DetailedRoomResults>(_variant)
                .Union(_dataFacade.GetRooms<DetailedRoomResults>(View.ComparisonVariant))
                .Distinct()
                .OrderBy(x => x.RoomNumber, comparer)
                .ThenBy(x => x.Name, comparer);
            return allAvailableRooms;
        }

        private IEnumerable<Group> GetAhus()
        {
            // AHUs from both variants without duplicates, in the order the union yields them and
            // with no sorting.
            var allAvailableAhus = _dataFacade.GetGroups<DetailedAhuResults>(_variant)
                .Union(_dataFacade.GetGroups<DetailedAhuResults>(View.ComparisonVariant))
                .Distinct();
            return allAvailableAhus;
        }

        private LoadCurvePresenter CreateLoadCurvePresenter(ProjectVersionDataFacade dataFacade, LoadCurveDisplaySettings loadCurveDisplaySettings)
        {
            // Passes this presenter and both variants to the child, then binds the view's load
            // curve view to the new child.
            var loadCurvePresenter = CreateChild<LoadCurvePresenter>(View.LoadCurveView, dataFacade, _moduleInfoContainer,
                _licenseProvider,
                loadCurveDisplaySettings, _variant, View.ComparisonVariant, this);
            View.LoadCurveView.Presenter = loadCurvePresenter;
            return loadCurvePresenter;
        }

        /// <summary>
        /// Initialize and display the view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            SetExportAllowance();
            InitViewControls();
            InitDisplayControlSettings();

            // Control values are pushed into the view before the handlers are attached, so change
            // events raised while populating do not reach the child.
            SubscribeToExternalEvents();
            View.EndInitView();

            // Appearance depends only on whether the current variant has results, not on the
            // comparison variant.
            var hasBasicVariantResults = _loadCurvePresenter.HasBasicVariantResults();
            View.SetViewAppearance(hasBasicVariantResults);

            _isViewInitialized = true;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Also detaches from the shared event aggregator and license provider, whose
                    // subscriptions would otherwise keep this presenter reachable and keep
                    // invoking it after disposal.
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void InitViewControls()
        {
            // Lists are rebuilt from both variants on each call, so they also reflect the current
            // comparison variant.
            View.RoomList = GetRooms();
            View.AhuList = GetAhus();
        }

        private void InitDisplayControlSettings()
        {
            View.Level = _loadCurvePresenter.Level;
            View.SystemType = _loadCurvePresenter.SystemType;
            // An unset installation type is shown as the enum's default value.
            View.InstallationType = _loadCurvePresenter.InstallationType.GetValueOrDefault();
            View.Room = _loadCurvePresenter.Room;
            View.Ahu = _loadCurvePresenter.Ahu;
            View.HasMinimumPowerLimit = _loadCurvePresenter.HasMinimumPowerLimit;
            View.HasMaximumPowerLimit = _loadCurvePresenter.HasMaximumPowerLimit;
            // Unset limits are shown as 1000 in the view, while the child keeps its null until a
            // value change event arrives.
            View.MinimumPowerLimit = _loadCurvePresenter.MinimumPowerLimit ?? 1000;
            View.MaximumPowerLimit = _loadCurvePresenter.MaximumPowerLimit ?? 1000;
        }

        private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e)
        {
            // A change in licensed modules can grant or revoke export, so the flags are
            // recomputed.
            SetExportAllowance();
        }

        /// <summary>
        /// Each view handler copies one control's value into the child, which owns the settings and
        /// reacts to the change.
        /// </summary>
        private void ViewLevelChanged(object sender, EventArgs e)
        {
            _loadCurvePresenter.Level = View.Level;
        }

        private void ViewSystemTypeChanged(object sender, EventArgs e)
        {
            _loadCurvePresenter.SystemType = View.SystemType;
        }

        private void ViewInstallationTypeChanged(object sender, EventArgs eventArgs)
        {
            _loadCurvePresenter.InstallationType = View.InstallationType;
        }

        private void ViewRoomChanged(object sender, EventArgs e)
        {
            _loadCurvePresenter.Room = View.Room;
        }

        private void ViewAhuChanged(object sender, EventArgs e)
        {
            _loadCurvePresenter.Ahu = View.Ahu;
        }

        private void ViewMinimumPowerLimitCheckedChanged(object sender, EventArgs eventArgs)
        {
            _loadCurvePresenter.HasMinimumPowerLimit = View.HasMinimumPowerLimit;
        }

        private void ViewMaximumPowerLimitCheckedChanged(object sender, EventArgs eventArgs)
        {
            _loadCurvePresenter.HasMaximumPowerLimit = View.HasMaximumPowerLimit;
        }

        private void ViewMinimumPowerLimitValueChanged(object sender, EventArgs eventArgs)
        {
            _loadCurvePresenter.MinimumPowerLimit = View.MinimumPowerLimit;
        }

        private void ViewMaximumPowerLimitValueChanged(object sender, EventArgs eventArgs)
        {
            _loadCurvePresenter.MaximumPowerLimit = View.MaximumPowerLimit;
        }

        private void ViewComparisonVariantChanged(object sender, EventArgs e)
        {
            // Only the comparison data is reloaded; the current variant's data stays as it is.
            _loadCurvePresenter.ChangeComparisonVariantGraphData(View.ComparisonVariant);
        }

        private void CurrentVariantChangedEventHandler(VariantChange variantChange)
        {
            // _variant is updated first because CompleteSettings and InitViewControls read it
            // through GetRooms and GetAhus.
            _variant = variantChange.NewVariant;
            // Repairs the child's own settings object, so a selection missing from the new variant
            // falls back to the first entry.
            CompleteSettings(_loadCurvePresenter.DisplaySettings);
            InitViewControls();
            var hasResults = _loadCurvePresenter.ChangeBasicVariantGraphData(_variant);
            // The appearance follows whether the child found results for the new current variant.
            View.SetViewAppearance(hasResults);
        }

        private void SubscribeToExternalEvents()
        {
            // Each subscription here is matched by a removal in UnsubscribeFromExternalEvents; a
            // handler added without its removal stays attached after disposal.
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>()
                .Subscribe(CurrentVariantChangedEventHandler);
            _licenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;
            View.LevelChanged += ViewLevelChanged;
            View.SystemTypeChanged += ViewSystemTypeChanged;
            View.InstallationTypeChanged += ViewInstallationTypeChanged;
            View.RoomChanged += ViewRoomChanged;
            View.AhuChanged += ViewAhuChanged;
            View.MinimumPowerLimitCheckedChanged += ViewMinimumPowerLimitCheckedChanged;
            View.MaximumPowerLimitCheckedChanged += ViewMaximumPowerLimitCheckedChanged;
            View.MinimumPowerLimitValueChanged += ViewMinimumPowerLimitValueChanged;
            View.MaximumPowerLimitValueChanged += ViewMaximumPowerLimitValueChanged;
            View.ComparisonVariantChanged += ViewComparisonVariantChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            _licenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;
            View.LevelChanged -= ViewLevelChanged;
            View.SystemTypeChanged -= ViewSystemTypeChanged;
            View.InstallationTypeChanged -= ViewInstallationTypeChanged;
            View.RoomChanged -= ViewRoomChanged;
            View.AhuChanged -= ViewAhuChanged;
            View.MinimumPowerLimitCheckedChanged -= ViewMinimumPowerLimitCheckedChanged;
            View.MaximumPowerLimitCheckedChanged -= ViewMaximumPowerLimitCheckedChanged;
            View.MinimumPowerLimitValueChanged -= ViewMinimumPowerLimitValueChanged;
            View.MaximumPowerLimitValueChanged -= ViewMaximumPowerLimitValueChanged;
            View.ComparisonVariantChanged -= ViewComparisonVariantChanged;
        }

        private void SetExportAllowance()
        {
            Guid detailedCalculationsModuleId;
            // Same rule as for the energy profile export: chart and table saving both follow the
            // license check for the building simulation module.
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType.BuildingSimulation, out detailedCalculationsModuleId);

            var isAllowed = _licenseProvider.CheckExportAllowance(detailedCalculationsModuleId);
            View.SaveChartIsAllowed = isAllowed;
            View.SaveTableIsAllowed = isAllowed;
        }

        internal virtual void SetPowerLimits(int maximumPowerLimitMinValue, int? maximumPowerLimit,
            int maximumPowerLimitMaxValue, int minimumPowerLimitMinValue, int? minimumPowerLimit,
            int minimumPowerLimitMaxValue)
        {
            // Extremes are set before the values so the values are applied against the new range.
            View.SetPowerLimitsExtremes(maximumPowerLimitMinValue, maximumPowerLimitMaxValue,
                minimumPowerLimitMinValue, minimumPowerLimitMaxValue);
            // A null maximum shows the top of its range and a null minimum the bottom of its
            // range; for example, a null maximum with a range of 100 to 5000 shows 5000.
            View.MaximumPowerLimit = maximumPowerLimit ?? maximumPowerLimitMaxValue;
            View.MinimumPowerLimit = minimumPowerLimit ?? minimumPowerLimitMinValue;
        }

        internal virtual void UpdateAhuData()
        {
            // Materialized once so the list given to the view and the membership test see the same
            // AHUs.
            var ahus = GetAhus().ToArray();
            View.AhuList = ahus;
            // If the selected AHU is gone, the first remaining AHU, or null when none remain,
            // becomes the selection in both the child and the view.
            if (!ahus.Contains(_loadCurvePresenter.Ahu))
            {
                _loadCurvePresenter.Ahu = ahus.FirstOrDefault();
                View.Ahu = _loadCurvePresenter.Ahu;
            }
        }
    }
}
