/*
 * Fits the photovoltaic library into the generic library-item operations presenter by supplying
 * its item list, its title and how to duplicate an entry.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView
{
    public class PhotoVoltaicOperationsPresenter : LibraryItemsOperationsPresenter<PhotoVoltaicOnly>
    {
        public PhotoVoltaicOperationsPresenter(ILibraryItemsOperationsView<PhotoVoltaicOnly> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        /// <summary>
        /// Copies the entry with DoDomainCopy and adds the copy to the photovoltaic library before
        /// returning it. The caller therefore gets an item already in the list that GetLibraryItems
        /// returns.
        /// </summary>
        protected override PhotoVoltaicOnly DuplicateLibraryItem(PhotoVoltaicOnly libraryItemToDuplicated)
        {
            var duplicatedResource = libraryItemToDuplicated.DoDomainCopy(null, true) as PhotoVoltaicOnly;
            Libraries.PhotoVoltaicLibrary.Add(duplicatedResource);
            return duplicatedResource;
        }

        protected override IAssociationCollection<PhotoVoltaicOnly> GetLibraryItems()
        {
            return Libraries.PhotoVoltaicLibrary;
        }

        public override string LibraryItemTitle => PhotoVoltaicOperationsPresenterResources.PhotoVoltaics;
    }
}
