/*
 * Resolves any data container to the flat list of rooms it covers, and finds which group of a
 * given definition holds a room. ToRooms switches on the container's level, casts the container to
 * the matching domain type and hands it to one of the GetRooms overloads. Those overloads wrap a
 * single room, read the rooms of a project or building part, or, for a group, walk its members
 * recursively and remove duplicates. TryGetParentGroup reuses the group overload against the
 * current project version, which is fetched from the service locator each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Provides useful extension methods for working with objects of type <see cref="IDataContainer"/>
    /// </summary>
    public static class DataContainerExtensions
    {
        /// <summary>
        /// Gets a list of the rooms belonging to the container
        /// </summary>
        /// <param name="container">The container.</param>
        /// <returns></returns>
        public static IList<Room> ToRooms(this IDataContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Each cast assumes the container's level matches its runtime type, so a mismatch
            // raises InvalidCastException; a level not listed here yields an empty list rather
            // than an error.
            switch (container.ContainerLevel)
            {
                case ContainerLevel.Project:
                    return GetRooms((ProjectVersion)container);
                case ContainerLevel.Group:
                    return GetRooms((Group)container);
                case ContainerLevel.Room:
                    return GetRooms((Room)container);
                case ContainerLevel.BuildingPart:
                    return GetRooms((BuildingPart)container);
                default:
                    return new List<Room>();
            }
        }

        private static List<Room> GetRooms(ProjectVersion projectVersion)
        {
            return projectVersion.Rooms.ToList();
        }

        private static List<Room> GetRooms(Group group)
        {
            // Each member goes through the IPartOfGroups overload, so nested groups are flattened
            // recursively; Distinct drops a room reached twice, e.g. members holding rooms {A,B}
            // and {B,C} give {A,B,C}.
            return group.GetDataContainers().SelectMany(GetRooms).Distinct().ToList();
        }

        private static List<Room> GetRooms(IPartOfGroups partOfGroups)
        {
            var room = partOfGroups as Room;
            
            if (room != null)
            {
                return new List<Room> { room };
            }

            var group = partOfGroups as Group;

            if (group != null)
            {
                return GetRooms(group);
            }

            var building = partOfGroups as Building;

            if (building != null)
            {
                return building.GetRooms().ToList();
            }

            // A member that is neither a room, a group nor a building makes the whole group lookup
            // throw, not just skip that member.
            throw new ArgumentOutOfRangeException("partOfGroups");
        }

        private static List<Room> GetRooms(Room room)
        {
            return new List<Room> { room };
        }

        private static List<Room> GetRooms(BuildingPart buildingPart)
        {
            return buildingPart.GetRooms().ToList();
        }

        /// <summary>
        /// Tries to get the group of the given definition that contains the room.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <param name="groupDefinition">The group definition.</param>
        /// <param name="group">The group.</param>
        /// <returns></returns>
        public static bool TryGetParentGroup(this Room room, GroupDefinitionBase groupDefinition, out Group group)
        {
            // Only groups whose DefinitionId equals the definition's TypeId are searched, and the
            // first one in project order whose flattened rooms contain the room wins; if none
            // does, group is null and false is returned.
            group = ProjectManager.CurrentProjectVersion.Groups.Where(x => x.DefinitionId == groupDefinition.TypeId).FirstOrDefault(x => GetRooms(x).Contains(room));
            return group != null;
        }

        /// <summary>
        /// Resolved anew on every access, so each call sees whatever project manager is registered
        /// at that moment.
        /// </summary>
        private static IProjectManager ProjectManager { get { return ServiceLocator.Container.Resolve<IProjectManager>(); } }
    }
}
