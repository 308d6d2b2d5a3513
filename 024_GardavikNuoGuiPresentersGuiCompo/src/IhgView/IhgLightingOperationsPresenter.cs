/*
 * Supplies what a library item operations presenter needs for IhgLighting items: the displayed
 * title from resources, the IhgLighting library as the item collection, and a duplicate operation.
 * The duplicate comes from DoDomainCopy and is stored in that same library, which GetLibraryItems
 * exposes, before it is returned.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgLightingOperationsPresenter : LibraryItemsOperationsPresenter<IhgLighting>
    {
        public IhgLightingOperationsPresenter(ILibraryItemsOperationsView<IhgLighting> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        /// <summary>
        /// Read from the resource class rather than fixed text.
        /// </summary>
        public override string LibraryItemTitle
        {
            get { return IhgLightingOperationsPresenterResources.IhgLighting; }
        }

        protected override IhgLighting DuplicateLibraryItem(IhgLighting libraryItemToDuplicated)
        {
            IhgLighting newIhgLighting = libraryItemToDuplicated.DoDomainCopy(null, true) as IhgLighting;
            Libraries.IhgLightingLibrary.Add(newIhgLighting);

            return newIhgLighting;
        }

        /// <summary>
        /// Same collection that DuplicateLibraryItem adds to.
        /// </summary>
        protected override Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<IhgLighting> GetLibraryItems()
        {
            return Libraries.IhgLightingLibrary;
        }
    }
}
