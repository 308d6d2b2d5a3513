/*
 * Reacts to changes in a project's group collection. For each group it keeps a disposable observer
 * from GroupFactory that tracks the group's members. Each newly added group is linked under a
 * parent group, and that parent is created when the project has none of its type yet. Init and
 * Reset only bring the observers in line with the items, while Add and Remove also change
 * associations. Remove detaches a group's data containers and parent groups before its observer is
 * disposed. The _groupObservers dictionary is the shared state that Reset compares against the
 * incoming items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Operations
{
    internal class GroupCollectionObserverHandler : ICollectionObserverHandler<Group>
    {
        private readonly ProjectVersion _projectVersion;
        private readonly IGroupDefinitionFilter _groupDefinitionFilter;
        private readonly GroupFactory _groupFactory;
        /// <summary>
        /// Holds one observer per group; a group for which the factory makes no observer, such as
        /// GroupOfNone, has no entry here.
        /// </summary>
        private readonly Dictionary<Group, IDisposable> _groupObservers;

        public GroupCollectionObserverHandler(ProjectVersion projectVersion, IGroupDefinitionFilter groupDefinitionFilter, GroupFactory groupFactory)
        {
            _projectVersion = projectVersion;
            _groupDefinitionFilter = groupDefinitionFilter;
            _groupFactory = groupFactory;
            _groupObservers = new Dictionary<Group, IDisposable>();
        }

        public void Init(IEnumerable<Group> initialItems)
        {
            foreach (var group in initialItems)
            {
                // Initial groups only get observers; their parent links are left unchanged.
                AddDataContainerObserver(group);
            }
        }

        public void Add(IEnumerable<Group> newItems)
        {
            foreach (var group in newItems)
            {
                AddDataContainerObserver(group);
                Add(group);
            }
        }

        public void Remove(IEnumerable<Group> oldItems)
        {
            foreach (var group in oldItems)
            {
                Remove(group);
                RemoveDataContainerObserver(group);
            }
        }

        public void Reset(IEnumerable<Group> newItems)
        {
            // Materialises the items once so the two Except passes below do not enumerate the
            // source twice.
            var groupItems = newItems as Group[] ?? newItems.ToArray();

            // ToArray snapshots the difference because RemoveDataContainerObserver edits
            // _groupObservers while it is being read. Reset changes observers only, not
            // associations.
            foreach (var group in _groupObservers.Keys.Except(groupItems).ToArray())
            {
                RemoveDataContainerObserver(group);
            }

            foreach (var group in groupItems.Except(_groupObservers.Keys).ToArray())
            {
                AddDataContainerObserver(group);
            }
        }

        private void Add(Group group)
        {
            AssociateToParentGroups(group);
        }

        private void AssociateToParentGroups(Group group)
        {
            var groupDefinition = _groupDefinitionFilter.FindGroupDefinition(group.DefinitionId);
            if (groupDefinition == null)
                return;

            // Parent definitions are those whose coupling specification names this group's
            // definition. If definitions A and B both couple to group definition G, a new G group
            // is linked under one A group and one B group.
            foreach (var parentGroupDefinition in _groupDefinitionFilter.Definitions
                .Where(x => x.DataContainerCouplingSpecification.TryGetGroupDefinition(out var groupDef) && groupDef == groupDefinition))
            {
                AssociateToParentGroup(group, parentGroupDefinition);
            }
        }

        private void AssociateToParentGroup(Group group, GroupDefinitionBase parentGroupDefinition)
        {
            // A group that already has a parent of this definition's type is left alone.
            if (!IsAssociatedToParentGroup(group, parentGroupDefinition))
            {
                AssociateToFirstGroup(group, parentGroupDefinition);
            }
        }

        private bool IsAssociatedToParentGroup(Group group, GroupDefinitionBase parentGroupDefinition)
        {
            return group.TryGetParentGroup(parentGroupDefinition.TypeId, out _);
        }

        private void AssociateToFirstGroup(Group group, GroupDefinitionBase parentGroupDefinition)
        {
            // Takes the first existing group of the parent type in project order, and creates and
            // adds a new one only when none exists.
            var firstGroup = _projectVersion.Groups.FirstOrDefault(x => x.DefinitionId == parentGroupDefinition.TypeId)
                ?? CreateGroup(parentGroupDefinition);
            firstGroup.Associate(group);
        }

        private Group CreateGroup(GroupDefinitionBase groupDefinition)
        {
            var group = _groupFactory.CreateGroup(groupDefinition);
            group.SetNumberedName(groupDefinition.Caption, _projectVersion.Groups);
            // This only ever sets UseInCalculations to true; for a definition that is not
            // relevant, the value the factory gave is kept.
            if (groupDefinition.CalculatedIsRelevant)
            {
                group.UseInCalculations = true;
            }
            _projectVersion.Groups.Add(group);
            return group;
        }

        private void Remove(Group group)
        {
            // The group's own members are detached first, then the group is detached from its
            // parents.
            DeassociateDataContainers(group);
            DeassociateFromParentGroups(group);
        }

        private static void DeassociateDataContainers(Group group)
        {
            // ToArray copies the members because Deassociate changes the collection being
            // iterated.
            foreach (var dataContainer in group.GetDataContainers().ToArray())
            {
                group.Deassociate(dataContainer);
            }
        }
        
        private static void DeassociateFromParentGroups(IPartOfGroups group)
        {
            foreach (var parentGroup in group.GetParentGroups().ToArray())
            {
                parentGroup.Deassociate(group);
            }
        }

        private void AddDataContainerObserver(Group group)
        {
            if (_groupFactory.TryCreateGroupObserver(group, out var observer))
            {
                _groupObservers[group] = observer;
            }
        }

        private void RemoveDataContainerObserver(Group group)
        {
            if (_groupObservers.TryGetValue(group, out var observer))
            {
                // The observer is disposed before its entry is dropped, so it stops tracking the
                // group's members.
                observer.Dispose();
                _groupObservers.Remove(group);
            }
        }
    }
}
