/*
 * Supplies the construction-specific parts of the shared library item operations: the title shown,
 * the construction library as the item collection, and duplication of a construction.
 */
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView
{
  public class ConstructionOperationsPresenter : LibraryItemsOperationsPresenter<Construction>
  {
    #region Constructors

    public ConstructionOperationsPresenter(ILibraryItemsOperationsView<Construction> view, IProjectManager projectManager, EventAggregator eventAggregator) :
      base(view, projectManager, eventAggregator)
    {
    }

    #endregion

    #region Properties

    public override string LibraryItemTitle => ConstructionOperationsPresenterResources.Constructions;

    #endregion

    #region Methods

    protected override Construction DuplicateLibraryItem(Construction libraryItemToDuplicated)
    {
      // The copy made by DoDomainCopy(null, true) is added to the same construction library that
      // GetLibraryItems returns, so it appears beside its source.
      var duplicated = libraryItemToDuplicated.DoDomainCopy(null, true) as Construction;
      Libraries.ConstructionLibrary.Add(duplicated);
      return duplicated;
    }

    protected override IAssociationCollection<Construction> GetLibraryItems()
    {
      return Libraries.ConstructionLibrary;
    }

    #endregion
  }
}
