/*
 * Keeps one GroupSlot per group definition in an observable definitions collection, creating and
 * disposing slots as definitions are added, removed, replaced or reset. It remembers the current
 * project's group collection so each new slot is initialized against it. Slots follow project
 * changes through their own subscription to the shared ProjectChangedEvent; the container's
 * handler only updates the collection that later slots start from. Init must be called before any
 * slots exist and can be repeated.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Gardavik.Elements.Operations;
    using Gardavik.Elements.PluginHost.Properties;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;
    using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
    using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

    public class GroupSlotContainer : IDisposable
    {
        /// <summary>
        /// Watched through INotifyCollectionChanged; its contents decide which slots exist.
        /// </summary>
        private readonly ReadOnlyObservableCollection<GroupDefinitionBase> _groupDefinitions;
        private readonly ProjectChangedEvent _projectChangedEvent;
        /// <summary>
        /// Slots keyed by definition; each entry is created by AddSlot and disposed when removed.
        /// </summary>
        private readonly Dictionary<GroupDefinitionBase, GroupSlot> _groupSlots;

        private bool _disposed;

        protected GroupSlotContainer()
        {
        }

        public GroupSlotContainer(ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions, ProjectChangedEvent projectChangedEvent)
        {
            _groupDefinitions = groupDefinitions;
            _projectChangedEvent = projectChangedEvent;

            _groupSlots = new Dictionary<GroupDefinitionBase, GroupSlot>();
        }

        public void Init(IAssociationCollection<Group> allProjectGroups)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            // Existing slots are disposed and dropped before new ones are made, and handlers from
            // an earlier Init are removed so only one set is attached.
            ClearAllSlots();
            UnsubscribeFromExternalInstanceEvents();

            AllProjectGroups = allProjectGroups;

            SubscribeToExternalInstanceEvents();
            // With no definitions collection no slots are created and no definition changes are
            // watched.
            if (GroupDefinitions != null)
            {
                AddSlotsForNewGroupDefinitions(GroupDefinitions);
            }           
        }

        private void SubscribeToExternalInstanceEvents()
        {
            if (ProjectChangedEvent != null)
            {
                ProjectChangedEvent.Subscribe(ProjectChangedEventHandler); 
            }

            if (GroupDefinitions != null)
            {
                ((INotifyCollectionChanged)GroupDefinitions).CollectionChanged += GroupDefinitionsOnCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            if (GroupDefinitions != null)
            {
                ((INotifyCollectionChanged)GroupDefinitions).CollectionChanged -= GroupDefinitionsOnCollectionChanged;    
            }

            if (ProjectChangedEvent != null)
            {
                ProjectChangedEvent.Unsubscribe(ProjectChangedEventHandler);    
            }            
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Each slot detaches its own handlers before the container detaches from the
                    // definitions collection and the project event.
                    foreach (GroupSlot groupSlot in GroupSlots.Values)
                    {
                        groupSlot.Dispose();                            
                    }
                    UnsubscribeFromExternalInstanceEvents();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// The collection new slots are initialized with; null until Init, and null again after a
        /// change to no project or no current version.
        /// </summary>
        private IAssociationCollection<Group> AllProjectGroups { get; set; }

        internal ReadOnlyObservableCollection<GroupDefinitionBase> GroupDefinitions
        {
            get { return _groupDefinitions; }
        }

        internal ProjectChangedEvent ProjectChangedEvent
        {
            get { return _projectChangedEvent; }
        }

        internal Dictionary<GroupDefinitionBase, GroupSlot> GroupSlots
        {
            get { return _groupSlots; }
        }

        public virtual GroupSlot GetSlot(GroupDefinitionBase groupDefinition)
        {
            // Throws KeyNotFoundException for a definition that has no slot.
            return GroupSlots[groupDefinition];
        }

        private void ProjectChangedEventHandler(ProjectChange projectChange)
        {      
            // Existing slots are not touched here; each rebinds itself on the same event.
            AllProjectGroups = null;

            ProjectVersion projectVersion = projectChange.NewProject != null
                                                ? projectChange.NewProject.CurrentProjectVersion
                                                : null;
            if (projectVersion != null)
            {
                AllProjectGroups = projectVersion.Groups;
            }
        }

        private void GroupDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddSlotsForNewGroupDefinitions(e.NewItems.Cast<GroupDefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveSlotsForOldGroupDefinitions(e.OldItems.Cast<GroupDefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Replace:
                    // A replaced definition gets a fresh slot rather than having its old one
                    // rebound.
                    RemoveSlotsForOldGroupDefinitions(e.OldItems.Cast<GroupDefinitionBase>());
                    AddSlotsForNewGroupDefinitions(e.NewItems.Cast<GroupDefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset rebuilds every slot from the full definitions collection.
                    ClearAllSlots();
                    AddSlotsForNewGroupDefinitions(GroupDefinitions);
                    break;

                // Slots are looked up by definition, not position, so moves are ignored.
                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new InvalidOperationException(string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        Resources.CollectionChanged_ActionNotSupported,
                        e.Action));
            }
        }

        private void AddSlotsForNewGroupDefinitions(IEnumerable<GroupDefinitionBase> newGroupDefinitions)
        {
            foreach (GroupDefinitionBase groupDefinition in newGroupDefinitions)
            {
                AddSlot(groupDefinition);
            }
        }

        private void RemoveSlotsForOldGroupDefinitions(IEnumerable<GroupDefinitionBase> oldGroupDefinitions)
        {
            foreach (GroupDefinitionBase groupDefinition in oldGroupDefinitions)
            {
                RemoveSlot(groupDefinition);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The GroupSlot instance is disposed through the methods Dispose or RemoveSlot.")]
        private void AddSlot(GroupDefinitionBase groupDefinition)
        {
            var groupSlot = new GroupSlot(groupDefinition, ProjectChangedEvent);
            // Init runs before the slot is stored, so it fills from the current project groups;
            // when that is null the slot starts empty.
            groupSlot.Init(AllProjectGroups);
            GroupSlots[groupDefinition] = groupSlot;
        }

        private void RemoveSlot(GroupDefinitionBase groupDefinition)
        {
            // Throws KeyNotFoundException when the definition has no slot; the slot is taken out
            // of the dictionary before it is disposed.
            GroupSlot groupSlot = GroupSlots[groupDefinition];
            GroupSlots.Remove(groupDefinition);
            groupSlot.Dispose();
        }

        private void ClearAllSlots()
        {
            // Keys are copied first because RemoveSlot changes the dictionary, which Dictionary
            // does not allow during enumeration.
            foreach (GroupDefinitionBase groupDefinition in GroupSlots.Keys.ToArray())
            {
                RemoveSlot(groupDefinition);
            }
        }
    }
}
