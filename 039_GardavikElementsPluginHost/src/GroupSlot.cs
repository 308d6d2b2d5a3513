/*
 * Keeps a BindingList of the project groups whose DefinitionId equals one group definition's
 * TypeId and mirrors changes both ways between that list and the project's group collection. Edits
 * to the list are pushed into the project by SlotGroupsOnListChanged, and project collection
 * changes are pulled into the list by AllProjectGroupsOnCollectionChanged. The flags
 * _updateProject and _updateSlot stop each direction from echoing back: whichever handler is
 * writing clears the other side's flag until it is done. Init must run before the slot follows a
 * project, and a project change event moves it onto the new project version's groups.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Gardavik.Elements.Operations;
    using Gardavik.Elements.PluginHost.Properties;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;
    using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
    using ProjectChange = Gardavik.Elements.Operations.ProjectChange;

    public class GroupSlot : IDisposable
    {
        private readonly BindingList<Group> _groups;
        /// <summary>
        /// When false, edits to the slot list are not copied into the project; cleared while the
        /// slot itself is filled or cleared from project data.
        /// </summary>
        private bool _updateProject;
        /// <summary>
        /// When false, project collection changes are not copied into the slot; cleared while the
        /// slot writes into the project, so its own additions are not added to the list a second
        /// time.
        /// </summary>
        private bool _updateSlot;

        private bool _disposed;

        protected GroupSlot()
        {
        }

        public GroupSlot(GroupDefinitionBase groupDefinition, ProjectChangedEvent projectChangedEvent)
        {
            GroupDefinition = groupDefinition;
            ProjectChangedEvent = projectChangedEvent;

            _groups = new BindingList<Group>();
            _groups.ListChanged += SlotGroupsOnListChanged;

            _updateProject = true;
            _updateSlot = true;
        }

        public void Init(IAssociationCollection<Group> allProjectGroups)
        {
            // Init after Dispose throws, since Dispose will not run again to remove the handlers
            // it would attach.
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            
            // Clearing and refilling the list below must not reach the project: BindingList.Clear
            // raises a Reset, which would otherwise remove this definition's groups from the
            // project.
            _updateProject = false;

            ClearSlot();

            UnsubscribeFromExternalInstanceEvents();
            AllProjectGroups = allProjectGroups;

            // Handlers from an earlier call are removed above, so each Init leaves one set
            // attached.
            SubscribeToExternalInstanceEvents();
            FillSlotGroups();

            _updateProject = true;
        }

        private void SubscribeToExternalInstanceEvents()
        {            
            if (ProjectChangedEvent != null)
            {
                ProjectChangedEvent.Subscribe(ProjectChangedEventHandler); 
            }

            if (AllProjectGroups != null)
            {
                AllProjectGroups.CollectionChanged += AllProjectGroupsOnCollectionChanged;
            }
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            if (AllProjectGroups != null)
            {
                AllProjectGroups.CollectionChanged -= AllProjectGroupsOnCollectionChanged;    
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
                    // Detaches from the project event, the project group collection and the own
                    // list so none of them call back into a disposed slot.
                    UnsubscribeFromExternalInstanceEvents();
                    _groups.ListChanged -= SlotGroupsOnListChanged;
                }

                _disposed = true;
            }
        }

        internal bool IsDisposed
        {
            get { return _disposed; }
        }

        internal IAssociationCollection<Group> AllProjectGroups { get; private set; }

        internal GroupDefinitionBase GroupDefinition { get; }

        internal ProjectChangedEvent ProjectChangedEvent { get; }

        public virtual BindingList<Group> Groups
        {
            get { return _groups; }
        }

        private void FillSlotGroups()
        {
            if (AllProjectGroups != null)
            {
                AddGroupsToSlot(AllProjectGroups);
            }
        }

        private void SlotGroupsOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            // Runs only for edits not caused by the slot filling itself and ignores everything
            // while no definition is set; with no project collection attached the edit stays in
            // the list only.
            if (_updateProject && GroupDefinition != null)
            {
                // While the project is written, its CollectionChanged callbacks must not write
                // back into this list.
                _updateSlot = false;
                try
                {
                    IAssociationCollection<Group> allProjectGroups = AllProjectGroups;
                    if (allProjectGroups != null)
                    {
                        switch (listChangedEventArgs.ListChangedType)
                        {
                            case ListChangedType.Reset:
                                // A Reset, such as Clear on the list, replaces all of this
                                // definition's groups in the project with the current list
                                // contents, so an empty list removes them all.
                                ClearProject();
                                AddGroupsToProject(_groups);
                                break;

                            case ListChangedType.ItemAdded:
                                Group newGroup = _groups[listChangedEventArgs.NewIndex];
                                AddGroupToProject(newGroup);
                                break;

                            case ListChangedType.ItemDeleted:
                                // ListChanged fires after the removal, so the deleted group is the
                                // one project group of this definition no longer in the list;
                                // Single throws if there is not exactly one. Example: project and
                                // list hold A and B, B is removed, so B is found.
                                Group oldGroup = allProjectGroups.Where(g => g.DefinitionId == GroupDefinition.TypeId).Single(g => !_groups.Contains(g));
                                RemoveGroupFromProject(oldGroup);
                                break;

                            // Property changes on a group need no membership change in the
                            // project; a group replaced through the indexer is swapped there.
                            case ListChangedType.ItemChanged:
                                Group changedGroup = _groups[listChangedEventArgs.NewIndex];
                                if (!allProjectGroups.Contains(changedGroup))
                                {
                                    Group replacedGroup = allProjectGroups.Where(g => g.DefinitionId == GroupDefinition.TypeId).Single(g => !_groups.Contains(g));
                                    RemoveGroupFromProject(replacedGroup);
                                    AddGroupToProject(changedGroup);
                                }
                                break;
 
                            // Other change types, such as ItemMoved, are not mirrored and throw.
                            default:
                                throw new InvalidOperationException(string.Format(
                                    System.Globalization.CultureInfo.CurrentCulture,
                                    Resources.ListChanged_ListChangeTypeNotSupported,
                                    listChangedEventArgs.ListChangedType));
                        }
                    }
                }
                finally
                {
                    // Restored in finally so a throwing case does not leave project changes
                    // ignored for good.
                    _updateSlot = true;
                }
            }
        }

        private void AddGroupsToProject(IEnumerable<Group> newGroups)
        {
            foreach (Group group in newGroups)
            {
                AddGroupToProject(group);
            }
        }

        private void AddGroupToProject(Group group)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            // A new group with an empty DefinitionId is stamped with this slot's definition before
            // the check below, so it then passes; any other id must already match.
            if (group.DefinitionId == Guid.Empty)
            {
                InitGroup(group, GroupDefinition.TypeId);
            }

            if (group.DefinitionId != GroupDefinition.TypeId)
            {
                throw new ArgumentException(Resources.GroupSlot_MismatchBetweenGroupAndSlot, "group");
            }

            // Raises the project's CollectionChanged, which the cleared _updateSlot flag keeps
            // from adding the group to the list again.
            AllProjectGroups.Add(group);              
        }

        private void RemoveGroupsFromProject(IEnumerable<Group> oldGroups)
        {
            foreach (Group group in oldGroups)
            {
                RemoveGroupFromProject(group);
            }
        }
        
        private void RemoveGroupFromProject(Group group)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            // Removing a group of another definition is refused, so the slot does not take other
            // slots' groups out of the project.
            if (group.DefinitionId != GroupDefinition.TypeId)
            {
                throw new ArgumentException(Resources.GroupSlot_MismatchBetweenGroupAndSlot, "group");
            }

            AllProjectGroups.Remove(group);
        }

        private void ClearProject()
        {
            // Copied to an array first, so the removals do not change the sequence being
            // enumerated.
            Group[] groupsToRemove = AllProjectGroups.Where(g => g.DefinitionId == GroupDefinition.TypeId).ToArray();
            RemoveGroupsFromProject(groupsToRemove);
        }

        private static void InitGroup(Group group, Guid groupDefinitionId)
        {
            group.DefinitionId = groupDefinitionId;
        }

        private void ProjectChangedEventHandler(ProjectChange projectChange)
        {      
            // The list is cleared and refilled here from the project side, so its ListChanged
            // events must not reach either project.
            _updateProject = false;

            try
            {
                // Detaches from the old version's groups by hand; the project change subscription
                // itself stays.
                if (AllProjectGroups != null)
                {
                    AllProjectGroups.CollectionChanged -= AllProjectGroupsOnCollectionChanged;
                    AllProjectGroups = null;
                }

                // With _updateProject off, this Reset leaves the old project's groups untouched.
                Groups.Clear();

                ProjectVersion projectVersion = projectChange.NewProject != null
                                                    ? projectChange.NewProject.CurrentProjectVersion
                                                    : null;
                // No new project or no current version leaves the slot empty and unattached until
                // the next change.
                if (projectVersion != null)
                {
                    AllProjectGroups = projectVersion.Groups;
                    AllProjectGroups.CollectionChanged += AllProjectGroupsOnCollectionChanged;
                    FillSlotGroups();
                }
            }
            finally
            {
                _updateProject = true;
            }
        }

        private void AllProjectGroupsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_updateSlot)
            {
                // Groups added to or removed from the list here must not be sent back to the
                // project.
                _updateProject = false;
                try
                {
                    switch (e.Action)
                    {
                        case NotifyCollectionChangedAction.Add:
                            // Only groups of this definition are taken in; others are skipped by
                            // AddGroupToSlot.
                            AddGroupsToSlot(e.NewItems.Cast<Group>());
                            break;

                        case NotifyCollectionChangedAction.Remove:
                            RemoveGroupsFromSlot(e.OldItems.Cast<Group>());
                            break;

                        case NotifyCollectionChangedAction.Reset:
                            var allProjectVariants = (IAssociationCollection<Group>)sender;
                            ResetSlot(allProjectVariants);
                            break;

                        // Order changes in the project are not reflected in the slot.
                        case NotifyCollectionChangedAction.Move:
                            break;

                        default:
                            throw new InvalidOperationException(string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Resources.CollectionChanged_ActionNotSupported,
                                e.Action));
                    }
                }
                finally
                {
                    _updateProject = true;
                }
            }
        }

        private void AddGroupsToSlot(IEnumerable<Group> newGroups)
        {
            foreach (Group group in newGroups)
            {
                AddGroupToSlot(group);
            }
        }

        private void AddGroupToSlot(Group group)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            // Groups of other definitions, and every group while no definition is set, are
            // ignored.
            if (GroupDefinition != null && GroupDefinition.TypeId == group.DefinitionId)
            {
                Groups.Add(group);
            }
        }

        private void RemoveGroupsFromSlot(IEnumerable<Group> oldGroups)
        {
            foreach (Group group in oldGroups)
            {
                RemoveGroupFromSlot(group);
            }
        }

        private void RemoveGroupFromSlot(Group group)
        {
            Groups.Remove(group);
        }

        private void ClearSlot()
        {
            Groups.Clear();
        }

        /// <summary>
        /// Reconciles the list with the project without clearing it: slot groups missing from the
        /// project are removed, matched ones kept, and the rest of the project added through the
        /// definition filter. Example: slot {A, B}, project {B, C, D} with D of another definition
        /// gives A removed, B kept, C added, D skipped.
        /// </summary>
        private void ResetSlot(IAssociationCollection<Group> groups)
        {
            List<Group> remainder = groups.ToList();
            // Iterates a copy because entries are removed from _groups inside the loop.
            foreach (Group group in _groups.ToArray())
            {
                if (!remainder.Contains(group))
                {
                    _groups.Remove(group);
                }
                else
                {
                    remainder.Remove(group);
                }
            }
            AddGroupsToSlot(remainder);
        }
    }
}
