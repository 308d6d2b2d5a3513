/*
 * Specializes the generic group definitions grid component for buildings by supplying its
 * presenter. The constructor passes the grid, the building collection and the undo/redo area to
 * the base. CreatePresenter builds a GroupDefinitionsForBuildingsPresenter from the filter's
 * definitions together with the collection and undo area it receives.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.Elements.Views.Plugin
{
    public class GroupDefinitionsForBuildingsComponent : GroupDefinitionsForDataContainersComponent<Building>
    {
        public GroupDefinitionsForBuildingsComponent(UltraGrid grid, IAssociationCollection<Building> dataContainers, UndoRedoArea undoRedoArea)
            : base(grid, dataContainers, undoRedoArea)
        {
        }

        /// <summary>
        /// A null filter throws ArgumentNullException before any presenter is built. Only the
        /// filter's Definitions reach the presenter.
        /// </summary>
        protected override Presenter<IGroupDefinitionsForDataContainersView> CreatePresenter(IAssociationCollection<Building> dataContainers,
                                                                                             UndoRedoArea undoRedoArea,
                                                                                             [NotNull] IGroupDefinitionFilter groupDefinitionFilter)
        {
            if (groupDefinitionFilter == null) throw new ArgumentNullException(nameof(groupDefinitionFilter));
            return new GroupDefinitionsForBuildingsPresenter(this, groupDefinitionFilter.Definitions, dataContainers, undoRedoArea);
        }
    }
}
