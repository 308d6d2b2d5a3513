using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Presenter for showing a <see cref="KpiRootResult"/> aggregated per <see cref="KpiThemeResult"/> or <see cref="KpiResult"/>.
    /// </summary>
    public class KpiAggregatedResultPresenter : Presenter<IKpiAggregatedResultView>
    {
        #region private fields

        private readonly KpiRootResult _kpiRootResult;
        private List<KpiThemeResult> _kpiThemeResults;
        private List<KpiResult> _kpiResults;
        private KpiAggregationLevel _currentKpiAggregationLevel;
        private KpiResultBase _currentKpiResultBase;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiAggregatedResultPresenter"/> class.
        /// </summary>
        /// <param name="view">The view for this presenter.</param>
        /// <param name="kpiRootResult">The <see cref="KpiRootResult"/>.</param>
        public KpiAggregatedResultPresenter(IKpiAggregatedResultView view, KpiRootResult kpiRootResult)
          : base(view)
        {
            _kpiRootResult = kpiRootResult;

            // Subscribing in the constructor means events can arrive before InitView. Until a
            // result is set, the current result is null, so those handlers do nothing.
            SubscribeToEventsOfExternalObjects();
        }

        #endregion

        #region InitView

        /// <summary>
        /// Initializes the view of the presenter.
        /// </summary>
        public override void InitView()
        {
            // Starts at root level; SetKpiResult can later switch to a single theme.
            SetKpiResult(_kpiRootResult);
        }

        #endregion

        #region Dispose

        private bool _disposed;

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Guards against releasing the handlers twice when Dispose is called more than once.
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromEventsOfExternalObjects();
                }
                _disposed = true;
            }

            // The base class is always called, even on repeated calls, and handles its own state.
            base.Dispose(disposing);
        }

        #endregion

        #region Subscribe / Unsubscribe

        private void SubscribeToEventsOfExternalObjects()
        {
            ((INotifyCollectionChanged)_kpiRootResult.ThemeResults).CollectionChanged += RootThemeResultsOnCollectionChanged;

            // Every theme's indicator collection is watched, so adding or removing indicators
            // refreshes the view while one theme is shown.
            foreach (var kpiResults in _kpiRootResult.ThemeResults.Select(x => x.KpiResults))
            {
                SubscribeOnKpiResultsEvents(kpiResults);
            }

            // The view's selection is relayed through KpiResultSelected.
            View.KpiSelected += ViewOnKpiDashboardChartAndTableKpiResultSelected;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            // Null checks let Dispose run even if construction did not complete normally.
            if (_kpiRootResult?.ThemeResults != null)
            {
                ((INotifyCollectionChanged)_kpiRootResult.ThemeResults).CollectionChanged -= RootThemeResultsOnCollectionChanged;

                foreach (var kpiResults in _kpiRootResult.ThemeResults.Select(x => x.KpiResults))
                {
                    UnsubscribeFromKpiResultsEvents(kpiResults);
                }
            }

            if (View != null)
            {
                View.KpiSelected -= ViewOnKpiDashboardChartAndTableKpiResultSelected;
            }

            // Also releases the item-level handlers added by the most recent SetView call.
            UnsubscribeOnKpiResultAndKpiThemeResultEvents();
        }

        private void UnsubscribeOnKpiResultAndKpiThemeResultEvents()
        {
            if (_kpiThemeResults != null)
            {
                foreach (var kpiThemeResult in _kpiThemeResults)
                {
                    UnsubscribeOnKpiThemeResultEvent(kpiThemeResult);
                }

                // Reset to null so that a second call does not unsubscribe the same items again.
                _kpiThemeResults = null;
            }

            if (_kpiResults != null)
            {
                foreach (var kpiResult in _kpiResults)
                {
                    UnsubscribeOnKpiResultEvent(kpiResult);
                }

                _kpiResults = null;
            }
        }

        private void SubscribeOnKpiResultsEvents(ReadOnlyObservableCollection<KpiResult> kpiResults)
        {
            ((INotifyCollectionChanged)kpiResults).CollectionChanged += KpiResultsOnCollectionChanged;
        }

        private void UnsubscribeFromKpiResultsEvents(ReadOnlyObservableCollection<KpiResult> kpiResults)
        {
            ((INotifyCollectionChanged)kpiResults).CollectionChanged -= KpiResultsOnCollectionChanged;
        }

        private void SubscribeOnKpiThemeResultEvent(KpiThemeResult kpiThemeResult)
        {
            kpiThemeResult.PropertyChanged += KpiThemeResultOnPropertyChanged;
        }

        private void UnsubscribeOnKpiThemeResultEvent(KpiThemeResult kpiThemeResult)
        {
            kpiThemeResult.PropertyChanged -= KpiThemeResultOnPropertyChanged;
        }

        private void SubscribeOnKpiResultEvent(KpiResult kpiResult)
        {
            kpiResult.PropertyChanged += KpiResultOnPropertyChanged;
        }

        private void UnsubscribeOnKpiResultEvent(KpiResult kpiResult)
        {
            kpiResult.PropertyChanged -= KpiResultOnPropertyChanged;
        }

        #endregion

        #region eventhandlers for subscribed events

        private void KpiThemeResultOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Theme property changes only rebuild the view while the presenter shows the root
            // level. At theme level the rows come from KpiResult items, so a theme change is
            // ignored there.
            if (_currentKpiResultBase is KpiRootResult kpiRootResult)
            {
                SetView(kpiRootResult);
            }
        }

        private void KpiResultOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only rebuilds while a single theme is shown. At root level the rows are themes, so a
            // change to one indicator does not refresh them here.
            if (_currentKpiResultBase is KpiThemeResult kpiThemeResult)
            {
                SetView(kpiThemeResult);
            }
        }

        private void RootThemeResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (KpiThemeResult oldThemeResult in e.OldItems)
                {
                    if (oldThemeResult.KpiResults != null)
                    {
                        UnsubscribeFromKpiResultsEvents(oldThemeResult.KpiResults);
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (KpiThemeResult newThemeResult in e.NewItems)
                {
                    if (newThemeResult.KpiResults != null)
                    {
                        SubscribeOnKpiResultsEvents(newThemeResult.KpiResults);
                    }
                }
            }

            if (_currentKpiResultBase is KpiRootResult kpiRootResult)
            {
                SetView(kpiRootResult);
            }
        }

        private void KpiResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_currentKpiResultBase is KpiThemeResult kpiThemeResult)
            {
                SetView(kpiThemeResult);
            }
        }

        #endregion

        #region SetView

        /// <summary>
        /// Sets the view of the presenter.
        /// </summary>
        /// <param name="kpiResultBase">The <see cref="KpiResultBase"/> for the presenter. Must be <see cref="KpiRootResult"/> or <see cref="KpiThemeResult"/></param>
        public void SetKpiResult(KpiResultBase kpiResultBase)
        {
            // This must be stored before SetView runs, because every event handler reads it to
            // decide which level to rebuild. A type other than root or theme is still stored, but
            // the aggregation level and the view stay unchanged. After that, no handler matches,
            // and later events do nothing.
            _currentKpiResultBase = kpiResultBase;
            if (kpiResultBase is KpiRootResult kpiRootResult)
            {
                // The level is passed to the view with every update, so the view knows whether the
                // rows are themes or indicators.
                _currentKpiAggregationLevel = KpiAggregationLevel.Root;
                SetView(kpiRootResult);
            }
            else if (kpiResultBase is KpiThemeResult kpiThemeResult)
            {
                _currentKpiAggregationLevel = KpiAggregationLevel.Theme;
                SetView(kpiThemeResult);
            }
        }

        #endregion

        #region eventhandlers for view events

        private void ViewOnKpiDashboardChartAndTableKpiResultSelected(object sender, KpiAggregationLevelEventArgs e)
        {
            // The view's event arguments are forwarded unchanged, with this presenter as sender.
            KpiResultSelected?.Invoke(this, e);
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a <see cref="KpiResult"/> or <see cref="KpiThemeResult"/> is selected in the view.
        /// </summary>
        public event EventHandler<KpiAggregationLevelEventArgs> KpiResultSelected;

        #endregion

        #region helper methods

        /// <summary>
        /// Sets the <see cref="KpiThemeResult"/> and subscribes to their events.
        /// </summary>
        /// <param name="kpiThemeResults">The <see cref="KpiThemeResult"/>.</param>
        private void SetKpiThemeResults(List<KpiThemeResult> kpiThemeResults)
        {
            // Both tracked lists are cleared, not just the theme list. Only the items of the level
            // currently shown stay subscribed, so switching from theme to root drops the KpiResult
            // handlers.
            UnsubscribeOnKpiResultAndKpiThemeResultEvents();

            _kpiThemeResults = kpiThemeResults;
            foreach (var kpiThemeResult in _kpiThemeResults)
            {
                SubscribeOnKpiThemeResultEvent(kpiThemeResult);
            }
        }

        /// <summary>
        /// Sets the <see cref="KpiResult"/> and subscribes to their events.
        /// </summary>
        /// <param name="kpiResults">The <see cref="KpiResult"/>.</param>
        private void SetKpiResults(List<KpiResult> kpiResults)
        {
            // Clears the theme subscriptions as well, so that switching to theme level stops
            // root-level rebuilds triggered by theme property changes.
            UnsubscribeOnKpiResultAndKpiThemeResultEvents();

            _kpiResults = kpiResults;
            foreach (var kpiResult in _kpiResults)
            {
                SubscribeOnKpiResultEvent(kpiResult);
            }
        }

        #endregion

        #region SetView

        private void SetView(KpiRootResult kpiRootResult)
        {
            // With no themes nothing is sent to the view and the previous subscriptions stay in
            // place.
            if (kpiRootResult?.ThemeResults != null && kpiRootResult.ThemeResults.Count > 0)
            {
                var kpiThemeResults = GetKpiThemeResults(kpiRootResult);
                SetKpiThemeResults(kpiThemeResults);

                var kpiAggregatedResultDatas = kpiThemeResults.Select(kpiThemeResult =>
                {
                    // A missing mark becomes 0 for charting, while the text stays null so the
                    // table can show it as empty. With a mark present, 7.26 gives "7.3" and 8
                    // gives "8.0". The invariant culture always uses a dot as the decimal
                    // separator.
                    var markValue = kpiThemeResult.Mark.HasValue ? (float)kpiThemeResult.Mark.Value : 0f;
                    var markText = kpiThemeResult.Mark.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:0.0}", kpiThemeResult.Mark.Value) : null;

                    return new KpiAggregatedResultData
                    {
                        Theme = kpiThemeResult.Theme,
                        Weight = kpiThemeResult.Weight,
                        Mark = markText,
                        MarkValue = markValue,
                        KpiThemeResult = kpiThemeResult
                    };
                }).ToList();

                // Rows carry the theme result, so a selection at this level can identify which
                // theme was picked.
                View.SetKpiResults(kpiAggregatedResultDatas, _currentKpiAggregationLevel);
            }
        }

        private void SetView(KpiThemeResult kpiThemeResult)
        {
            // Subscriptions are replaced before the empty check. A theme without indicators still
            // drops the old handlers, but the view is left untouched in that case.
            var kpiResults = GetKpiResults(kpiThemeResult);
            SetKpiResults(kpiResults);

            if (kpiResults != null && kpiResults.Count > 0)
            {
                var kpiAggregatedResultDatas = kpiResults.Select(kpiResult =>
                {
                    var markValue = kpiResult.Mark.HasValue ? (float)kpiResult.Mark.Value : 0f;
                    var markText = kpiResult.Mark.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:0.0}", kpiResult.Mark.Value) : null;

                    return new KpiAggregatedResultData
                    {
                        Theme = kpiResult.Definition.Theme,
                        Kpi = kpiResult.Caption,
                        Weight = kpiResult.Weight,
                        Mark = markText,
                        MarkValue = markValue,
                        KpiThemeResult = kpiThemeResult,
                        KpiResult = kpiResult
                    };
                }).ToList();

                View.SetKpiResults(kpiAggregatedResultDatas, _currentKpiAggregationLevel);
            }
        }

        #endregion

        #region helper methods

        private List<KpiResult> GetKpiResults(KpiThemeResult kpiThemeResultFilter = null)
        {
            // Returns null, not an empty list, when the root has no themes collection. The caller
            // checks for null before building rows.
            if (_kpiRootResult?.ThemeResults == null)
            {
                return null;
            }

            var kpiResults = new List<KpiResult>();

            foreach (var kpiThemeResult in _kpiRootResult.ThemeResults)
            {
                // Themes without an indicator collection are skipped instead of failing.
                if (kpiThemeResult.KpiResults == null)
                {
                    continue;
                }

                //if a kpiThemeResult parameter is provided then we only take the KpiResults of the theme with the same name.
                if (kpiThemeResultFilter != null && kpiThemeResultFilter.Theme != kpiThemeResult.Theme)
                {
                    continue;
                }

                kpiResults.AddRange(kpiThemeResult.KpiResults);
            }

            return kpiResults;
        }

        private static List<KpiThemeResult> GetKpiThemeResults(KpiRootResult kpiRootResult)
        {
            if (kpiRootResult?.ThemeResults == null || kpiRootResult.ThemeResults.Count <= 0)
            {
                return null;
            }

            // Takes a snapshot, so the tracked list is the one later used to unsubscribe, even if
            // the root collection changes in between.
            return kpiRootResult.ThemeResults.ToList();
        }

        #endregion
    }

    /// <summary>
    /// Represents the data for an aggregated kpi result. 
    /// </summary>
    public class KpiAggregatedResultData
    {
        #region const

        /// <summary>
        /// Theme column name.
        /// </summary>
        public const string ThemeColumnName = "Theme";

        /// <summary>
        /// Kpi column name.
        /// </summary>
        public const string KpiColumnName = "Kpi";

        /// <summary>
        /// Weight column name.
        /// </summary>
        public const string WeightColumnName = "Weight";

        /// <summary>
        /// Mark column name.
        /// </summary>
        public const string MarkColumnName = "Mark";

        /// <summary>
        /// Mark-Value column name.
        /// </summary>
        public const string MarkValueColumnName = "MarkValue";

        /// <summary>
        /// Value column name.
        /// </summary>
        public const string ValueColumnName = "Value";

        /// <summary>
        /// Value for kpi-mark acceptable column name.
        /// </summary>
        public const string ValueForKpiMarkAcceptableColumnName = "ValueForKpiMarkAcceptable";

        /// <summary>
        /// Value for kpi-mark excellent column name.
        /// </summary>
        public const string ValueForKpiMarkExcellentColumnName = "ValueForKpiMarkExcellent";

        /// <summary>
        /// Value-Unit column name.
        /// </summary>
        public const string ValueUnitColumnName = "ValueUnit";

        /// <summary>
        /// Coupling level column name.
        /// </summary>
        public const string CouplingLevelColumnName = "CouplingLevel";

        /// <summary>
        /// Module name column name.
        /// </summary>
        public const string ModuleNameColumnName = "ModuleName";

        /// <summary>
        /// <see cref="Elements.PluginHost.KpiThemeResult"/> column name.
        /// </summary>
        public const string KpiThemeResultColumnName = "KpiThemeResult";

        /// <summary>
        /// <see cref="Elements.PluginHost.KpiResult"/> column name.
        /// </summary>
        public const string KpiResultColumnName = "KpiResult";

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the theme.
        /// </summary>
        /// <value>The theme.</value>
        public string Theme { get; set; }

        /// <summary>
        /// Gets or sets the kpi.
        /// </summary>
        /// <value>The kpi.</value>
        public string Kpi { get; set; }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>The weight.</value>
        public double Weight { get; set; }

        /// <summary>
        /// Gets or sets the mark.
        /// </summary>
        /// <value>The mark.</value>
        public string Mark { get; set; }

        /// <summary>
        /// Gets or sets the mark-value.
        /// </summary>
        /// <value>The mark-value.</value>
        public double MarkValue { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }

        /// <summary>
        /// Gets or Sets the value for an acceptable kpi-mark.
        /// </summary>
        public double ValueForKpiMarkAcceptable { get; set; }

        /// <summary>
        /// Gets Sets the value for an excellent kpi-mark.
        /// </summary>
        public double ValueForKpiMarkExcellent { get; set; }

        /// <summary>
        /// Gets or sets the value-unit.
        /// </summary>
        /// <value>The value-unit.</value>
        public string ValueUnit { get; set; }

        /// <summary>
        /// Gets or sets the coupling level.
        /// </summary>
        /// <value>The coupling level.</value>
        public string CouplingLevel { get; set; }

        /// <summary>
        /// Gets or sets the module name.
        /// </summary>
        /// <value>The module name.</value>
        public string ModuleName { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Elements.PluginHost.KpiThemeResult"/>.
        /// </summary>
        /// <value>The <see cref="Elements.PluginHost.KpiThemeResult"/>.</value>
        public KpiThemeResult KpiThemeResult { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Elements.PluginHost.KpiResult"/>.
        /// </summary>
        /// <value>The <see cref="Elements.PluginHost.KpiResult"/>.</value>
        public KpiResult KpiResult { get; set; }

        #endregion
    }
}
