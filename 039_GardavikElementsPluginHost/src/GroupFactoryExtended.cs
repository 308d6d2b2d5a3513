/*
 * Maps between groups and the module data containers behind them, in both directions, on top of
 * GroupFactory. GetWrappedDataContainers turns containers into IPartOfGroups wrappers. It takes
 * them from the rooms provider or the groups provider, chosen by the coupling level of the group
 * definition. GetDataContainers goes the other way, from a group of rooms or a group of groups to
 * the ModuleDataContainer of each member. Groups coupled to nothing have no containers in either
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.Operations;
using Gardavik.Plugin.Framework;
using DataContainerBase = Gardavik.Plugin.Framework.DataContainerBase;

namespace Gardavik.Elements.PluginHost
{
    public class GroupFactoryExtended : GroupFactory
    {
        private readonly ModuleRoomsProvider _roomsProvider;
        private readonly ModuleGroupsProvider _groupsProvider;

        /// <summary>
        /// Both providers are required by GetWrappedDataContainers, which throws if either one is
        /// null.
        /// </summary>
        internal GroupFactoryExtended(ModuleRoomsProvider roomsProvider, ModuleGroupsProvider groupsProvider)
        {
            _roomsProvider = roomsProvider;
            _groupsProvider = groupsProvider;
        }

        public virtual IEnumerable<IPartOfGroups> GetWrappedDataContainers(GroupDefinitionBase groupDefinition, IEnumerable<DataContainerBase> dataContainers)
        {
            if (_roomsProvider == null || _groupsProvider == null)
            {
                throw new InvalidOperationException("The group factory is not initialized properly for obtaining the wrapped data containers.");
            }
            if (groupDefinition is null)
            {
                throw new ArgumentNullException("groupDefinition");
            }
            // The returned sequences are built with Select, which is lazy. A container of the
            // wrong type fails its RoomBase or GroupBase cast only when the caller enumerates the
            // result, not during this call.
            switch (groupDefinition.DataContainerCouplingSpecification.CouplingLevel)
            {
                case CouplingLevel.None:
                    // Null or empty input is accepted and gives an empty sequence, but even one
                    // container throws.
                    if (dataContainers != null && dataContainers.Any())
                    {
                        throw new InvalidOperationException("Groups of " + groupDefinition.Caption + " cannot have data containers");
                    }
                    return Enumerable.Empty<IPartOfGroups>();
                case CouplingLevel.Room:
                    // For the Room and Group levels, null input gives null rather than an empty
                    // sequence, so callers must check for null.
                    if (dataContainers == null)
                    {
                        return null;
                    }
                    return dataContainers.Cast<RoomBase>().Select((RoomBase x) => _roomsProvider.GetWrappedDataContainer(x));
                case CouplingLevel.Group:
                    if (dataContainers == null)
                    {
                        return null;
                    }
                    return dataContainers.Cast<GroupBase>().Select((GroupBase x) => _groupsProvider.GetWrappedDataContainer(x));
                default:
                    throw new InvalidOperationException("Cannot get data containers for " + groupDefinition.Caption);
            }
        }

        public virtual IEnumerable<DataContainerBase> GetDataContainers(Group group)
        {
            if (group is null)
            {
                throw new ArgumentNullException("group");
            }
            // Each member's ModuleDataContainer is cast lazily as well, so a mismatched container
            // type only shows up during enumeration.
            if (group is GroupOfRooms groupOfRooms)
            {
                return groupOfRooms.Rooms.Select((Room x) => (RoomBase)x.ModuleDataContainer);
            }
            if (group is GroupOfGroups groupOfGroups)
            {
                return groupOfGroups.Groups.Select((Group x) => (GroupBase)x.ModuleDataContainer);
            }
            if (group is GroupOfNone)
            {
                return Enumerable.Empty<DataContainerBase>();
            }
            // Any Group subtype other than the three handled above throws.
            throw new InvalidOperationException("Unexpected group type for group: " + group.Name);
        }
    }
}
