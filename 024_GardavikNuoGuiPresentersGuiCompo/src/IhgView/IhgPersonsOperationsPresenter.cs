/*
 * Adapts the library item operations presenter to IhgPersons items by naming the item kind from
 * resources, pointing the item list at the IhgPersons library, and defining duplication.
 * DoDomainCopy produces the duplicate, which is added to that library so GetLibraryItems includes
 * it.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgPersonsOperationsPresenter : LibraryItemsOperationsPresenter<IhgPersons>
    {
        public IhgPersonsOperationsPresenter(ILibraryItemsOperationsView<IhgPersons> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        public override string LibraryItemTitle
        {
            get { return IhgPersonsOperationsPresenterResources.IhgPersons; }
        }

        protected override IhgPersons DuplicateLibraryItem(IhgPersons libraryItemToDuplicated)
        {
            IhgPersons newIhgPersons = libraryItemToDuplicated.DoDomainCopy(null, true) as IhgPersons;
            // Storing the copy here means the caller receives an item already in the library.
            Libraries.IhgPersonsLibrary.Add(newIhgPersons);

            return newIhgPersons;
        }

        /// <summary>
        /// Same library DuplicateLibraryItem adds to.
        /// </summary>
        protected override Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<IhgPersons> GetLibraryItems()
        {
            return Libraries.IhgPersonsLibrary;
        }
    }
}
