/*
 * Keeps one room group per building in the project version's groups and keeps it in step as
 * buildings are initialised, added, removed or reset. A group is looked up first in the cache,
 * then among the project groups by definition id and a tag equal to the building's ObjectId, and
 * otherwise created and registered. On init, each building group without a parent complex is
 * associated with a building complex group. Removing a building also deletes its PV panels and
 * unhooks its room listener. The room listener clears the cached building on each room added to a
 * group.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Operations
{
    internal class BuildingCollectionObserverHandler :
        ICollectionObserverHandler<Building>,
        IBuildingGroupAccess
    {
        /// <summary>
        /// Fixed definition ids that mark a group as a building complex or as one building's group;
        /// groups are classified only by comparing DefinitionId with these.
        /// </summary>
        private static readonly Guid BuildingComplexGroupDefinitionId = new Guid("7DEF6CAF-0B7A-4321-A427-0838DA0C5F38");
        private static readonly Guid BuildingGroupDefinitionId = new Guid("9415CCFD-503C-485A-A984-5C6851EC25E8");

        private readonly ProjectVersion _projectVersion;
        /// <summary>
        /// Building to room group map, filled by lookups and creation, cleared by Reset and emptied
        /// per building by Remove.
        /// </summary>
        private readonly ConcurrentDictionary<Building, GroupOfRooms> _groupCache =
            new ConcurrentDictionary<Building, GroupOfRooms>();

        public BuildingCollectionObserverHandler(ProjectVersion projectVersion)
        {
            _projectVersion = projectVersion;
        }

        public void Init(IEnumerable<Building> initialItems)
        {
            foreach (var item in initialItems)
                Init(item);
        }

        public void Add(IEnumerable<Building> newItems)
        {
            foreach (var item in newItems)
                Add(item);
        }

        public void Remove(IEnumerable<Building> oldItems)
        {
            foreach (var item in oldItems)
                Remove(item);
        }

        public void Reset(IEnumerable<Building> newItems)
        {
            // The cache is dropped before rebuilding, so groups already in the project are found
            // again through their tag and missing ones are created.
            _groupCache.Clear();
            foreach (var item in newItems)
                GetOrCreateBuildingGroup(item);
        }

        private void Init(Building building)
        {
            var group = GetOrCreateBuildingGroup(building);
            // The returned group came from the cache, which holds GroupOfRooms, so the cast
            // exposes Rooms for the listener.
            var groupOfRooms = (GroupOfRooms)group;
            _groupCache[building] = groupOfRooms;
            groupOfRooms.Rooms.ListChanged += RoomsOnListChanged;

            // A parent complex that already exists in loaded data is kept; only unattached
            // building groups are associated.
            if (!IsAssociatedToBuildingComplex(group))
                AssociateToCalculatedBuildingComplex(group);
        }

        private static bool IsAssociatedToBuildingComplex(IPartOfGroups buildingGroup) =>
            buildingGroup.TryGetParentGroup(BuildingComplexGroupDefinitionId, out _);

        private static bool IsBuildingComplex(Group group) =>
            group.DefinitionId == BuildingComplexGroupDefinitionId;

        /// <summary>
        /// Prefers the first complex marked UseInCalculations, then the first complex of any kind,
        /// else creates one. Example: complex A (not calculated) and complex B (calculated) gives
        /// B.
        /// </summary>
        private void AssociateToCalculatedBuildingComplex(IPartOfGroups buildingGroup) =>
            ((_projectVersion.Groups.FirstOrDefault(x => IsBuildingComplex(x) && x.UseInCalculations)
              ?? _projectVersion.Groups.FirstOrDefault(IsBuildingComplex))
             ?? CreateBuildingComplex()).Associate(buildingGroup);

        private Group CreateBuildingComplex()
        {
            var group = NewBuildingComplex();
            // The numbered name keeps it distinct among existing groups; flagging and adding it
            // lets the next building pick it via the first search.
            group.SetNumberedName(Resources.BuildingComplex, _projectVersion.Groups);
            group.UseInCalculations = true;
            _projectVersion.Groups.Add(group);
            return group;
        }

        /// <summary>
        /// Overridable creation point; CreateBuildingComplex names, flags and registers whatever
        /// this returns.
        /// </summary>
        internal virtual Group NewBuildingComplex()
        {
            return new GroupOfGroups(BuildingComplexGroupDefinitionId);
        }

        private void Add(Building building)
        {
            GetOrCreateBuildingGroup(building);

            // A new building becomes the calculated one only while the project has none, so later
            // additions leave the first in place.
            if (_projectVersion.CalculatedBuilding == null)
                building.UseInCalculations = true;
        }

        private void CreateBuildingGroup(Building building)
        {
            // The tag is the ObjectId as text; TryGetBuildingGroup later matches it through the
            // group's TagGuid.
            var tag = building.ObjectId.ToString();
            // Returns early when a non-null group is already cached, so repeated calls create no
            // second group.
            if (_groupCache.TryGetValue(building, out var groupOfRooms) && groupOfRooms != null)
            {
                return;
            }

            var newGroup = CreateGroup(_projectVersion, BuildingGroupDefinitionId, tag);
            _groupCache[building] = newGroup;
        }

        private static GroupOfRooms CreateGroup(ProjectVersion projectVersion, Guid groupDefinitionId, string tag)
        {
            var buildingGroup = new GroupOfRooms(groupDefinitionId) { Tag = tag };
            var group = buildingGroup;
            // The room listener is attached before the group joins the project groups.
            group.Rooms.ListChanged += RoomsOnListChanged;
            projectVersion.Groups.Add(group);
            return group;
        }

        private void Remove(Building building)
        {
            // PV panels that reference the building are removed first, then its group.
            RemoveFromPvPanels(building);
            RemoveBuildingGroup(building);
        }

        private void RemoveFromPvPanels(Building building)
        {
            // ToArray snapshots the matches so removing panels does not change the sequence being
            // enumerated.
            foreach (var panel in _projectVersion.Geometry.PvPanels
                .Where(x => x.Building == building)
                .ToArray())
                _projectVersion.Geometry.PvPanels.Remove(panel);
        }

        private void RemoveBuildingGroup(Building building)
        {
            // Only cached groups are unhooked and removed from the project groups.
            if (!_groupCache.TryRemove(building, out var groupOfRooms))
                return;
            groupOfRooms.Rooms.ListChanged -= RoomsOnListChanged;
            _projectVersion.Groups.Remove(groupOfRooms);
        }

        private static void RoomsOnListChanged(object sender, ListChangedEventArgs e)
        {
            // For an added item NewIndex points at the new room, whose cached building is cleared;
            // other change types are ignored.
            if (sender is IEnumerable<Room> rooms && e.ListChangedType == ListChangedType.ItemAdded)
                rooms.ElementAt(e.NewIndex).CachedBuilding = null;
        }

        public virtual Group GetOrCreateBuildingGroup(Building building)
        {
            // Creation happens only when neither cache nor project holds the group; afterwards the
            // cache has an entry for the building.
            if (!TryGetBuildingGroup(building, out var group))
            {
                CreateBuildingGroup(building);
                group = _groupCache[building];
            }

            return group;
        }

        private bool TryGetBuildingGroup(Building building, out Group group)
        {
            if (building == null)
                throw new ArgumentNullException(nameof(building));

            group = null;
            if (_groupCache.TryGetValue(building, out var groupOfRooms))
                group = groupOfRooms;

            // Cache miss: searches project groups with the building definition id whose TagGuid
            // equals the ObjectId; SingleOrDefault throws on several matches, and a found group is
            // cached.
            if (group == null)
            {
                group = _projectVersion.Groups.SingleOrDefault(x => x.DefinitionId == BuildingGroupDefinitionId && IsAssociatedToGroup(building, x.TagGuid));
                if (group != null)
                    _groupCache[building] = (GroupOfRooms)group;
            }

            return group != null;
        }

        public virtual bool TryGetBuilding(Group group, out Building building)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));

            // Only building groups map back, to the single building whose ObjectId equals the
            // group's TagGuid; any other group yields false.
            building = group.DefinitionId == BuildingGroupDefinitionId
                ? _projectVersion.Buildings.SingleOrDefault(x => IsAssociatedToGroup(x, group.TagGuid))
                : null;
            return building != null;
        }

        private static bool IsAssociatedToGroup(Building building, Guid groupTagGuid)
        {
            return groupTagGuid == building.ObjectId;
        }
    }
}
