/*
 * Lets group definitions be assigned to rooms. It narrows the shared data-container presenter to
 * group definitions whose coupling level is Room, and uses each room itself as its associated
 * container.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class GroupDefinitionsForRoomsPresenter :
        GroupDefinitionsForDataContainersPresenter<NuoGui.DomainModel.ProjectModel.Room>
    {
        public GroupDefinitionsForRoomsPresenter(
            [NotNullAttribute] IGroupDefinitionsForDataContainersView view,
            [NotNullAttribute, ItemNotNull]
            ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
            [NotNullAttribute] IAssociationCollection<NuoGui.DomainModel.ProjectModel.Room> dataContainers, [NotNull] UndoRedoArea undoRedoArea) :
            base(view, groupDefinitions, dataContainers, undoRedoArea)
        {
        }

        /// <summary>
        /// Unlike the building presenter, this compares the coupling level only and does not
        /// resolve a coupled group definition.
        /// </summary>
        protected internal override bool MatchesCouplingLevel(
            [NotNullAttribute] GroupDefinitionBase groupDefinition)
        {
            if (groupDefinition == null)
            {
                throw new ArgumentNullException(nameof(groupDefinition));
            }

            return groupDefinition.DataContainerCouplingSpecification.CouplingLevel == CouplingLevel.Room;
        }

        /// <summary>
        /// The room is its own associated container; any other container type throws
        /// ArgumentException.
        /// </summary>
        internal override IPartOfGroups GetAssociatedDataContainer(
            IPartOfGroups partOfGroupsContainer)
        {
            var room = partOfGroupsContainer as NuoGui.DomainModel.ProjectModel.Room;
            if (room == null)
            {
                throw new ArgumentException("The specified part of groups container is not a room.");
            }

            return room;
        }
    }
}
