/*
 * Keeps one group of rooms per EPG space in the project version and lets callers map in both
 * directions between a space and its group. The observer methods (Init, Add, Remove, Reset)
 * receive changes to the space collection, and each hands off to a per-space helper. Lookups try
 * the cache first and then scan the project's groups for the fixed definition id whose TagGuid
 * equals the space's ObjectId. New groups are added to the project and get the static list-change
 * handler. Removal unhooks that handler before taking the group out of the project.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Operations
{
    internal class EpgSpaceCollectionObserverHandler :
        Common.ICollectionObserverHandler<EpgSpace>,
        IEpgSpaceGroupAccess
    {
        /// <summary>
        /// Marks groups that stand for EPG spaces; both TryGetEpgSpaceGroup and TryGetEpgSpace
        /// filter on it before matching a tag.
        /// </summary>
        private static readonly Guid EpgSpaceGroupDefinitionId =
            new Guid("3F1C73CC-FDD8-4EB8-932F-EB0021F19BA6");

        private readonly ProjectVersion _projectVersion;

        /// <summary>
        /// Maps each space to its group so repeated lookups skip the project scan; it is filled by
        /// Init, creation and successful lookups, and is emptied only by Reset.
        /// </summary>
        private readonly ConcurrentDictionary<EpgSpace, GroupOfRooms> _groupCache =
            new ConcurrentDictionary<EpgSpace, GroupOfRooms>();

        public EpgSpaceCollectionObserverHandler(ProjectVersion projectVersion)
        {
            _projectVersion = projectVersion;
        }

        public void Init(IEnumerable<EpgSpace> initialItems)
        {
            foreach (var initialItem in initialItems)
            {
                Init(initialItem);
            }
        }

        public void Add(IEnumerable<EpgSpace> newItems)
        {
            foreach (var newItem in newItems)
            {
                Add(newItem);
            }
        }

        public void Remove(IEnumerable<EpgSpace> oldItems)
        {
            foreach (var oldItem in oldItems)
            {
                Remove(oldItem);
            }
        }

        /// <summary>
        /// Only the cache is cleared here; groups already in the project stay, so
        /// GetOrCreateEpgSpaceGroup finds them again through the project scan and creates a group
        /// only for spaces with no match.
        /// </summary>
        public void Reset(IEnumerable<EpgSpace> newItems)
        {
            _groupCache.Clear();

            foreach (var newItem in newItems)
            {
                GetOrCreateEpgSpaceGroup(newItem);
            }
        }

        /// <summary>
        /// Binds a space to an existing group only, never creates one, and copies SpaceNumber into
        /// TagNumber on the found group.
        /// </summary>
        private void Init(EpgSpace epgSpace)
        {
            if (TryGetEpgSpaceGroup(epgSpace, out Group group))
            {
                var groupOfRooms = (GroupOfRooms)group;
                _groupCache[epgSpace] = groupOfRooms;
                groupOfRooms.TagNumber = epgSpace.SpaceNumber;
                groupOfRooms.Rooms.ListChanged += RoomsOnListChanged;
            }
        }

        private void Add(EpgSpace epgSpace)
        {
            GetOrCreateEpgSpaceGroup(epgSpace);
        }

        private void CreateEpgSpaceGroup(EpgSpace epgSpace)
        {
            string tag = epgSpace.ObjectId.ToString();
            // The tag is the space's ObjectId as text; IsAssociatedToGroup later matches the
            // group's TagGuid against that same ObjectId.
            _groupCache[epgSpace] = CreateGroup(_projectVersion, EpgSpaceGroupDefinitionId, tag);
        }

        private static GroupOfRooms CreateGroup(
            ProjectVersion projectVersion,
            Guid groupDefinitionId,
            string tag)
        {
            var groupOfRooms = new GroupOfRooms(groupDefinitionId) {Tag = tag};
            // The handler is static, so the same delegate is removed again in RemoveEpgSpaceGroup.
            groupOfRooms.Rooms.ListChanged += RoomsOnListChanged;
            projectVersion.Groups.Add(groupOfRooms); 
            return groupOfRooms;
        }

        private void Remove(EpgSpace epgSpace)
        {
            RemoveEpgSpaceGroup(epgSpace);
        }

        private void RemoveEpgSpaceGroup(EpgSpace epgSpace)
        {
            // On a cache miss the project is scanned, but TryGetEpgSpaceGroup stores any found
            // group in the cache, so the second TryRemove drops that fresh entry again.
            if (!_groupCache.TryRemove(epgSpace, out GroupOfRooms group) &&
                TryGetEpgSpaceGroup(epgSpace, out Group foundGroup))
            {
                group = (GroupOfRooms) foundGroup;
                _groupCache.TryRemove(epgSpace, out _);
            }

            // If neither the cache nor the project holds a group for the space, removal does
            // nothing.
            if (group != null)
            {
                group.Rooms.ListChanged -= RoomsOnListChanged;
                _projectVersion.Groups.Remove(group);
            }
        }

        private static void RoomsOnListChanged(object sender, ListChangedEventArgs e)
        {
            // IBindingList of specific type cannot be cast to non-generic type,
            // so sender has to be case to IEnumerable<Room>.
            if (sender is IEnumerable<Room> rooms &&
                e.ListChangedType == ListChangedType.ItemAdded)
            {
                // NewIndex is the position of the added room; its CachedEpgSpace is cleared
                // whenever it enters any group's Rooms list.
                Room newRoom = rooms.ElementAt(e.NewIndex);
                newRoom.CachedEpgSpace = null;
            }
        }

        public virtual Group GetOrCreateEpgSpaceGroup(EpgSpace epgSpace)
        {
            if (!TryGetEpgSpaceGroup(epgSpace, out Group group))
            {
                CreateEpgSpaceGroup(epgSpace);
                // CreateEpgSpaceGroup puts the new group only in the cache, so it is read back
                // from there.
                group = _groupCache[epgSpace];
            }
            return group;
        }

        internal virtual bool TryGetEpgSpaceGroup(EpgSpace epgSpace, out Group group)
        {
            if (epgSpace == null)
            {
                throw new ArgumentNullException(nameof(epgSpace));
            }

            group = null;

            if (_groupCache.TryGetValue(epgSpace, out GroupOfRooms epgSpaceGroup))
            {
                group = epgSpaceGroup;
            }

            if (group == null)
            {
                // SingleOrDefault returns null when nothing matches and throws
                // InvalidOperationException if two groups carry the same space's tag.
                group = _projectVersion.Groups
                    .SingleOrDefault(x =>
                        x.DefinitionId == EpgSpaceGroupDefinitionId &&
                        IsAssociatedToGroup(epgSpace, x.TagGuid));

                if (group != null)
                {
                    _groupCache[epgSpace] = (GroupOfRooms)group;
                }
            }

            return group != null;
        }

        public virtual bool TryGetEpgSpace(Group group, out EpgSpace epgSpace)
        {
            if (group == null)
            {
                throw new ArgumentNullException(nameof(group));
            }

            // Groups of any other definition give false without scanning the spaces.
            epgSpace = group.DefinitionId == EpgSpaceGroupDefinitionId
                ? _projectVersion.EpgSpaces.SingleOrDefault(x => IsAssociatedToGroup(x, group.TagGuid))
                : null;

            return epgSpace != null;
        }

        private static bool IsAssociatedToGroup(EpgSpace epgSpace, Guid groupTagGuid)
        {
            return groupTagGuid == epgSpace.ObjectId;
        }
    }
}
