/*
 * Builds the detail panel for one KPI theme. The panel holds a theme-level performance presenter
 * plus one KpiPerformancePresenter for each KPI result in the theme, and each is bound to a child
 * view the panel creates. The variant, compare-to variant and dashboard state set here go to every
 * child, and the stored variants are also applied to children added later. The theme's KpiResults
 * collection is watched, so children are added, removed or rebuilt as it changes, and the child
 * views are re-sorted afterwards. Selections in any child are re-raised with the child as sender,
 * and this presenter disposes all its children.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiThemeDetailPresenter : Presenter<IKpiThemeDetailView>
    {
        private readonly Elements.PluginHost.KpiThemeResult _kpiThemeResult;
        private Variant _variant;
        private Variant _compareToVariant;
        private KpiThemePerformancePresenter _kpiThemePerformancePresenter;
        private readonly List<KpiPerformancePresenter> _kpiPerformancePresenters = new List<KpiPerformancePresenter>();
        /// <summary>
        /// Only the constructor sets this, so children created later start in this state rather
        /// than the last one passed to SetKpiDashboardState.
        /// </summary>
        private readonly KpiDashboardState _defaultKpiDashboardState;
        private bool _disposed;

        public event EventHandler<KpiResultEventArgs> KpiResultSelected;

        public KpiThemeDetailPresenter(IKpiThemeDetailView view, Elements.PluginHost.KpiThemeResult kpiThemeResult, KpiDashboardState defaultKpiDashboardState) 
            : base(view)
        {
            _kpiThemeResult = kpiThemeResult;
            _defaultKpiDashboardState = defaultKpiDashboardState;
        }

        public Elements.PluginHost.KpiThemeResult Item => _kpiThemeResult;

        public override void InitView()
        {
            View.SetName(_kpiThemeResult.Theme);
            // The theme performance presenter is created only here, so SetVariant and
            // SetCompareToVariant skip it when they are called before InitView.
            _kpiThemePerformancePresenter = new KpiThemePerformancePresenter(View.KpiThemePerformanceView, _kpiThemeResult);
            _kpiThemePerformancePresenter.InitView();
            AddAllKpiResults();
            SetViewVisibility();
            View.SortKpiPerformanceViews();

            SubscribeToEventsOfExternalObjects();
        }

        public void SetVariant(Variant variant)
        {
            _variant = variant;

            if (_kpiThemePerformancePresenter != null)
            {
                _kpiThemePerformancePresenter.SetMark(variant);
            }

            _kpiPerformancePresenters.ForEach(x => x.SetMark(variant));
        }

        public void SetCompareToVariant(Variant variant)
        {
            _compareToVariant = variant;

            if (_kpiThemePerformancePresenter != null)
            {
                _kpiThemePerformancePresenter.SetCompareToMark(variant);
            }

            _kpiPerformancePresenters.ForEach(x => x.SetCompareToMark(variant));
        }

        public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
        {
            _kpiPerformancePresenters.ForEach(x => x.SetKpiDashboardState(kpiDashboardState));
            View.SetKpiDashboardState(kpiDashboardState);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Children are disposed first, which removes their own subscriptions; then
                    // this presenter's handlers are removed.
                    _kpiPerformancePresenters.ForEach(x => x.Dispose());

                    if (_kpiThemePerformancePresenter != null)
                    {
                        _kpiThemePerformancePresenter.Dispose();
                    }
                    UnsubscribeFromEventsOfExternalObjects();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            // KpiResults is cast to INotifyCollectionChanged, so it must implement that interface
            // or the cast throws InvalidCastException.
            _kpiThemeResult.PropertyChanged += KpiThemeResultOnPropertyChanged;
            ((INotifyCollectionChanged)_kpiThemeResult.KpiResults).CollectionChanged += KpiResultsOnCollectionChanged;
            View.Clicked += ViewOnClicked;
        }

        private void KpiThemeResultOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Only the theme's Enabled change updates visibility; other property changes are
                // ignored.
                case nameof(_kpiThemeResult.Enabled):
                    SetViewVisibility();
                    break;
            }
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            if (_kpiThemeResult != null)
            {
                _kpiThemeResult.PropertyChanged -= KpiThemeResultOnPropertyChanged;

                if (_kpiThemeResult.KpiResults != null)
                {
                    ((INotifyCollectionChanged)_kpiThemeResult.KpiResults).CollectionChanged -= KpiResultsOnCollectionChanged;
                }
            }

            if (View != null)
            {
                View.Clicked -= ViewOnClicked;
            }
        }

        private void AddAllKpiResults()
        {
            // Children are created in caption order, and the view's own sort runs after that.
            foreach (var kpiResult in _kpiThemeResult.KpiResults.OrderBy(x => x.Caption))
            {
                AddKpiResult(kpiResult);
            }
        }

        private void AddKpiResult(Elements.PluginHost.KpiResult kpiResult)
        {
            // The order matters. The child is listed and initialised before the stored variants
            // are applied, so a result added later still shows the current marks.
            var kpiPerformancePresenter = new KpiPerformancePresenter(View.CreateNewKpiPerformanceView(), kpiResult, _defaultKpiDashboardState);
            _kpiPerformancePresenters.Add(kpiPerformancePresenter);
            kpiPerformancePresenter.InitView();
            kpiPerformancePresenter.SetMark(_variant);
            kpiPerformancePresenter.SetCompareToMark(_compareToVariant);
            kpiPerformancePresenter.KpiResultSelected +=
                KpiPerformancePresenterOnKpiResultSelected;
        }

        /// <summary>
        /// For Add and Remove, only the first changed item is handled. Replace and Move throw
        /// InvalidOperationException, and Reset rebuilds every child from the collection.
        /// </summary>
        private void KpiResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddKpiResult((Elements.PluginHost.KpiResult)e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveKpiResult((Elements.PluginHost.KpiResult)e.OldItems[0]);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    RemoveAllKpiResults();
                    AddAllKpiResults();
                    break;
                default:
                    throw new InvalidOperationException($"The action {e.Action} is not handled");
            }

            View.SortKpiPerformanceViews();
        }

        private void RemoveAllKpiResults()
        {
            // The items are copied to a list first because RemoveKpiResult removes from the
            // presenter list being enumerated.
            foreach (var kpiResult in _kpiPerformancePresenters.Select(x => x.Item).ToList())
            {
                RemoveKpiResult(kpiResult);
            }
        }

        private void RemoveKpiResult(Elements.PluginHost.KpiResult kpiResult)
        {
            // Single throws when no child, or more than one child, holds this result.
            var kpiPerformancePresenter = _kpiPerformancePresenters.Single(x => x.Item == kpiResult);
            kpiPerformancePresenter.KpiResultSelected -= KpiPerformancePresenterOnKpiResultSelected;
            View.Remove(kpiPerformancePresenter.View);
            _kpiPerformancePresenters.Remove(kpiPerformancePresenter);
            kpiPerformancePresenter.Dispose();
        }

        private void KpiPerformancePresenterOnKpiResultSelected(object sender, KpiResultEventArgs kpiResultEventArgs)
        {
            // The child presenter, not this one, is passed on as the sender.
            KpiResultSelected?.Invoke(sender, kpiResultEventArgs);
        }

        private void ViewOnClicked(object sender, EventArgs eventArgs)
        {
            // A click toggles the theme: the new value is the inverse of the theme's Enabled flag,
            // and it is applied to every child's Visible and to the view. For example, if the
            // theme is enabled, every KPI's Visible is set to false and the panel is hidden.
            var themeEnabled = !_kpiThemeResult.Enabled;
            _kpiPerformancePresenters.ForEach(x => x.Visible = themeEnabled);
            View.SetVisible(themeEnabled);
        }

        private void SetViewVisibility()
        {
            View.SetVisible(_kpiThemeResult.Enabled);
        }
    }
}
