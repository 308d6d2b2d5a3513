/*
 * Shows the KPI results of a root result in a table view and re-raises the view's KPI selection as
 * its own event. The constructor subscribes to collection changes of each theme's KPI list and to
 * the view's selection. Any such collection change, or a property change on a listed KPI, rebuilds
 * the whole table through SetView. SetView also moves the per-KPI property subscriptions onto the
 * freshly collected list. Rows are made only for KPIs whose definition is declared by a licensed,
 * active module, and Dispose removes all subscriptions once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Presenter for KPI table
    /// </summary>
    /// <seealso cref="Gardavik.Elements.Presenters.Presenter{IKpiTableView}" />
    public class KpiTablePresenter : Presenter<IKpiTableView>
    {
        /// <summary>
        /// Source of the theme results; its theme KPI lists are watched from construction until
        /// dispose.
        /// </summary>
        private readonly KpiRootResult _kpiRootResult;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        /// <summary>
        /// KPIs currently subscribed for property changes; replaced on every SetView and set to
        /// null once unsubscribed.
        /// </summary>
        private List<KpiResult> _kpiResults;

        /// <summary>
        /// Guards Dispose so the unsubscribing runs only once even if Dispose is called repeatedly.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Occurs when [KPI result was selected].
        /// </summary>
        public event EventHandler<KpiResultEventArgs> KpiResultSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiTablePresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="moduleInfoContainer">The module information container.</param>
        /// <param name="kpiRootResult">The KPI root result.</param>
        public KpiTablePresenter(IKpiTableView view, PluginModuleInfoContainer moduleInfoContainer, KpiRootResult kpiRootResult)
            : base(view)
        {
            _moduleInfoContainer = moduleInfoContainer;
            _kpiRootResult = kpiRootResult;
            // Both fields are assigned first because subscribing reads
            // _kpiRootResult.ThemeResults.
            SubscribeToEventsOfExternalObjects();
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        public override void InitView()
        {
            SetView();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Don't forget to unsubscribe to events when this object is going to Dispose,
            // otherwise it will never be garbage collected!!!!!
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromEventsOfExternalObjects();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            // This presenter does not watch ThemeResults itself, so only the theme lists present
            // at construction raise rebuilds.
            foreach (var results in _kpiRootResult.ThemeResults.Select(x => x.KpiResults))
            {
                SubscribeOnKpiResultsEvents(results);
            }

            View.KpiSelected += ViewKpiSelected;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            // The null checks let Dispose finish even when the root result, its themes or the view
            // is missing.
            if (_kpiRootResult?.ThemeResults != null)
            {
                foreach (var results in _kpiRootResult.ThemeResults.Select(x => x.KpiResults))
                {
                    UnsubscribeFromKpiResultsEvents(results);
                }
            }

            if (View != null)
            {
                View.KpiSelected -= ViewKpiSelected;
            }

            // Also drops the per-KPI property handlers added by SetView, which the loop above does
            // not cover.
            UnsubscribeFromKpiResultEvents();
        }

        private void UnsubscribeFromKpiResultEvents()
        {
            if (_kpiResults != null)
            {
                foreach (var kpiResult in _kpiResults)
                {
                    UnsubscribeFromKpiResultEvent(kpiResult);
                }

                // Null marks that no per-KPI handlers remain, so a second call does nothing.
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

        private void SubscribeOnKpiResultEvent(KpiResult kpiResult)
        {
            kpiResult.PropertyChanged += KpiResultOnPropertyChanged;
        }

        private void UnsubscribeFromKpiResultEvent(KpiResult kpiResult)
        {
            kpiResult.PropertyChanged -= KpiResultOnPropertyChanged;
        }

        private void KpiResultOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A change to any property of any listed KPI rebuilds every row, not only the changed
            // one.
            SetView();
        }

        private void KpiResultsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SetView();
        }

        private void ViewKpiSelected(object sender, KpiResultEventArgs e)
        {
            KpiResultSelected?.Invoke(this, e);
        }

        private void SetKpiResults(List<KpiResult> kpiResults)
        {
            // Old handlers are removed before new ones are added, so a KPI present in both lists
            // keeps exactly one handler instead of two.
            UnsubscribeFromKpiResultEvents();

            _kpiResults = kpiResults;

            foreach (var kpiResult in _kpiResults)
            {
                SubscribeOnKpiResultEvent(kpiResult);
            }
        }

        private void SetView()
        {
            var kpiResults = GetKpiResults();
            SetKpiResults(kpiResults);
            
            // With no KPIs the view is not called, so it keeps whatever it showed before.
            if (kpiResults != null && kpiResults.Count > 0)
            {
                var data = CreateKpiAggregatedResultData(kpiResults);
                View.SetKpiResults(data);
            }
        }

        /// <summary>
        /// KPIs whose definition no licensed active module declares are dropped, so the result can
        /// be shorter than the input.
        /// </summary>
        internal virtual List<KpiAggregatedResultData> CreateKpiAggregatedResultData(List<KpiResult> kpiResults)
        {
            return kpiResults
                .Select(kpiResult => new { KpiResult = kpiResult, Module = GetModule(kpiResult) })
                .Where(x => x.Module != null)
                .Select(x => CreateKpiAggregatedResultData(x.Module, x.KpiResult))
                .ToList();
        }

        private ModuleBase GetModule(KpiResult kpiResult)
        {
            // Returns null when no module declares the definition, which the caller filters out;
            // two modules declaring it make SingleOrDefault throw.
            return _moduleInfoContainer.LicensedAndActiveModules.SingleOrDefault(x => x.ResultDefinitions.OfType<IKpiDefinition>().Contains(kpiResult.Definition));
        }

        private static KpiAggregatedResultData CreateKpiAggregatedResultData(ModuleBase module, KpiResult kpiResult)
        {
            var moduleName = module.TypeName;
            var couplingLevel = ResourceEnumConverter.ConvertToString(kpiResult.Definition.CouplingSpecification.CouplingLevel.ToContainerLevel());
            var valueAggregated = kpiResult.GetAggregatedValue();
            // Builds a composite format from the definition, e.g. FormatString "0.00" gives
            // "{0:0.00}", so 3.14159 prints as "3.14" in invariant culture.
            var valueFormatString = "{0:" + kpiResult.Definition.FormatString + "}";
            var value = valueAggregated.HasValue ? string.Format(CultureInfo.InvariantCulture, valueFormatString, valueAggregated.Value) : null;
            // A missing mark becomes 0 for the numeric column while its text stays null; a mark of
            // 3.46 gives MarkValue 3.46 and text "3.5".
            var markValue = (float)(kpiResult.Mark ?? 0);
            var mark = kpiResult.Mark.HasValue ? string.Format(CultureInfo.InvariantCulture, "{0:0.0}", kpiResult.Mark.Value) : null;
            
            return new KpiAggregatedResultData
            {
                Theme = kpiResult.Definition.Theme,
                Kpi = kpiResult.Caption,
                Weight = kpiResult.Weight,
                Mark = mark,
                MarkValue = markValue,
                Value = value,
                ValueForKpiMarkAcceptable = kpiResult.ValueForKpiMarkAcceptable,
                ValueForKpiMarkExcellent = kpiResult.ValueForKpiMarkExcellent,
                ValueUnit = kpiResult.Definition.ValueUnit,
                CouplingLevel = couplingLevel,
                ModuleName = moduleName,
                KpiResult = kpiResult,
            };
        }

        private List<KpiResult> GetKpiResults()
        {
            if (_kpiRootResult?.ThemeResults == null)
            {
                return null;
            }

            var kpiResults = new List<KpiResult>();
            foreach (var result in _kpiRootResult.ThemeResults)
            {
                // Themes whose KPI list is null are skipped; the rest are concatenated in theme
                // order.
                if (result.KpiResults != null)
                {
                    kpiResults.AddRange(result.KpiResults);
                }
            }

            return kpiResults;
        }
    }
}
