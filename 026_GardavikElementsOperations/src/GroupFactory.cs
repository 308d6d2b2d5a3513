/*
 * Maps a group definition's coupling level to a concrete group type, and maps a concrete group to
 * an observer that keeps its members' parent-group links matched to its member collection. Room
 * and group coupling produce GroupOfRooms and GroupOfGroups, and each of these gets an
 * AssociationCollectionObserver. None produces GroupOfNone, which gets no observer. Both methods
 * are virtual, so a subclass can replace either mapping.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Operations
{
    public class GroupFactory
    {
        public virtual Group CreateGroup(GroupDefinitionBase groupDefinition)
        {
            if (groupDefinition == null) 
                throw new ArgumentNullException(nameof(groupDefinition));

            switch (groupDefinition.DataContainerCouplingSpecification.CouplingLevel)
            {
                case CouplingLevel.Room:
                    return new GroupOfRooms(groupDefinition.TypeId);
                case CouplingLevel.Group:
                    return new GroupOfGroups(groupDefinition.TypeId);
                case CouplingLevel.None:
                    return new GroupOfNone(groupDefinition.TypeId);
                // Storey-based levels throw the same error as any level not listed.
                case CouplingLevel.StoreyblockConstruction:
                case CouplingLevel.Storey:
                case CouplingLevel.Storeyblock:
                default:
                    throw new InvalidOperationException("Cannot create a group for " + groupDefinition.Caption);
            }
        }

        public virtual bool TryCreateGroupObserver(Group group, out IDisposable observer)
        {
            if (group == null)
                throw new ArgumentNullException(nameof(group));

            switch (group)
            {
                case GroupOfRooms roomGroup:
                    var roomCollectionObserver = new AssociationCollectionObserver<Room>();
                    var roomObserverHandler = new PartOfGroupsCollectionObserverHandler(group);
                    // Init binds the observer to the group's Rooms collection and to a handler
                    // that records this group as a parent of each room it receives.
                    roomCollectionObserver.Init(roomGroup.Rooms, roomObserverHandler);
                    observer = roomCollectionObserver;
                    return true;
                case GroupOfGroups groupGroup:
                    var groupCollectionObserver = new AssociationCollectionObserver<Group>();
                    var groupObserverHandler = new PartOfGroupsCollectionObserverHandler(group);
                    groupCollectionObserver.Init(groupGroup.Groups, groupObserverHandler);
                    observer = groupCollectionObserver;
                    return true;
                case GroupOfNone _:
                    // Returning false with a null observer tells the caller there is nothing to
                    // store or dispose later.
                    observer = null;
                    return false;
                default:
                    // Any other Group subclass throws instead of returning false.
                    throw new InvalidOperationException("Unexpected group type for group: " + group.Name);
            }
        }
    }
}
