/*
 * Lets group definitions be assigned to buildings. It narrows the shared data-container presenter
 * to group definitions coupled to a building group definition, and maps each building to its
 * building group.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class GroupDefinitionsForBuildingsPresenter :
        GroupDefinitionsForDataContainersPresenter<Building>
    {
        public GroupDefinitionsForBuildingsPresenter(
            IGroupDefinitionsForDataContainersView view,
            [NotNullAttribute, ItemNotNull]
            ReadOnlyObservableCollection<GroupDefinitionBase>
                groupDefinitions,
            [NotNullAttribute] IAssociationCollection<Building> dataContainers,
            [NotNull] UndoRedoArea undoRedoArea)
            : base(view, groupDefinitions, dataContainers, undoRedoArea)
        {
        }

        /// <summary>
        /// True only when the coupling specification resolves to a group definition and that
        /// definition is a BuildingGroupDefinition; a specification that resolves to nothing gives
        /// false.
        /// </summary>
        protected internal override bool MatchesCouplingLevel(
            [NotNullAttribute] GroupDefinitionBase groupDefinition)
        {
            if (groupDefinition == null)
            {
                throw new ArgumentNullException(nameof(groupDefinition));
            }

            // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
            return groupDefinition.DataContainerCouplingSpecification.TryGetGroupDefinition(out var coupledGroupDefinition) &&
                   coupledGroupDefinition is BuildingGroupDefinition;
        }

        /// <summary>
        /// Returns the building's group, not the building itself. It throws ArgumentException when
        /// the container is not a building or the building has no group.
        /// </summary>
        internal override IPartOfGroups GetAssociatedDataContainer(
            IPartOfGroups partOfGroupsContainer)
        {
            if (partOfGroupsContainer is Building building && building.TryGetBuildingGroup(out var group))
            {
                return group;
            }

            throw new ArgumentException(
                "The specified part of groups container is not associated to a building group.");
        }
    }
}
