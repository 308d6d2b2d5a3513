/*
 * Builds the KPI dashboard from child presenters, each bound to one sub-view of the dashboard
 * view, and routes their events to each other. InitView calls InitChildPresenters, which creates
 * the children in a fixed order, subscribes this presenter's handlers and then restores the last
 * layout from user settings. A selection in the table, theme details or radar chart ends in
 * SetPresentersAndView or SetPresentersAndViewForKpiPerformanceOrTable, which push one KpiResult
 * into the info, bar, values-grid and geometry presenters and switch the view's layout. Dispose
 * detaches every handler that initialisation attached.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiDashboardPresenter : Presenter<IKpiDashboardView>
    {
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly IProjectManager _projectManager;
        private readonly UserSettings _userSettings;
        private readonly KpiRootResult _kpiRootResult;
        /// <summary>
        /// The child presenter fields are not readonly because they are created in
        /// InitChildPresenters, not the constructor. They stay null until InitView runs, and the
        /// event handlers below assume it has.
        /// </summary>
        private KpiNavigationPathPresenter _kpiNavigationPathPresenter;
        private KpiInfoPresenter _kpiInfoPresenter;
        private KpiBarPresenter _kpiBarPresenter;
        private KpiDashboardLayoutSelectorPresenter _kpiDashboardLayoutSelectorPresenter;
        private KpiTablePresenter _kpiTablePresenter;
        private KpiAggregatedResultPresenter _kpiRadarChartPresenter;
        private KpiValuesGridPresenter _kpiValuesGridPresenter;
        private KpiGeometryPresenter _kpiGeometryPresenter;
        private VariantComparePresenter _variantComparePresenter;
        private KpiThemeDetailsPresenter _kpiThemeDetailsPresenter;
        private KpiDashboardStateSelectorPresenter _kpiDashboardStateSelectorPresenter;
        private KpiDashboardImageExportPresenter _kpiDashboardImageExportPresenter;
        /// <summary>
        /// Starts as Performance. The layout selector event replaces it, and it is persisted to
        /// user settings as an int.
        /// </summary>
        private KpiDashboardLayout _currentKpiDashboardLayout;
        /// <summary>
        /// Passed only to the theme details presenter when it is created.
        /// </summary>
        private readonly KpiDashboardState _defaultKpiDashboardState;
        private bool _disposed;
        /// <summary>
        /// The two variants below are last written by the variant compare events and forwarded to
        /// the theme details presenter.
        /// </summary>
        private Variant _compareVariant;
        private Variant _compareToVariant;

        /// <summary>
        /// Only stores dependencies. No child presenter exists and no sub-view of View is touched
        /// until InitView runs.
        /// </summary>
        public KpiDashboardPresenter(IKpiDashboardView view, KpiRootResult kpiRootResult, PluginModuleInfoContainer moduleInfoContainer, IProjectManager projectManager, UserSettings userSettings, KpiDashboardState defaultKpiDashboardState)
            : base(view)
        {
            _kpiRootResult = kpiRootResult;
            _moduleInfoContainer = moduleInfoContainer;
            _projectManager = projectManager;
            _userSettings = userSettings;
            // This value is handed to the layout selector as its starting state.
            // InitChildPresenters then overrides it with the setting saved in UserSettings.
            _currentKpiDashboardLayout = KpiDashboardLayout.Performance;
            _defaultKpiDashboardState = defaultKpiDashboardState;
        }

        public override void InitView()
        {
            InitChildPresenters();
        }

        /// <summary>
        /// The navigation path raises separate events for a root and a theme selection. Both
        /// handlers show that result in the radar chart.
        /// </summary>
        private void InitNavigationLayoutPresenter()
        {
            _kpiNavigationPathPresenter = new KpiNavigationPathPresenter(View.KpiNavigationPathView, _kpiRootResult);
            _kpiNavigationPathPresenter.InitView();
            _kpiNavigationPathPresenter.KpiRootResultSelected += KpiNavigationPathPresenterOnKpiRootResultSelected;
            _kpiNavigationPathPresenter.KpiThemeResultSelected += KpiNavigationPathPresenterOnKpiThemeResultSelected;
        }

        private void InitTableLayoutPresenter()
        {
            _kpiTablePresenter = new KpiTablePresenter(View.KpiTableView, _moduleInfoContainer, _kpiRootResult);
            _kpiTablePresenter.InitView();
            // The table and the theme details presenter share this handler, so both drive the same
            // single-KPI display.
            _kpiTablePresenter.KpiResultSelected += OnKpiPerformanceOrTableKpiResultSelected;
        }

        private void InitRadarLayoutPresenter()
        {
            _kpiRadarChartPresenter = new KpiAggregatedResultPresenter(View.KpiRadarChartView, _kpiRootResult);
            _kpiRadarChartPresenter.InitView();
            // The radar event carries an aggregation level plus theme and KPI results.
            // SetPresentersAndView decides from these what to show.
            _kpiRadarChartPresenter.KpiResultSelected += OnKpiRadarChartPresenterKpiResultSelected;
        }

        private void InitPerformanceLayoutPresenters()
        {
            // SelectedVariant on this presenter is read each time a KPI is chosen from the table
            // or theme details. It becomes the comparison variant for the detail presenters.
            _variantComparePresenter = new VariantComparePresenter(View.VariantCompareView, _projectManager);
            _variantComparePresenter.InitView();
            _variantComparePresenter.CompareToVariantSelectionChanged += VariantComparePresenterOnCompareToVariantSelectionChanged;
            _variantComparePresenter.CompareVariantSelectionChanged += VariantComparePresenterOnCompareVariantSelectionChanged;
            // The theme details presenter gets the default dashboard state here. Later changes
            // come from the state selector through OnKpiDashboardStateChanged.
            _kpiThemeDetailsPresenter = new KpiThemeDetailsPresenter(View.KpiThemeDetailsView, _kpiRootResult, _defaultKpiDashboardState);
            _kpiThemeDetailsPresenter.InitView();
            _kpiThemeDetailsPresenter.KpiResultSelected += OnKpiPerformanceOrTableKpiResultSelected;
            _kpiDashboardStateSelectorPresenter = new KpiDashboardStateSelectorPresenter(View.KpiDashboardStateSelectorView);
            _kpiDashboardStateSelectorPresenter.InitView();
            _kpiDashboardStateSelectorPresenter.KpiDashboardStateChanged += OnKpiDashboardStateChanged;
            _kpiDashboardImageExportPresenter = new KpiDashboardImageExportPresenter(View.KpiDashboardImageExportView);
            _kpiDashboardImageExportPresenter.InitView();
            _kpiDashboardImageExportPresenter.Click += OnKpiDashboardImageExportClick;
        }

        /// <summary>
        /// Shared by every layout. This runs last, because InitChildPresenters needs the layout
        /// selector created here before it restores the saved layout.
        /// </summary>
        private void InitCommonLayoutPresenters()
        {
            _kpiDashboardLayoutSelectorPresenter = new KpiDashboardLayoutSelectorPresenter(View.KpiDashboardLayoutSelectorView, _currentKpiDashboardLayout);
            _kpiDashboardLayoutSelectorPresenter.InitView();
            _kpiDashboardLayoutSelectorPresenter.KpiDashboardLayoutChanged += KpiDashboardLayoutChanged;
            _kpiInfoPresenter = new KpiInfoPresenter(View.InfoView, _moduleInfoContainer, _projectManager);
            _kpiInfoPresenter.InitView();
            _kpiBarPresenter = new KpiBarPresenter(View.KpiBarView);
            _kpiBarPresenter.InitView();
            _kpiValuesGridPresenter = new KpiValuesGridPresenter(View.ValuesGridView);
            _kpiValuesGridPresenter.InitView();
            // The values grid and the geometry presenter are linked both ways: rooms chosen in the
            // grid are selected in the geometry, and cells chosen in the geometry are selected in
            // the grid.
            _kpiValuesGridPresenter.ValuesSelected += OnKpiValuesSelected;
            // Rooms are read from the current project version once, at creation. If
            // CurrentProjectVersion is null, this member access throws NullReferenceException.
            _kpiGeometryPresenter = new KpiGeometryPresenter(View.GeometryView, _projectManager.CurrentProjectVersion.Rooms);
            _kpiGeometryPresenter.InitView();
            _kpiGeometryPresenter.CellsSelected += OnCellsSelected;
        }

        /// <summary>
        /// Each unsubscribe is null-checked so that Dispose works even if initialisation never ran
        /// or stopped partway. _disposed makes a second call skip the unsubscribing.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiGeometryPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiValuesGridPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiBarPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiDashboardLayoutSelectorPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiNavigationPathPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiTablePresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiRadarChartPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiInfoPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_variantComparePresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiThemeDetailsPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiDashboardStateSelectorPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_kpiDashboardImageExportPresenter", Justification = "The presenter is disposed automatically through PresenterBase.ViewOnDisposed when its associated view is disposed.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Handlers are only detached on an explicit dispose, not on the finaliser path.
                if (disposing)
                {
                    if (_kpiNavigationPathPresenter != null)
                    {
                        _kpiNavigationPathPresenter.KpiRootResultSelected -= KpiNavigationPathPresenterOnKpiRootResultSelected;
                        _kpiNavigationPathPresenter.KpiThemeResultSelected -= KpiNavigationPathPresenterOnKpiThemeResultSelected;
                    }

                    if (_kpiTablePresenter != null)
                    {
                        _kpiTablePresenter.KpiResultSelected -= OnKpiPerformanceOrTableKpiResultSelected;
                    }

                    if (_kpiRadarChartPresenter != null)
                    {
                        _kpiRadarChartPresenter.KpiResultSelected -= OnKpiRadarChartPresenterKpiResultSelected;
                    }

                    if (_variantComparePresenter != null)
                    {
                        _variantComparePresenter.CompareToVariantSelectionChanged -= VariantComparePresenterOnCompareToVariantSelectionChanged;
                        _variantComparePresenter.CompareVariantSelectionChanged -= VariantComparePresenterOnCompareVariantSelectionChanged;
                    }

                    if (_kpiThemeDetailsPresenter != null)
                    {
                        _kpiThemeDetailsPresenter.KpiResultSelected -= OnKpiPerformanceOrTableKpiResultSelected;
                    }

                    if (_kpiDashboardStateSelectorPresenter != null)
                    {
                        _kpiDashboardStateSelectorPresenter.KpiDashboardStateChanged -= OnKpiDashboardStateChanged;
                    }

                    if (_kpiDashboardImageExportPresenter != null)
                    {
                        _kpiDashboardImageExportPresenter.Click -= OnKpiDashboardImageExportClick;
                    }

                    if (_kpiDashboardLayoutSelectorPresenter != null)
                    {
                        _kpiDashboardLayoutSelectorPresenter.KpiDashboardLayoutChanged -= KpiDashboardLayoutChanged;
                    }

                    if (_kpiValuesGridPresenter != null)
                    {
                        _kpiValuesGridPresenter.ValuesSelected -= OnKpiValuesSelected;
                    }

                    if (_kpiGeometryPresenter != null)
                    {
                        _kpiGeometryPresenter.CellsSelected -= OnCellsSelected;
                    }
                }

                // Set on either path, so a later explicit dispose will not revisit the children.
                _disposed = true;
            }

            // Called on every Dispose, outside the _disposed guard.
            base.Dispose(disposing);
        }

        private void KpiNavigationPathPresenterOnKpiRootResultSelected(object sender, KpiRootResultEventArgs kpiRootResultEventArgs)
        {
            _kpiRadarChartPresenter.SetKpiResult(kpiRootResultEventArgs.Value);
            // Passes the current layout as both arguments, unlike the None used when a single KPI
            // is shown, so choosing a path element leaves the KPI detail display.
            View.SetKpiDashboardLayout(_currentKpiDashboardLayout, _currentKpiDashboardLayout);
        }

        private void KpiNavigationPathPresenterOnKpiThemeResultSelected(object sender, KpiThemeResultEventArgs kpiThemeResultEventArgs)
        {
            _kpiRadarChartPresenter.SetKpiResult(kpiThemeResultEventArgs.Value);
            View.SetKpiDashboardLayout(_currentKpiDashboardLayout, _currentKpiDashboardLayout);
        }

        /// <summary>
        /// Both the table and the theme details presenter route here.
        /// </summary>
        private void OnKpiPerformanceOrTableKpiResultSelected(object sender, KpiResultEventArgs kpiResultEventArgs)
        {
            SetPresentersAndViewForKpiPerformanceOrTable(kpiResultEventArgs.Value);
        }

        private void OnKpiRadarChartPresenterKpiResultSelected(object sender, KpiAggregationLevelEventArgs e)
        {
            SetPresentersAndView(e.KpiAggregationLevel, e.KpiThemeResult, e.KpiResult);
        }

        /// <summary>
        /// The enum is stored as its int value; InitChildPresenters casts it back on the next
        /// start.
        /// </summary>
        private void KpiDashboardLayoutChanged(object sender, KpiDashboardLayoutEventArgs e)
        {
            _currentKpiDashboardLayout = e.Value;
            _userSettings.LastSelectedKpiDashboardLayout = (int)_currentKpiDashboardLayout;
            // Both arguments are the new layout, matching what the navigation handlers pass.
            View.SetKpiDashboardLayout(e.Value, e.Value);
        }

        /// <summary>
        /// Only the compare variant refreshes the table and radar, through ChangeCompareVariant.
        /// The compare-to variant reaches only the theme details.
        /// </summary>
        private void VariantComparePresenterOnCompareVariantSelectionChanged(object sender, VariantEventArgs variantEventArgs)
        {
            _compareVariant = variantEventArgs.Value;
            ChangeCompareVariant();
        }

        private void VariantComparePresenterOnCompareToVariantSelectionChanged(object sender, VariantEventArgs variantEventArgs)
        {
            _compareToVariant = variantEventArgs.Value;
            ChangeCompareToVariant();
        }

        /// <summary>
        /// Drills through the radar chart. At Root level the clicked theme becomes the navigation
        /// target, without the flag, and the radar shows that theme. At Theme level with no KPI,
        /// navigation is set with the flag true and the radar returns to the root result. At Theme
        /// level with a KPI, the detail presenters show it. Any other combination does nothing. For
        /// example, clicking a theme on the root radar arrives as level Root and the radar now
        /// plots that theme's KPIs.
        /// </summary>
        private void SetPresentersAndView(KpiAggregationLevel level, KpiThemeResult kpiThemeResult, KpiResult kpiResult)
        {
            if (KpiAggregationLevel.Root == level)
            {
                _kpiNavigationPathPresenter.SetKpiThemeResult(kpiThemeResult, false);
                _kpiRadarChartPresenter.SetKpiResult(kpiThemeResult);
            }
            else if (KpiAggregationLevel.Theme == level && kpiResult == null)
            {
                _kpiNavigationPathPresenter.SetKpiThemeResult(kpiThemeResult, true);
                _kpiRadarChartPresenter.SetKpiResult(_kpiRootResult);
            }
            else if (KpiAggregationLevel.Theme == level && kpiResult != null)
            {
                _kpiNavigationPathPresenter.SetKpiResult(kpiResult);
                // The comparison variant is null throughout this branch. Unlike the table path, a
                // KPI reached from the radar is shown without a variant comparison.
                _kpiInfoPresenter.SetKpiResult(kpiResult, null);
                _kpiBarPresenter.SetKpiResult(kpiResult, null);
                _kpiValuesGridPresenter.SetKpiResult(kpiResult, null);
                _kpiGeometryPresenter.SetKpiResult(kpiResult, null);
                // None as the first argument switches the view to the single-KPI display. The
                // current layout travels along as the second argument.
                View.SetKpiDashboardLayout(KpiDashboardLayout.None, _currentKpiDashboardLayout);
            }
        }

        private void SetPresentersAndViewForKpiPerformanceOrTable(KpiResult kpiResult)
        {
            // A null result is ignored; the presenters and the view keep their previous state.
            if (kpiResult != null)
            {
                // Read at selection time only. Changing the compare variant afterwards does not
                // update the info, bar, grid or geometry presenters until another KPI is selected.
                var selectedVariantForComparison = _variantComparePresenter.SelectedVariant;
                _kpiInfoPresenter.SetKpiResult(kpiResult, selectedVariantForComparison);
                _kpiBarPresenter.SetKpiResult(kpiResult, selectedVariantForComparison);
                _kpiValuesGridPresenter.SetKpiResult(kpiResult, selectedVariantForComparison);
                _kpiGeometryPresenter.SetKpiResult(kpiResult, selectedVariantForComparison);
                View.SetKpiDashboardLayout(KpiDashboardLayout.None, _currentKpiDashboardLayout);
            }
        }

        /// <summary>
        /// Mirrors a room selection from the values grid into the geometry view.
        /// </summary>
        private void OnKpiValuesSelected(object sender, RoomListEventArgs e)
        {
            _kpiGeometryPresenter.SetSelectedRooms(e.Rooms);
        }

        /// <summary>
        /// Mirrors a cell selection from the geometry view into the values grid.
        /// </summary>
        private void OnCellsSelected(object sender, CellListEventArgs e)
        {
            _kpiValuesGridPresenter.SelectValues(e.Cells);
        }

        /// <summary>
        /// The state selector only affects the theme details presenter.
        /// </summary>
        private void OnKpiDashboardStateChanged(object sender, KpiDashboardStateEventArgs kpiDashboardStateEventArgs)
        {
            _kpiThemeDetailsPresenter.SetKpiDashboardState(kpiDashboardStateEventArgs.Value);
        }

        private void OnKpiDashboardImageExportClick(object sender, EventArgs e)
        {
           // The snapshot comes from the theme details presenter alone, and the view is
           // responsible for saving it.
           View.SaveSnapshotImage(_kpiThemeDetailsPresenter.CreateSnapshot());
        }

        /// <summary>
        /// The order matters. The layout selector is created in InitCommonLayoutPresenters, so the
        /// restore below must run after it. Every presenter the handlers use exists only once all
        /// five steps finish.
        /// </summary>
        internal void InitChildPresenters()
        {
            InitNavigationLayoutPresenter();
            InitTableLayoutPresenter();
            InitRadarLayoutPresenter();
            InitPerformanceLayoutPresenters();
            InitCommonLayoutPresenters();
            // The int from the settings is cast without validation. C# accepts any int here, even
            // one that is not a defined layout.
            var selectedKpiDashboardLayout = (KpiDashboardLayout)_userSettings.LastSelectedKpiDashboardLayout;
            _kpiDashboardLayoutSelectorPresenter.SetSelectedState(selectedKpiDashboardLayout);
        }

        /// <summary>
        /// The theme details presenter gets the new variant. The table and radar presenters have
        /// InitView called again, which is the only refresh they get on a variant change.
        /// </summary>
        private void ChangeCompareVariant()
        {
            _kpiThemeDetailsPresenter.SetVariant(_compareVariant);
            _kpiTablePresenter.InitView();
            _kpiRadarChartPresenter.InitView();
        }

        /// <summary>
        /// Only the theme details presenter reacts to the compare-to variant.
        /// </summary>
        private void ChangeCompareToVariant()
        {
            _kpiThemeDetailsPresenter.SetCompareToVariant(_compareToVariant);
        }
    }
}
