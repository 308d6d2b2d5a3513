/*
 * Presents the application's error log by turning appender events into log items, merging repeated
 * ones, and keeping the view's list and its error, warning and info counters in step. Every
 * accepted item is kept in an unfiltered list, and the view is bound to a second list that holds
 * only the items passing the view's problem-level toggles and the attention-level rules. A filter
 * change rebuilds the shown list from the unfiltered one. Counts are always taken over the
 * unfiltered list, so hiding a level never changes its counter. InitView must run before events
 * are handled, because it binds the list and subscribes to the appender and view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library.Properties;

namespace Gardavik.NuoGui.Presenters.Library
{
    /// <summary>
    ///     Aggregates all application wide generated error log.
    /// </summary>
    /// <example>
    ///     var presenter = new ErrorsLogPresenter(view, testUserLoggingAppender);
    ///     presenter.InitView();
    /// </example>
    public class ErrorsLogPresenter : Presenter<IErrorsLogView>
    {
        /// <summary>
        /// Areas treated as project-related by RemoveItemsByProjectAreas.
        /// </summary>
        private static readonly FacilityArea[] ProjectAreas = {
            FacilityArea.Project, FacilityArea.GeometryGui
        };

        /// <summary>
        /// List bound to the view by InitView; it is cleared and refilled in place rather than
        /// replaced, so the binding stays valid.
        /// </summary>
        private readonly BindingList<ErrorLogItemBase> _filteredViewItems = new BindingList<ErrorLogItemBase>();
        private readonly UserLoggingAppender _appender;
        internal BindingList<ErrorLogItemBase> FilteredViewItems
        {
            get { return _filteredViewItems; }
        }

        internal List<ErrorLogItemBase> UnfilteredViewItems
        {
            get { return _unfilteredViewItems; }
        }

        /// <summary>
        /// Every accepted item, including hidden ones, in insertion order; this list drives
        /// counting and filter rebuilding.
        /// </summary>
        private readonly List<ErrorLogItemBase> _unfilteredViewItems;
        private bool _disposed;
        /// <summary>
        /// Nullable so the first assignment always reaches the view, even when the count is zero.
        /// </summary>
        private int? _errorCount;
        private int? _infoCount;
        private int? _warningCount;

        public event EventHandler<ErrorLogEventArgs> ErrorLogAdded;

        public ErrorsLogPresenter(IErrorsLogView view, UserLoggingAppender userLoggingAppender) : base(view)
        {
            _appender = userLoggingAppender;
            _unfilteredViewItems = new List<ErrorLogItemBase>();
        }

        internal ErrorsLogPresenter(IErrorsLogView view, UserLoggingAppender userLoggingAppender,
            IEnumerable<ErrorLogItemBase> unfilteredViewItems) : this(view, userLoggingAppender)
        {
            // The chained constructor has already set an empty list, which is replaced here by a
            // copy of the given items.
            _unfilteredViewItems = new List<ErrorLogItemBase>(unfilteredViewItems);
        }

        internal int ErrorCount
        {
            get { return _errorCount.GetValueOrDefault(); }
            private set
            {
                // Unchanged values are not pushed to the view, so recounting after every event
                // only updates counters that moved.
                if (_errorCount == value)
                {
                    return;
                }

                _errorCount = value;
                View.SetErrorCount(_errorCount.Value);
            }
        }

        internal int WarningCount
        {
            get { return _warningCount.GetValueOrDefault(); }
            private set
            {
                if (_warningCount == value)
                {
                    return;
                }

                _warningCount = value;
                View.SetWarningCount(_warningCount.Value);
            }
        }

        internal int InfoCount
        {
            get { return _infoCount.GetValueOrDefault(); }
            private set
            {
                if (_infoCount == value)
                {
                    return;
                }

                _infoCount = value;
                View.SetInfoCount(_infoCount.Value);
            }
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            // All three toggles are turned on before filtering, because TryShowItemInView reads
            // them from the view.
            View.ShowErrors = true;
            View.ShowWarnings = true;
            View.ShowMessages = true;
            _unfilteredViewItems.ForEach(TryShowItemInView);
            View.SetItems(_filteredViewItems);
            CountUnfilteredItemsByLevel();

            // Subscribing happens last, so no appender event can arrive before the initial list is
            // bound and counted.
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Event handlers are detached only on explicit disposal; _disposed makes a
                    // repeated call a no-op here.
                    UnsubscribeToExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        public void RemoveItemsByFacilityArea(FacilityArea area)
        {
            // Items whose FacilityArea is 0 are removed together with the requested area.
            var obsoleteItems = _unfilteredViewItems.Where(x => area == x.FacilityArea || x.FacilityArea == 0);
            RemoveItemRange(obsoleteItems);
        }

        public void RemoveItemsByProjectAreas()
        {
            var obsoleteItems = _unfilteredViewItems.Where(x => ProjectAreas.Contains(x.FacilityArea) || x.FacilityArea == 0);
            RemoveItemRange(obsoleteItems);
        }

        private void RemoveItemRange(IEnumerable<ErrorLogItemBase> obsoleteItems)
        {
            // The lazy query over _unfilteredViewItems is materialized first, since removing from
            // that list while the query enumerates it would throw.
            obsoleteItems = obsoleteItems.ToArray();
            foreach (var item in obsoleteItems)
            {
                _unfilteredViewItems.Remove(item);
                _filteredViewItems.Remove(item);
            }

            // Counters are recomputed only when something was actually removed.
            if (obsoleteItems.Any())
            {
                CountUnfilteredItemsByLevel();
            }
        }

        private void SubscribeToExternalEvents()
        {
            _appender.UserLoggingAppended += AppenderOnUserLoggingAppended;
            _appender.SimpleLoggingAppended += AppenderOnSimpleLoggingAppended;
            _appender.ModuleLoggingAppended += AppenderOnModuleLoggingAppended;
            View.RequestClearAll += ViewOnRequestRemoveAll;
            View.FilterChanged += ViewOnFilterChanged;
        }

        private void UnsubscribeToExternalEvents()
        {
            if (_appender != null)
            {
                _appender.UserLoggingAppended -= AppenderOnUserLoggingAppended;
                _appender.SimpleLoggingAppended -= AppenderOnSimpleLoggingAppended;
                _appender.ModuleLoggingAppended -= AppenderOnModuleLoggingAppended;
            }

            if (View != null)
            {
                View.RequestClearAll -= ViewOnRequestRemoveAll;
                View.FilterChanged -= ViewOnFilterChanged;
            }
        }

        private void AppenderOnUserLoggingAppended(object sender, UserLoggingEventArgs e)
        {
            var newItem = new KnownErrorItem(e.LogEvent, e.Info);
            AppendNewItem(newItem);
        }

        private void AppenderOnSimpleLoggingAppended(object sender, LoggingEventArgs e)
        {
            var newItem = new UnknownErrorItem(e.Logging);
            AppendNewItem(newItem);
        }

        private void AppenderOnModuleLoggingAppended(object sender, ModuleTraceEventArgs e)
        {
            var newItem = new ModuleTraceErrorItem(e.ModuleTraceData);
            AppendNewItem(newItem);
        }

        private void ViewOnFilterChanged(object sender, EventArgs e)
        {
            // Only the shown list is rebuilt; counters stay the same because they come from the
            // unfiltered list.
            _filteredViewItems.Clear();
            _unfilteredViewItems.ForEach(TryShowItemInView);
        }

        private void ViewOnRequestRemoveAll(object sender, EventArgs e)
        {
            _unfilteredViewItems.Clear();
            _filteredViewItems.Clear();
            // After both lists are cleared, the recount pushes zero to any counter that was not
            // already zero.
            CountUnfilteredItemsByLevel();
        }

        private void AppendNewItem(ErrorLogItemBase newItem)
        {
            // An item with an attention level that cannot be shown is dropped for good, not just
            // hidden, so later filter changes never bring it back.
            if (!CanShowAttentionLevel(newItem.AttentionLevel))
            {
                return;
            }

            // A merged item is not added again; its group already sits in both lists.
            if (!TryAggregatingNewItem(newItem))
            {
                _unfilteredViewItems.Add(newItem);
                TryShowItemInView(newItem);
            }

            CountUnfilteredItemsByLevel();
            if (newItem.AttentionLevel == AttentionLevel.Alert)
            {
                View.Alert(newItem);
            }

            // Raised for every accepted item, merged or not, and the event carries the raw item
            // rather than its group.
            OnErrorLogAdded(new ErrorLogEventArgs(newItem));
        }

        private void TryShowItemInView(ErrorLogItemBase item)
        {
            if (CanShowProblemLevel(item.ProblemLevel)
                && CanShowAttentionLevel(item.AttentionLevel))
            {
                _filteredViewItems.Add(item);
            }
        }

        private bool CanShowAttentionLevel(AttentionLevel attentionLevel)
        {
            switch (attentionLevel)
            {
                case AttentionLevel.Unknown:
                    // Unknown is an error in diagnostic mode and otherwise quietly hides the item.
                    if (FeatureSwitch.IsDiagnosticModeEnabled)
                    {
                        throw new ArgumentOutOfRangeException("attentionLevel", attentionLevel,
                            Resources.Exception_EnumNotHandled);
                    }
                    else
                    {
                        return false;
                    }
                case AttentionLevel.Diagnose:
                    // Diagnose items are accepted only while diagnostic mode is on.
                    return FeatureSwitch.IsDiagnosticModeEnabled;
                case AttentionLevel.Notify:
                case AttentionLevel.Log:
                case AttentionLevel.Alert:
                    return true;
                default:
                    // Any value outside the handled cases throws, whatever the mode.
                    throw new ArgumentOutOfRangeException("attentionLevel");
            }
        }

        private bool CanShowProblemLevel(ProblemLevel problemLevel)
        {
            bool canShow;

            switch (problemLevel)
            {
                case ProblemLevel.Info:
                    canShow = View.ShowMessages;
                    break;

                case ProblemLevel.Warning:
                    canShow = View.ShowWarnings;
                    break;

                case ProblemLevel.Error:
                    canShow = View.ShowErrors;
                    break;

                // Same rule as Unknown attention: it throws in diagnostic mode and is hidden
                // otherwise.
                case ProblemLevel.Unknown:
                    if (FeatureSwitch.IsDiagnosticModeEnabled)
                    {
                        throw new ArgumentOutOfRangeException("problemLevel", problemLevel,
                                            Resources.Exception_EnumNotHandled);
                    }
                    else
                    {
                        canShow = false;
                    }
                    
                    break;

                default:
                    throw new ArgumentOutOfRangeException("problemLevel", problemLevel,
                        Resources.Exception_EnumNotHandled);
            }
            return canShow;
        }

        private bool TryAggregatingNewItem(ErrorLogItemBase newItem)
        {
            var foundAggregatedItem = false;
            // The loop runs over a snapshot because a match removes and adds entries in
            // _unfilteredViewItems; each branch breaks right after its change.
            foreach (var oldItem in _unfilteredViewItems.ToArray())
            {
                var aggregatedItem = oldItem as AggregatedErrorItem;
                // An existing group is tried first; the first item in list order that accepts the
                // new item wins.
                if (aggregatedItem != null && aggregatedItem.TryAdd(newItem))
                {
                    foundAggregatedItem = true;
                    break;
                }

                AggregatedErrorItem newAggregatedItem;
                // For a group that refused, oldItem.IsAggregatable returns false, so this starts a
                // group only from a plain item.
                if (AggregatedErrorItem.TryAggregate(oldItem, newItem, out newAggregatedItem))
                {
                    // The new group replaces the old item at the end of both lists, not at its
                    // former position, and is shown only if it passes the filters.
                    _unfilteredViewItems.Remove(oldItem);
                    _filteredViewItems.Remove(oldItem);
                    _unfilteredViewItems.Add(newAggregatedItem);
                    TryShowItemInView(newAggregatedItem);
                    foundAggregatedItem = true;
                    break;
                }
            }

            return foundAggregatedItem;
        }

        private void CountUnfilteredItemsByLevel()
        {
            // A group counts once, at the problem level of its newest member; items with Unknown
            // level fall into no counter.
            ErrorCount = _unfilteredViewItems.Count(x => x.ProblemLevel == ProblemLevel.Error);
            WarningCount = _unfilteredViewItems.Count(x => x.ProblemLevel == ProblemLevel.Warning);
            InfoCount = _unfilteredViewItems.Count(x => x.ProblemLevel == ProblemLevel.Info);
        }

        protected virtual void OnErrorLogAdded(ErrorLogEventArgs e)
        {
            EventHandler<ErrorLogEventArgs> handler = ErrorLogAdded;
            // The handler is read once into a local before invoking, as in
            // ErrorLogItemBase.OnPropertyChanged.
            if (handler != null) handler(this, e);
        }
    }
}
