/*
 * Abstract presenter that shows group definitions and keeps one AppliedGroupWrapper per pair of
 * container and definition. A definition is shown only if its runtime type is visible and the
 * subclass's MatchesCouplingLevel accepts it. InitView adds the current definitions and then
 * listens for CollectionChanged on both source collections. When definitions change, view entries
 * are added or removed and the wrappers of removed definitions are disposed. When containers are
 * removed or the collection is reset, the wrappers of containers that are gone are disposed.
 * Wrappers are created lazily through CreateOrGetWrapper, and Dispose detaches the handlers and
 * disposes every cached wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public abstract class GroupDefinitionsForDataContainersPresenter<TContainer> : Presenter<IGroupDefinitionsForDataContainersView>
        where TContainer : IPartOfGroups
    {
        private readonly ReadOnlyObservableCollection<GroupDefinitionBase> _groupDefinitions;
        /// <summary>
        /// Observed only for removals and resets; on a reset it also serves as the list of
        /// containers whose wrappers are kept.
        /// </summary>
        private readonly IAssociationCollection<TContainer> _dataContainers;
        private readonly UndoRedoArea _undoRedoArea;
        private bool _disposed;

        /// <summary>
        /// Filter supplied by the subclass; a definition it rejects is never shown and never gets
        /// its wrappers cleaned up here.
        /// </summary>
        protected internal abstract bool MatchesCouplingLevel(GroupDefinitionBase groupDefinition);
        /// <summary>
        /// Maps the container a caller passes in to the container that is handed to the new
        /// wrapper.
        /// </summary>
        internal abstract IPartOfGroups GetAssociatedDataContainer(IPartOfGroups partOfGroupsContainer);

        /// <summary>
        /// Definitions currently in the view, in the order they were added. The list also guards
        /// against adding the same definition twice.
        /// </summary>
        private readonly IList<GroupDefinitionBase> _groupDefinitionsInView = new List<GroupDefinitionBase>();
        /// <summary>
        /// Keyed by the container the caller passed in, not by the associated container the wrapper
        /// is built with.
        /// </summary>
        private readonly Dictionary<(IPartOfGroups Container, GroupDefinitionBase Definition), AppliedGroupWrapper> _appliedGroupWrappers = new Dictionary<(IPartOfGroups Container, GroupDefinitionBase Definition), AppliedGroupWrapper>();

        protected GroupDefinitionsForDataContainersPresenter(IGroupDefinitionsForDataContainersView view,
            ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions, IAssociationCollection<TContainer> dataContainers,
            UndoRedoArea undoRedoArea)
            : base(view)
        {
            _groupDefinitions = groupDefinitions;
            _dataContainers = dataContainers;
            _undoRedoArea = undoRedoArea;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Handlers are detached before the wrappers are disposed, so no collection
                    // event can arrive during teardown.
                    UnsubscribeFromExternalInstanceEvents();
                    RemoveWrappers();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private bool IsViewInitialized { get; set; }

        internal IDictionary<(IPartOfGroups Container, GroupDefinitionBase Definition), AppliedGroupWrapper> AppliedGroupWrappers
        {
            get { return _appliedGroupWrappers; }
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            // A second call throws; the view is filled only once.
            if (IsViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Existing definitions are added before subscribing, so the initial fill is not mixed
            // with event handling.
            AddGroupDefinitions();
            SubscribeToExternalInstanceEvents();

            IsViewInitialized = true;
        }

        private void SubscribeToExternalInstanceEvents()
        {
            ((INotifyCollectionChanged)_groupDefinitions).CollectionChanged += GroupDefinitionsOnCollectionChanged;
            ((INotifyCollectionChanged)_dataContainers).CollectionChanged += DataContainersOnCollectionChanged;
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            // The constructor does not check its arguments, so either collection may be null here.
            if (_groupDefinitions != null)
            {
                ((INotifyCollectionChanged)_groupDefinitions).CollectionChanged -= GroupDefinitionsOnCollectionChanged;
            }

            if (_dataContainers != null)
            {
                ((INotifyCollectionChanged)_dataContainers).CollectionChanged -= DataContainersOnCollectionChanged;
            }
        }

        private void GroupDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddGroupDefinitions(e.NewItems.Cast<GroupDefinitionBase>());
                    break;
                // A move does not change which definitions exist, so the view is left as is.
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveGroupDefinitions(e.OldItems.Cast<GroupDefinitionBase>());
                    break;
                // Everything shown is removed, together with its wrappers, and then refilled from
                // the source. Definitions that are still present get new wrappers only when they
                // are next requested.
                case NotifyCollectionChangedAction.Reset:
                    RemoveGroupDefinitions();
                    AddGroupDefinitions();
                    break;
                // Replace is not among the handled actions, so it ends here and throws.
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        private void AddGroupDefinitions(IEnumerable<GroupDefinitionBase> groupDefinitions)
        {
            if (View != null)
            {
                foreach (var groupDefinition in groupDefinitions)
                {
                    AddGroupDefinition(groupDefinition);
                }
            }
        }

        private void AddGroupDefinition(GroupDefinitionBase groupDefinition)
        {
            // All three conditions must hold. The Contains check scans the list, so re-adding a
            // definition that is already shown does nothing.
            if (!_groupDefinitionsInView.Contains(groupDefinition) &&
                IsVisible(groupDefinition) && MatchesCouplingLevel(groupDefinition))
            {
                _groupDefinitionsInView.Add(groupDefinition);

                View.AddGroupDefinition(groupDefinition);
            }
        }

        /// <summary>
        /// Visibility is decided by the definition's runtime type, not by the instance.
        /// </summary>
        private static bool IsVisible(GroupDefinitionBase definition)
        {
            return definition.GetType().GetIsVisible();
        }

        private void AddGroupDefinitions()
        {
            if (_groupDefinitions != null)
            {
                AddGroupDefinitions(_groupDefinitions);
            }
        }

        private void RemoveGroupDefinitions(IEnumerable<GroupDefinitionBase> groupDefinitions)
        {
            if (View != null)
            {
                foreach (var groupDefinition in groupDefinitions)
                {
                    RemoveGroupDefinition(groupDefinition);
                }
            }
        }

        private void RemoveGroupDefinition(GroupDefinitionBase groupDefinition)
        {
            // Remove returns false for definitions that were never shown, such as filtered ones,
            // so the view and the wrappers are left untouched for them.
            if (_groupDefinitionsInView.Remove(groupDefinition))
            {
                View.RemoveGroupDefinition(groupDefinition);

                RemoveWrappers(groupDefinition);
            }
        }

        private void RemoveGroupDefinitions()
        {
            // ToList copies the list because RemoveGroupDefinition removes entries from it while
            // the loop runs.
            RemoveGroupDefinitions(_groupDefinitionsInView.ToList());
        }

        public virtual IEnumerable<GroupDefinitionBase> GroupDefinitionsInView
        {
            get { return _groupDefinitionsInView; }
        }

        /// <summary>
        /// GetAssociatedDataContainer runs on every call, even on a cache hit. Two calls with the
        /// same container and definition return the same wrapper, which was built with the
        /// associated container from the first call.
        /// </summary>
        public virtual AppliedGroupWrapper CreateOrGetWrapper(IPartOfGroups partOfGroupsContainer,
            GroupDefinitionBase groupDefinition)
        {
            var dataContainer = GetAssociatedDataContainer(partOfGroupsContainer);

            var key = (partOfGroupsContainer, groupDefinition);

            if (!_appliedGroupWrappers.TryGetValue(key, out var wrapper))
            {
                wrapper = NewWrapper(dataContainer, groupDefinition, _undoRedoArea);
                _appliedGroupWrappers.Add(key, wrapper);
            }

            return wrapper;
        }

        internal virtual AppliedGroupWrapper NewWrapper(IPartOfGroups dataContainer, GroupDefinitionBase groupDefinition, UndoRedoArea undoRedoArea)
        {
            return new AppliedGroupWrapper(dataContainer, groupDefinition, undoRedoArea);
        }

        private void DataContainersOnCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            switch (notifyCollectionChangedEventArgs.Action)
            {
                // Nothing is done here, because wrappers are created only on demand.
                case NotifyCollectionChangedAction.Add:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveWrappers(notifyCollectionChangedEventArgs.OldItems.Cast<IPartOfGroups>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // After a reset, only wrappers whose container is still in the collection are
                    // kept; the rest are disposed.
                    RemoveWrappersExceptFor(_dataContainers);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        Resources.Exception_ValueNotHandled,
                        notifyCollectionChangedEventArgs.Action));
            }
        }

        private void RemoveWrappers(GroupDefinitionBase groupDefinition)
        {
            // ToArray takes a snapshot, so entries can be removed from the dictionary inside the
            // loop.
            foreach (var item in _appliedGroupWrappers
                .Where(x => x.Key.Definition == groupDefinition)
                .ToArray())
            {
                item.Value.Dispose();
                _appliedGroupWrappers.Remove(item.Key);
            }
        }

        private void RemoveWrappers(IEnumerable<IPartOfGroups> dataContainers)
        {
            foreach (var item in _appliedGroupWrappers
                .Where(x => dataContainers.Contains(x.Key.Container))
                .ToArray())
            {
                item.Value.Dispose();
                _appliedGroupWrappers.Remove(item.Key);
            }
        }

        private void RemoveWrappersExceptFor(System.Collections.IList excludedDataContainers)
        {
            foreach (var item in _appliedGroupWrappers
                .Where(x => !excludedDataContainers.Contains(x.Key.Container))
                .ToArray())
            {
                item.Value.Dispose();
                _appliedGroupWrappers.Remove(item.Key);
            }
        }

        private void RemoveWrappers()
        {
            // Nothing is removed inside this loop, so no snapshot is needed; Clear then empties
            // the dictionary in one step.
            foreach (var item in _appliedGroupWrappers)
            {
                item.Value.Dispose();
            }

            _appliedGroupWrappers.Clear();
        }
    }
}
