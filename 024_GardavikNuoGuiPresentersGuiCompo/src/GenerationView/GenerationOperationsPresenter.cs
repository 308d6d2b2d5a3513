/*
 * Fills in the Generation-specific parts of a library item operations presenter: the title
 * resource for the item kind, the Generation library as the item list, and duplication. A
 * duplicate is made with DoDomainCopy and added to that same library, so it becomes part of the
 * collection GetLibraryItems returns.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class GenerationOperationsPresenter : LibraryItemsOperationsPresenter<Generation>
    {
        public GenerationOperationsPresenter(ILibraryItemsOperationsView<Generation> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        public override string LibraryItemTitle
        {
            get { return GenerationOperationsPresenterResources.Generation; }
        }

        protected override Generation DuplicateLibraryItem(Generation libraryItemToDuplicated)
        {
            Generation newGeneration = libraryItemToDuplicated.DoDomainCopy(null, true) as Generation;
            // Added before returning, so the caller gets an item already held by the library.
            Libraries.GenerationLibrary.Add(newGeneration);

            return newGeneration;
        }

        protected override Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<Generation> GetLibraryItems()
        {
            return Libraries.GenerationLibrary;
        }
    }
}
