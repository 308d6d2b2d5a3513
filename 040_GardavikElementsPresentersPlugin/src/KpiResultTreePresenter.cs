namespace Gardavik.Elements.Presenters.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Linq;

    using Gardavik.Elements.PluginHost;

    /// <summary>
    /// Defines a presenter (in sense of MVP) for display and interaction with a kpi result tree.
    /// </summary>
    public class KpiResultTreePresenter : Presenter<IKpiResultTreeView>
    {
        #region Fields

        /// <summary>
        /// The root kpi result.
        /// </summary>
        private readonly KpiRootResult _kpiRootResult;

        /// <summary>
        /// The kpi root presenter.
        /// </summary>
        private KpiRootResultPresenter _kpiRootPresenter;

        /// <summary>
        /// Determines if the dispose method was called.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The presenters of all currently displayed kpi theme results.
        /// </summary>
        private readonly List<KpiThemeResultPresenter> _kpiThemeResultPresenters = new List<KpiThemeResultPresenter>();

        /// <summary>
        /// The presenters of all currently displayed kpi results.
        /// </summary>
        private readonly List<KpiResultPresenter> _kpiResultPresenters = new List<KpiResultPresenter>();

        #endregion Fields

        #region Events-KpiThemeResultSelected

        /// <summary>The event KpiThemeResultSelected.</summary>
        public event EventHandler<KpiThemeResultEventArgs> KpiThemeResultSelected;
        #endregion Events-KpiThemeResultSelected

        #region Events-KpiResultSelected

        /// <summary>The event KpiResultSelected.</summary>
        public event EventHandler<KpiResultEventArgs> KpiResultSelected;
        #endregion Events-KpiResultSelected

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiResultTreePresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="kpiRootResult">The root kpi result.</param>
        public KpiResultTreePresenter(IKpiResultTreeView view, KpiRootResult kpiRootResult)
            : base(view)
        {
            _kpiRootResult = kpiRootResult;
        }

        #endregion Constructor

        #region Presenter

        /// <summary>
        /// Performs initialization on the view.
        /// </summary>
        public override void InitView()
        {
            // The root presenter is created here rather than in the constructor, so it exists only
            // once the view is initialised; Dispose checks it for null because InitView may never
            // have run.
            _kpiRootPresenter = new KpiRootResultPresenter(View.KpiRootView, _kpiRootResult);
            _kpiRootPresenter.InitView();
            // Theme results must be added before the collection is subscribed to, so a change
            // raised while this loop runs is not handled twice.
            AddAllThemeResults();

            // Subscribing to the view's selection events last means that no selection can be
            // looked up before the presenter lists are filled.
            SubscribeOnExternalEvents();
        }

        #endregion Presenter

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Kpi result presenters are disposed before their theme presenters, the
                    // reverse of the order in which they were created.
                    _kpiResultPresenters.ForEach(x => x.Dispose());
                    _kpiThemeResultPresenters.ForEach(x => x.Dispose());

                    if (_kpiRootPresenter != null)
                    {
                        _kpiRootPresenter.Dispose();
                    }

                    // Unsubscribing reads the current ThemeResults collection rather than the
                    // presenter list, so a theme result added without a matching presenter would
                    // be unsubscribed from nonetheless, which is harmless for a handler that was
                    // never attached.
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Determines that the kpi root result will be displayed as page header.
        /// </summary>
        public void SetKpiRootResultAsCentralKpi()
        {
            View.SetKpiRootResultAsCentralKpi();
        }

        /// <summary>
        /// Determines that the kpi theme result will be displayed as page header.
        /// </summary>
        public void SetKpiThemeResultAsCentralKpi(KpiThemeResult kpiThemeResult)
        {
            // Single throws when the theme result has no presenter, so it must be one that is
            // currently shown in the tree.
            IKpiThemeResultView themeResultView =
                _kpiThemeResultPresenters.Single(x => x.Item == kpiThemeResult).View;

            View.SetKpiThemeResultAsCentralKpi(themeResultView);
        }

        #region Event Invocation

        /// <summary>
        /// Raises the <see cref="KpiThemeResultSelected"/> event.
        /// </summary>
        /// <param name="kpiThemeResult">The selected kpi theme result.</param>
        /// <param name="isCentralKpiControl">
        /// Determines, if the selected <paramref name="kpiThemeResult"/> was the central kpi control.
        /// </param>
        protected virtual void OnKpiThemeResultSelected(KpiThemeResult kpiThemeResult, bool isCentralKpiControl)
        {
            var handler = KpiThemeResultSelected;
            if (handler != null)
            {
                handler(
                this,
                new KpiThemeResultEventArgs(kpiThemeResult, isCentralKpiControl));
            }
        }

        /// <summary>
        /// Raises the <see cref="KpiResultSelected"/> event.
        /// </summary>
        /// <param name="kpiResult">The selected kpi result.</param>
        protected virtual void OnKpiResultSelected(KpiResult kpiResult)
        {
            var handler = KpiResultSelected;
            if (handler != null)
            {
                handler(
                    this,
                    new KpiResultEventArgs(kpiResult));
            }
        }

        #endregion Event Invocation

        #region Event Subscription

        /// <summary>
        /// Subscribes to all events of external object used in the control.
        /// </summary>
        private void SubscribeOnExternalEvents()
        {
            // Only the root collection is subscribed to here; each KpiResults collection is
            // subscribed to in AddThemeResult, one collection per theme.
            ((INotifyCollectionChanged)_kpiRootResult.ThemeResults).CollectionChanged += RootThemeResultsOnCollectionChanged;

            View.KpiThemeResultViewSelected += ViewOnKpiThemeResultViewSelected;
            View.KpiResultViewSelected += ViewOnKpiResultViewSelected;
        }

        /// <summary>
        /// Unsubscribes from all events of external object uses by the control.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            if (_kpiRootResult != null && _kpiRootResult.ThemeResults != null)
            {
                ((INotifyCollectionChanged)_kpiRootResult.ThemeResults).CollectionChanged -= RootThemeResultsOnCollectionChanged;

                // Every theme's KpiResults collection gets unsubscribed, matching the per-theme
                // subscription made in AddThemeResult.
                var kpiResultLists = _kpiRootResult.ThemeResults.Select(x => x.KpiResults);
                foreach (var kpiResultList in kpiResultLists)
                {
                    UnsubscribeFromKpiResultsEvents(kpiResultList);
                }
            }

            if (View != null)
            {
                View.KpiThemeResultViewSelected -= ViewOnKpiThemeResultViewSelected;
                View.KpiResultViewSelected -= ViewOnKpiResultViewSelected;
            }
        }

        /// <summary>
        /// Subscribes to events of <paramref name="kpiResults"/>.
        /// </summary>
        /// <param name="kpiResults">The kpi results to subscribe to events from.</param>
        private void SubscribeOnKpiResultsEvents(ReadOnlyObservableCollection<KpiResult> kpiResults)
        {
            ((INotifyCollectionChanged)kpiResults).CollectionChanged += KpiResultsOnCollectionChanged;
        }

        /// <summary>
        /// Unsubscribes from events of <paramref name="kpiResults"/>.
        /// </summary>
        /// <param name="kpiResults">The kpi results to unsubscribe to events from.</param>
        private void UnsubscribeFromKpiResultsEvents(ReadOnlyObservableCollection<KpiResult> kpiResults)
        {
            ((INotifyCollectionChanged)kpiResults).CollectionChanged -= KpiResultsOnCollectionChanged;
        }

        #endregion Event Subscription

        #region External Event Handlers

        /// <summary>
        /// Called when the on collection changes in <see cref="KpiRootResult.ThemeResults"/>.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Information about the changed collection.</param>
        private void RootThemeResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Only the first new item is handled, so a batched Add that carries several
                    // items shows just the first one.
                    AddThemeResult((KpiThemeResult)e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveThemeResult((KpiThemeResult)e.OldItems[0]);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // On Reset the old items are no longer in the collection, so every existing
                    // presenter is dropped and the tree is rebuilt from the current contents.
                    RemoveAllThemeResults();
                    AddAllThemeResults();
                    break;
                // Replace and Move are not handled and throw.
                default:
                    string errorMessage = string.Format(
                        CultureInfo.InvariantCulture, "The action {0} is not handled", e.Action);
                    throw new InvalidOperationException(errorMessage);
            }
        }

        /// <summary>
        /// Called when the on collection changes in one of the <see cref="KpiThemeResult.KpiResults"/> contents.
        /// </summary>
        /// <param name="sender">The sender. Will be the instance of changed <see cref="KpiThemeResult.KpiResults"/>.</param>
        /// <param name="e">Information about the changed collection.</param>
        private void KpiResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The sender is the KpiResults collection of one theme, which is what the Reset branch
            // rebuilds from.
            var kpiResults = (IEnumerable<KpiResult>)sender;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddKpiResult((KpiResult)e.NewItems[0]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveKpiResult((KpiResult)e.OldItems[0]);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // After a Reset the collection already holds its new contents, so every
                    // presenter whose item is not held by another theme is removed before rebuilding.
                    RemoveKpiResults(
                        _kpiResultPresenters
                            .Select(x => x.Item)
                            .Where(item => !_kpiRootResult.ThemeResults.Any(
                                t => !ReferenceEquals(t.KpiResults, sender) && t.KpiResults.Contains(item)))
                            .ToList());
                    AddKpiResults(kpiResults);
                    break;
                default:
                    string errorMessage = string.Format(
                        CultureInfo.CurrentCulture, "The action {0} is not handled", e.Action);
                    throw new InvalidOperationException(errorMessage);
            }
        }

        #region API Event Handlers

        /// <summary>
        /// Called when the <see cref="IKpiResultTreeView.KpiThemeResultViewSelected"/> event was raised.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Information about the selected <see cref="IKpiThemeResultView"/>.</param>
        private void ViewOnKpiThemeResultViewSelected(object sender, KpiThemeResultViewEventArgs e)
        {
            // First throws if the selected view does not belong to any presenter this class
            // tracks.
            KpiThemeResultPresenter selectedPresenter = _kpiThemeResultPresenters.First(x => x.View == e.View);
            OnKpiThemeResultSelected(selectedPresenter.Item, e.IsCentralKpiControl);
        }

        /// <summary>
        /// Called when the <see cref="IKpiResultTreeView.KpiResultViewSelected"/> event was raised.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Information about the selected <see cref="IKpiResultView"/>.</param>
        private void ViewOnKpiResultViewSelected(object sender, KpiResultViewEventArgs e)
        {
            KpiResultPresenter selctedPresenter = _kpiResultPresenters.First(x => x.View == e.View);
            OnKpiResultSelected(selctedPresenter.Item);
        }

        #endregion API Event Handlers

        #endregion External Event Handlers

        #region Internal Implementation

        /// <summary>
        /// Adds the current <see cref="KpiRootResult.ThemeResults"/>.
        /// </summary>
        private void AddAllThemeResults()
        {
            foreach (KpiThemeResult kpiThemeResult in _kpiRootResult.ThemeResults)
            {
                AddThemeResult(kpiThemeResult);
            }
        }

        /// <summary>
        /// Adds the passed <paramref name="kpiThemeResult"/>.
        /// </summary>
        /// <param name="kpiThemeResult">The kpi theme result.</param>
        private void AddThemeResult(KpiThemeResult kpiThemeResult)
        {
            IKpiThemeResultView childView = View.GetNewThemeResultView();
            var themeResultPresenter = new KpiThemeResultPresenter(childView, kpiThemeResult);
            // The presenter is added to the list before the kpi results are added, because
            // FindParentPresenter looks it up in that list.
            _kpiThemeResultPresenters.Add(themeResultPresenter);
            themeResultPresenter.InitView();

            AddKpiResults(kpiThemeResult.KpiResults);

            // The subscription follows the initial add, so results that already exist are never
            // added twice.
            SubscribeOnKpiResultsEvents(kpiThemeResult.KpiResults);
        }

        /// <summary>
        /// Adds the passed <paramref name="kpiResults"/>.
        /// </summary>
        /// <param name="kpiResults">The kpi results.</param>
        private void AddKpiResults(IEnumerable<KpiResult> kpiResults)
        {
            foreach (KpiResult kpiResult in kpiResults)
            {
                AddKpiResult(kpiResult);
            }
        }

        /// <summary>
        /// Adds a view for the passed <paramref name="kpiResult"/>.
        /// </summary>
        /// <param name="kpiResult">The kpi result.</param>
        private void AddKpiResult(KpiResult kpiResult)
        {
            // The parent is found by searching every theme for this result; Single throws when the
            // result belongs to no theme or to several.
            KpiThemeResultPresenter parenThemeeResultPresenter = FindParentPresenter(kpiResult);
            IKpiResultView childView = View.GetNewKpiResultView(parenThemeeResultPresenter.View);
            var kpiResultPresenter = new KpiResultPresenter(childView, kpiResult);
            _kpiResultPresenters.Add(kpiResultPresenter);

            kpiResultPresenter.InitView();
        }

        /// <summary>
        /// Finds the presenter of kpi theme result for the passed <paramref name="kpiResult"/>.
        /// </summary>
        /// <param name="kpiResult">The kpi result to find the parent kpi theme result presenter for.</param>
        /// <returns>The found parent presenter.</returns>
        private KpiThemeResultPresenter FindParentPresenter(KpiResult kpiResult)
        {
            KpiThemeResult parentThemeResult =
                _kpiRootResult.ThemeResults.Single(x => x.KpiResults.Contains(kpiResult));

            return _kpiThemeResultPresenters.Single(x => x.Item == parentThemeResult);
        }

        /// <summary>
        /// Removes all views.
        /// </summary>
        private void RemoveAllThemeResults()
        {
            // The items are copied to a list first because RemoveThemeResult removes entries from
            // the list being enumerated.
            foreach (KpiThemeResult kpiThemeResult in _kpiThemeResultPresenters.Select(x => x.Item).ToList())
            {
                RemoveThemeResult(kpiThemeResult);
            }
        }

        /// <summary>
        /// Remvoes the presenter and view associated with the passed <paramref name="kpiThemeResult"/>.
        /// </summary>
        /// <param name="kpiThemeResult">The kpi result to remove the assoicated view for.</param>
        private void RemoveThemeResult(KpiThemeResult kpiThemeResult)
        {
            KpiThemeResultPresenter themeResultPresenter =
                _kpiThemeResultPresenters.Single(x => x.Item == kpiThemeResult);

            // The handler is detached before the children are removed, so no change raised during
            // removal reaches a theme that is half torn down.
            UnsubscribeFromKpiResultsEvents(themeResultPresenter.Item.KpiResults);
            RemoveKpiResults(themeResultPresenter.Item.KpiResults);

            // The view is removed before the presenter is disposed, while the presenter still
            // holds its view.
            View.Remove(themeResultPresenter.View);

            _kpiThemeResultPresenters.Remove(themeResultPresenter);
            themeResultPresenter.Dispose();
        }

        /// <summary>
        /// Removes the presenters and views associated with the passed <paramref name="kpiResults"/>.
        /// </summary>
        /// <param name="kpiResults">The kpi resuts to remove the assoicated view for.</param>
        private void RemoveKpiResults(IEnumerable<KpiResult> kpiResults)
        {
            foreach (KpiResult kpiResult in kpiResults)
            {
                RemoveKpiResult(kpiResult);
            }
        }

        /// <summary>
        /// Removes the presenter and view associated with the passed <paramref name="kpiResult"/>.
        /// </summary>
        /// <param name="kpiResult">The kpi result to remove the associated view for.</param>
        private void RemoveKpiResult(KpiResult kpiResult)
        {
            KpiResultPresenter kpiResultPresenter = _kpiResultPresenters.Single(x => x.Item == kpiResult);
            View.Remove(kpiResultPresenter.View);
            _kpiResultPresenters.Remove(kpiResultPresenter);
            kpiResultPresenter.Dispose();
        }

        #endregion Internal Implementation
    }
}
