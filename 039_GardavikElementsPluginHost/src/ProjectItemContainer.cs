using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Container of project items by definitions.
    /// </summary>
    /// <typeparam name="TDefinition">The type of the definition.</typeparam>
    /// <typeparam name="TProjectItem">The type of the project item.</typeparam>
    public abstract class ProjectItemContainer<TDefinition, TProjectItem> : ICollectionObserverHandler<TDefinition>, IDisposable
    {
        private readonly ObservableCollection<TProjectItem> _projectItems;
        private readonly ReadOnlyObservableCollection<TProjectItem> _projectItemsReadOnly;
        private readonly ProjectChangedEvent _projectChangedEvent;
        private bool _disposed;
        private bool _isInitialized;
        private IAssociationCollection<TProjectItem> _allProjectItems;
        private readonly List<TDefinition> _activeDefinitions;

        /// <summary>
        /// Gets all project items.
        /// </summary>
        /// <param name="projectVersion">The project version to get all project items from.</param>
        /// <returns>All project items.</returns>
        protected internal abstract IAssociationCollection<TProjectItem> GetAllProjectItems(ProjectVersion projectVersion);

        /// <summary>
        /// Gets a value indicating whether the specified project item is valid, regarding the active coupling steps.
        /// </summary>
        /// <param name="projectItem">The project item.</param>
        /// <returns>
        /// True when the specified project item is valid; otherwise, false.
        /// </returns>
        protected internal abstract bool IsValidProjectItem(TProjectItem projectItem, IEnumerable<TDefinition> activeDefinitions);

        /// <summary>
        /// Every public constructor chains here, so the item collections and the definition list
        /// are never null.
        /// </summary>
        private ProjectItemContainer()
        {
            _projectItems = new ObservableCollection<TProjectItem>();
            _projectItemsReadOnly = new ReadOnlyObservableCollection<TProjectItem>(_projectItems);
            _activeDefinitions = new List<TDefinition>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectItemContainer{TDefinition, TProjectItem}"/> class.
        /// </summary>
        /// <param name="projectChangedEvent">The <see cref="ProjectChangedEvent"/> of a PMT.</param>
        protected ProjectItemContainer(ProjectChangedEvent projectChangedEvent)
            : this()
        {
            _projectChangedEvent = projectChangedEvent;
        }

        /// <summary>
        /// Initializes this container with the project version from which the project items are retrieved.
        /// </summary>
        /// <param name="projectVersion">The project version.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed of.</exception>
        /// <exception cref="InvalidOperationException">The object has already begin initialized.</exception>
        public virtual void InitWithProjectVersion(ProjectVersion projectVersion)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            if (_isInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // The items are loaded before the project change subscription, so a change raised
            // during the load cannot reset a half-filled container.
            ResetToAllProjectItems(projectVersion);
            SubscribeToExternalInstanceEvents();
            // The flag is set last, so if loading or subscribing throws, the container is not
            // marked initialized.
            _isInitialized = true;
        }

        private void SubscribeToExternalInstanceEvents()
        {
            _projectChangedEvent.Subscribe(ProjectChangedEventHandler);
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            // The null check lets Dispose run on a container built without an event.
            _projectChangedEvent?.Unsubscribe(ProjectChangedEventHandler);
        }

        /// <summary>
        /// Releases all external resources used by this container.
        /// </summary>
        /// <filterpriority>2</filterpriority>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();

                    if (_allProjectItems != null)
                    {
                        _allProjectItems.CollectionChanged -= AllProjectItemsOnCollectionChanged;
                    }
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Initialises this collection observer handler with initial items, transferring all initial items
        /// to this handler.
        /// </summary>
        /// <param name="initialItems">The initial items. Should <b>not</b> be null.</param>
        public void Init(IEnumerable<TDefinition> initialItems)
        {
            // The initial items replace any active definitions rather than adding to them.
            Reset(initialItems);
        }

        /// <summary>
        /// Add the items in <paramref name="newItems" /> to the active definitions.
        /// </summary>
        /// <param name="newItems">The items.</param>
        public void Add(IEnumerable<TDefinition> newItems)
        {
            // Duplicates are kept, so after adding the same definition twice, one Remove leaves it
            // active.
            _activeDefinitions.AddRange(newItems);
            // Every project item is checked again, so items that become valid are added and items
            // that become invalid are removed.
            UpdateProjectItems();
        }

        /// <summary>
        /// Remove the members in <paramref name="oldItems" /> from the active definitions.
        /// </summary>
        /// <param name="oldItems">The items.</param>
        public void Remove(IEnumerable<TDefinition> oldItems)
        {
            if (oldItems == null)
            {
                throw new ArgumentNullException(nameof(oldItems));
            }

            foreach (TDefinition oldItem in oldItems)
            {
                // List.Remove drops only the first matching entry and ignores definitions that are
                // not present.
                _activeDefinitions.Remove(oldItem);
            }

            UpdateProjectItems();
        }

        /// <summary>
        /// Reset the active definitions to <paramref name="newItems" />.
        /// </summary>
        /// <param name="newItems">The items.</param>
        public void Reset(IEnumerable<TDefinition> newItems)
        {
            _activeDefinitions.Clear();
            _activeDefinitions.AddRange(newItems);
            // The view is cleared before refiltering, so items that no longer pass the new
            // definitions cannot linger.
            ClearProjectItems();
            UpdateProjectItems();
        }

        /// <summary>
        /// Gets the project items collection about which this collection observer handler has knowledge.
        /// </summary>
        /// <value>A read-only observable collection of project items.</value>
        public ReadOnlyObservableCollection<TProjectItem> ProjectItems => _projectItemsReadOnly;

        private void ProjectChangedEventHandler(ProjectChange projectChange)
        {
            // A closed project gives a null version, which leaves the container empty and
            // unsubscribed from any item collection.
            var projectVersion = projectChange.NewProject != null ? projectChange.NewProject.CurrentProjectVersion : null;
            ResetToAllProjectItems(projectVersion);
        }

        private void ResetToAllProjectItems(ProjectVersion projectVersion)
        {
            // The handler is detached from the old collection first, so its changes stop reaching
            // this container after a project switch.
            if (_allProjectItems != null)
            {
                _allProjectItems.CollectionChanged -= AllProjectItemsOnCollectionChanged;
                _allProjectItems = null;
            }

            ClearProjectItems();

            if (projectVersion != null)
            {
                _allProjectItems = GetAllProjectItems(projectVersion);
                _allProjectItems.CollectionChanged += AllProjectItemsOnCollectionChanged;

                AddProjectItems(_allProjectItems);
            }
        }

        /// <summary>
        /// This does nothing until a project version has been loaded.
        /// </summary>
        private void UpdateProjectItems()
        {
            if (_allProjectItems != null)
            {
                foreach (TProjectItem projectItem in _allProjectItems)
                {
                    if (IsValidProjectItem(projectItem, _activeDefinitions))
                    {
                        AddProjectItem(projectItem);
                    }
                    else
                    {
                        RemoveProjectItem(projectItem);
                    }
                }
            }
        }

        private void AddProjectItem(TProjectItem projectItem)
        {
            // The check keeps each item at most once, even when it is added by refiltering and by
            // a collection event.
            if (!_projectItems.Contains(projectItem))
            {
                _projectItems.Add(projectItem);
            }
        }

        private void RemoveProjectItem(TProjectItem projectItem)
        {
            _projectItems.Remove(projectItem);
        }

        private void ClearProjectItems()
        {
            _projectItems.Clear();
        }

        private void AllProjectItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddProjectItems(e.NewItems.Cast<TProjectItem>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveProjectItems(e.OldItems.Cast<TProjectItem>());
                    break;
                // A move does not change membership, and the view keeps its own order.
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ClearProjectItems();
                    // After a reset of the source, the whole view is rebuilt from the current
                    // contents, filtered by the active definitions.
                    AddProjectItems(_allProjectItems);
                    break;
                default:
                    // Replace is not handled and raises this exception.
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        private void AddProjectItems(IEnumerable<TProjectItem> projectItems)
        {
            foreach (TProjectItem projectItem in projectItems)
            {
                if (IsValidProjectItem(projectItem, _activeDefinitions))
                {
                    AddProjectItem(projectItem);
                }
            }
        }

        private void RemoveProjectItems(IEnumerable<TProjectItem> projectItems)
        {
            foreach (TProjectItem projectItem in projectItems)
            {
                RemoveProjectItem(projectItem);
            }
        }

        internal bool IsInitialized => _isInitialized;
    }
}
