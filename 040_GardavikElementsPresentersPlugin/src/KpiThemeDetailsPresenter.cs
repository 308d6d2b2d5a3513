/*
 * Builds the dashboard area that holds one KpiThemeDetailPresenter for each theme of the root KPI
 * result, each on a child view created by this view. The variant, compare-to variant and dashboard
 * state go to every child, and the stored variants are also applied to children added later. The
 * root's ThemeResults collection is watched so that children follow additions, removals and
 * resets. After each change, and whenever a theme's Enabled flag changes, the view re-sorts and
 * adds empty detail views. Selections from any depth are re-raised unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiThemeDetailsPresenter : Presenter<IKpiThemeDetailsView>
    {
        private readonly Elements.PluginHost.KpiRootResult _kpiRootResult;
        /// <summary>
        /// Each new child gets this as its starting state; SetKpiDashboardState does not change it.
        /// </summary>
        private readonly KpiDashboardState _defaultKpiDashboardState;
        
        private readonly List<KpiThemeDetailPresenter> _kpiThemeDetailPresenters = new List<KpiThemeDetailPresenter>();
        private Variant _variant;
        private Variant _compareToVariant;
        private bool _disposed;

        public event EventHandler<KpiResultEventArgs> KpiResultSelected;

        public KpiThemeDetailsPresenter(IKpiThemeDetailsView view, Elements.PluginHost.KpiRootResult kpiRootResult, KpiDashboardState defaultKpiDashboardState) : base(view)
        {
            _kpiRootResult = kpiRootResult;
            _defaultKpiDashboardState = defaultKpiDashboardState;
        }

        public override void InitView()
        {
            AddAllThemeResults();
            // The view starts in View mode whatever default state is handed to the children.
            View.SetKpiDashboardState(KpiDashboardState.View);
            SubscribeToEventsOfExternalObjects();
        }

        public void SetVariant(Variant variant)
        {
            _variant = variant;
            _kpiThemeDetailPresenters.ForEach(x => x.SetVariant(variant));
        }

        public void SetCompareToVariant(Variant variant)
        {
            _compareToVariant = variant;
            _kpiThemeDetailPresenters.ForEach(x => x.SetCompareToVariant(variant));
        }

        public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
        {
            View.SetKpiDashboardState(kpiDashboardState);
            _kpiThemeDetailPresenters.ForEach(x => x.SetKpiDashboardState(kpiDashboardState));
        }

        public Image CreateSnapshot()
        {
            return View.CreateSnapshot();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Each child's theme result is detached from this presenter's Enabled handler
                    // before the child is disposed. That subscription lives on the result, not on
                    // the child.
                    _kpiThemeDetailPresenters.ForEach(x =>
                    {
                        x.Item.PropertyChanged -= KpiThemeResultOnPropertyChanged;
                        x.Dispose();
                    });

                    UnsubscribeFromEventsOfExternalObjects();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            ((INotifyCollectionChanged)_kpiRootResult.ThemeResults).CollectionChanged += RootThemeResultsOnCollectionChanged;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            if (_kpiRootResult != null && _kpiRootResult.ThemeResults != null)
            {
                ((INotifyCollectionChanged)_kpiRootResult.ThemeResults).CollectionChanged -= RootThemeResultsOnCollectionChanged;
            }
        }

        private void AddAllThemeResults()
        {
            // Children are created in theme order, and a Reset runs this again after all children
            // are removed.
            foreach (var kpiThemeResult in _kpiRootResult.ThemeResults.OrderBy(x => x.Theme))
            {
                AddThemeResult(kpiThemeResult);
            }
        }

        private void AddThemeResult(Elements.PluginHost.KpiThemeResult kpiThemeResult)
        {
            // The child is listed and initialised before the stored variants are applied, so a
            // theme added later shows the current marks. Its result is also watched here, so an
            // Enabled change re-sorts the view.
            var kpiThemeDetailPresenter = new KpiThemeDetailPresenter(View.CreateNewKpiThemeDetailView(), kpiThemeResult, _defaultKpiDashboardState);
            _kpiThemeDetailPresenters.Add(kpiThemeDetailPresenter);
            kpiThemeDetailPresenter.InitView();
            kpiThemeDetailPresenter.SetVariant(_variant);
            kpiThemeDetailPresenter.SetCompareToVariant(_compareToVariant);
            kpiThemeDetailPresenter.KpiResultSelected += OnKpiResultSelected;
            kpiThemeResult.PropertyChanged += KpiThemeResultOnPropertyChanged;
        }

        private void KpiThemeResultOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Elements.PluginHost.KpiThemeResult.Enabled):
                    View.SortAndAddEmptyKpiThemeDetailViews();
                    break;
            }
        }

        /// <summary>
        /// For Add and Remove, only the first changed item is handled. Any action other than Add,
        /// Remove or Reset throws InvalidOperationException.
        /// </summary>
        private void RootThemeResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddThemeResult((Elements.PluginHost.KpiThemeResult)e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveThemeResult((Elements.PluginHost.KpiThemeResult)e.OldItems[0]);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    RemoveAllThemeDetailPresenters();
                    AddAllThemeResults();
                    break;
                default:
                    throw new InvalidOperationException($"The action {e.Action} is not handled");
            }

            View.SortAndAddEmptyKpiThemeDetailViews();
        }

        private void RemoveAllThemeDetailPresenters()
        {
            // ToList takes a copy because each removal changes the list being enumerated.
            foreach (var kpiThemeDetailPresenter in _kpiThemeDetailPresenters.ToList())
            {
                RemoveThemeDetailPresenter(kpiThemeDetailPresenter);
            }
        }

        private void RemoveThemeResult(Elements.PluginHost.KpiThemeResult kpiThemeResult)
        {
            // Single throws unless exactly one child holds this theme result.
            var kpiThemeDetailPresenter = _kpiThemeDetailPresenters.Single(x => x.Item == kpiThemeResult);
            RemoveThemeDetailPresenter(kpiThemeDetailPresenter);
        }

        /// <summary>
        /// Teardown order: detach the Enabled handler, remove the child view from this view, drop
        /// the presenter from the list, then dispose it, which also disposes its own children.
        /// </summary>
        private void RemoveThemeDetailPresenter(KpiThemeDetailPresenter presenter)
        {
            presenter.Item.PropertyChanged -= KpiThemeResultOnPropertyChanged;
            View.Remove(presenter.View);
            _kpiThemeDetailPresenters.Remove(presenter);
            presenter.Dispose();
        }

        private void OnKpiResultSelected(object sender, KpiResultEventArgs kpiResultEventArgs)
        {
            // The sender stays the KpiPerformancePresenter whose view was clicked, because each
            // level passes it on unchanged.
            KpiResultSelected?.Invoke(sender, kpiResultEventArgs);
        }
    }
}
