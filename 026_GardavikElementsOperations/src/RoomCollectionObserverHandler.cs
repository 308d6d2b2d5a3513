/*
 * Keeps a room's associations in line as rooms are added to or removed from the project version.
 * When a room is added, it gets a building, an EPG space and one group for each room-level group
 * definition. For each of these, it reuses the first existing candidate and creates and numbers a
 * new one only when none exists. When a room is removed, it is detached from buildings, EPG spaces
 * and parent groups. The control-room and thermal-bridge entries that point to it are deleted, and
 * its cell is cleared.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Operations
{
    internal class RoomCollectionObserverHandler : Common.ICollectionObserverHandler<Room>
    {
        private readonly ProjectVersion _projectVersion;
        private readonly IGroupDefinitionFilter _groupDefinitionFilter;
        private readonly GroupFactory _groupFactory;

        public RoomCollectionObserverHandler(
            ProjectVersion projectVersion, 
            IGroupDefinitionFilter groupDefinitionFilter,
            GroupFactory groupFactory)
        {
            _projectVersion = projectVersion;
            _groupDefinitionFilter = groupDefinitionFilter;
            _groupFactory = groupFactory;
        }

        /// <summary>
        /// Init and Reset do nothing, so rooms present at start or after a reset are not associated
        /// here; only Add and Remove act.
        /// </summary>
        public void Init(IEnumerable<Room> initialItems)
        {
        }

        public void Add(IEnumerable<Room> newItems)
        {
            foreach (var newItem in newItems)
            {
                Add(newItem);
            }
        }

        public void Remove(IEnumerable<Room> oldItems)
        {
            foreach (var oldItem in oldItems)
            {
                Remove(oldItem);
            }
        }

        public void Reset(IEnumerable<Room> newItems)
        {
        }

        /// <summary>
        /// Each step acts only when the room lacks that association, so adding a room that is
        /// already fully associated leaves it unchanged.
        /// </summary>
        private void Add(Room room)
        {
            if (!IsAssociatedToBuilding(room))
            {
                AssociateToCalculatedBuilding(room);
            }

            if (!IsAssociatedToEpgSpace(room))
            {
                AssociateToFirstEpgSpace(room);
            }

            AssociateToParentGroups(room);
        }

        private bool IsAssociatedToBuilding(Room room)
        {
            return _projectVersion.Buildings.Any(x => x.IsAssociatedToRoom(room));
        }

        private void AssociateToCalculatedBuilding(Room room)
        {
            // Fallback order: with no calculated building but two buildings the first is used;
            // with no buildings at all a new one is created and added.
            var building = _projectVersion.CalculatedBuilding ??
                           _projectVersion.Buildings.FirstOrDefault() ??
                           CreateBuilding();
            building.AssociateRoom(room);
        }

        private Building CreateBuilding()
        {
            Building building = NewBuilding();
            // Naming runs against the existing buildings before the new one is added, so it is
            // numbered among them.
            building.SetNumberedName(_projectVersion.Buildings);
            _projectVersion.SetDefaultTemplates(building);
            _projectVersion.Buildings.Add(building);

            return building;
        }

        // Overridable for unit testing
        internal virtual Building NewBuilding()
        {
            return new Building();
        }

        private bool IsAssociatedToEpgSpace(Room room)
        {
            return _projectVersion.EpgSpaces.Any(x => x.IsAssociatedToRoom(room));
        }

        private void AssociateToFirstEpgSpace(Room room)
        {
            // The first space in the list is reused; a new space is made only when the list is
            // empty.
            EpgSpace epgSpace = _projectVersion.EpgSpaces.FirstOrDefault() ?? CreateEpgSpace();
            epgSpace.AssociateRoom(room);
        }

        private EpgSpace CreateEpgSpace()
        {
            EpgSpace epgSpace = NewEpgSpace();
            epgSpace.SetNumberedName(_projectVersion.EpgSpaces);
            _projectVersion.EpgSpaces.Add(epgSpace);

            return epgSpace;
        }

        // Overridable for unit testing
        internal virtual EpgSpace NewEpgSpace()
        {
            return new EpgSpace();
        }

        private void AssociateToParentGroups(Room room)
        {
            // Only definitions whose coupling level is Room are considered; all others are
            // skipped.
            var parentGroupDefinitions =
                _groupDefinitionFilter.Definitions.Where(x => x.DataContainerCouplingSpecification.CouplingLevel ==
                                                              CouplingLevel.Room);

            foreach (var parentGroupDefinition in parentGroupDefinitions)
            {
                AssociateToParentGroup(room, parentGroupDefinition);
            }
        }

        private void AssociateToParentGroup(Room room, GroupDefinitionBase groupDefinition)
        {
            if (!IsAssociatedToParentGroup(room, groupDefinition))
            {
                AssociateToFirstGroup(room, groupDefinition);
            }
        }

        private bool IsAssociatedToParentGroup(Room room, GroupDefinitionBase groupDefinition)
        {
            // Only the returned bool matters; the found group is discarded.
            return room.TryGetParentGroup(groupDefinition.TypeId, out Group group);
        }

        private void AssociateToFirstGroup(Room room, GroupDefinitionBase groupDefinition)
        {
            // Picks the first group of this definition regardless of its other members; a new
            // group is created only when none exists.
            Group group = _projectVersion.Groups.FirstOrDefault(x => x.DefinitionId == groupDefinition.TypeId) ??
                          CreateGroup(groupDefinition);
            group.Associate(room);
        }

        private Group CreateGroup(GroupDefinitionBase groupDefinition)
        {
            Group group = _groupFactory.CreateGroup(groupDefinition);

            group.SetNumberedName(groupDefinition.Caption, _projectVersion.Groups);

            // UseInCalculations is set only when the definition is relevant; otherwise the
            // factory's value stays.
            if (groupDefinition.CalculatedIsRelevant)
            {
                group.UseInCalculations = true;
            }

            _projectVersion.Groups.Add(group);

            return group;
        }

        /// <summary>
        /// Undoes what Add set up and also deletes the control-room and thermal-bridge entries that
        /// refer to the room.
        /// </summary>
        private void Remove(Room room)
        {
            DeassociateFromBuilding(room);
            DeassociateFromEpgSpace(room);
            DeassociateFromParentGroups(room);
            RemoveFromDistributionNetControlRooms(room);
            RemoveFromAhuControlRooms(room);
            RemoveFromThermalBridges(room);

            // Remove cell so room is not visible for archetype processing anymore.
            room.Cell = null;
        }

        private void DeassociateFromBuilding(Room room)
        {
            // Every building is visited, not just one, so the room is detached from any that hold
            // it.
            foreach (var building in _projectVersion.Buildings)
            {
                building.DeassociateRoom(room);
            }
        }

        private void DeassociateFromEpgSpace(Room room)
        {
            foreach (var epgSpace in _projectVersion.EpgSpaces)
            {
                epgSpace.DeassociateRoom(room);
            }
        }

        private static void DeassociateFromParentGroups(IPartOfGroups room)
        {
            // ToArray takes a snapshot so the loop does not enumerate the parent groups while
            // Deassociate changes them.
            foreach (var item in room.GetParentGroups().ToArray())
            {
                item.Deassociate(room);
            }
        }

        private void RemoveFromDistributionNetControlRooms(Room room)
        {
            // Matches are copied with ToArray first, since removing items from the collection
            // while its Where query is still being enumerated would fail.
            var controlledDistributionNetControlRooms =
                _projectVersion.DistributionNetControlRooms
                    .Where(x => x.ControlRoom == room)
                    .ToArray();
            foreach (var item in controlledDistributionNetControlRooms)
            {
                _projectVersion.DistributionNetControlRooms.Remove(item);
            }
        }

        private void RemoveFromAhuControlRooms(Room room)
        {
            var controlledAhuControlRooms = 
                _projectVersion.AhuControlRooms
                    .Where(x => x.ControlRoom == room)
                    .ToArray();
            foreach (var item in controlledAhuControlRooms)
            {
                _projectVersion.AhuControlRooms.Remove(item);
            }
        }

        private void RemoveFromThermalBridges(Room room)
        {
            var controlledThermalBridges =
                _projectVersion.ThermalBridges
                    .Where(x => x.Room == room)
                    .ToArray();
            foreach (var item in controlledThermalBridges)
            {
                _projectVersion.ThermalBridges.Remove(item);
            }
        }
    }
}
