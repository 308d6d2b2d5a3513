/*
 * Keeps the members of one group pointing back at it. Each member reported as added gets the group
 * registered as a parent, and each removed member has it unregistered. _dataContainers mirrors
 * which members this handler has linked, so Reset can compare it with the new contents and touch
 * only the members that changed.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Operations
{
    internal class PartOfGroupsCollectionObserverHandler : ICollectionObserverHandler<IPartOfGroups>
    {
        private readonly Group _group;
        /// <summary>
        /// Duplicates are kept, so a member added twice appears twice, and each Remove drops one
        /// occurrence.
        /// </summary>
        private readonly List<IPartOfGroups> _dataContainers;

        public PartOfGroupsCollectionObserverHandler(Group group)
        {
            _group = group;
            _dataContainers = new List<IPartOfGroups>();
        }

        public void Init(IEnumerable<IPartOfGroups> initialItems)
        {
            foreach (var dataContainer in initialItems)
            {
                Add(dataContainer);
            }
        }

        public void Add(IEnumerable<IPartOfGroups> newItems)
        {
            foreach (var dataContainer in newItems)
            {
                Add(dataContainer);
            }
        }

        public void Remove(IEnumerable<IPartOfGroups> oldItems)
        {
            foreach (var dataContainer in oldItems)
            {
                Remove(dataContainer);
            }
        }

        public void Reset(IEnumerable<IPartOfGroups> newItems)
        {
            // Except uses default equality and removes duplicates, so a member repeated in
            // newItems is added only once.
            var groupItems = newItems as IPartOfGroups[] ?? newItems.ToArray();

            foreach (var dataContainer in _dataContainers.Except(groupItems).ToArray())
            {
                Remove(dataContainer);
            }

            foreach (var dataContainer in groupItems.Except(_dataContainers).ToArray())
            {
                Add(dataContainer);
            }
        }

        private void Add(IPartOfGroups dataContainer)
        {
            // The parent link is set before the member is recorded, and Remove mirrors this order.
            dataContainer.AddParentGroup(_group);
            _dataContainers.Add(dataContainer);
        }

        private void Remove(IPartOfGroups dataContainer)
        {
            dataContainer.RemoveParentGroup(_group);
            _dataContainers.Remove(dataContainer);
        }
    }
}
