/*
 * Fills in the IhgEquipment-specific parts of a library item operations presenter: its title
 * resource, the IhgEquipment library as the item list, and duplication. DoDomainCopy makes the
 * duplicate, which is added to the same library that GetLibraryItems returns, so the copy joins
 * that list at once.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
    public class IhgEquipmentOperationsPresenter : LibraryItemsOperationsPresenter<IhgEquipment>
    {
        public IhgEquipmentOperationsPresenter(ILibraryItemsOperationsView<IhgEquipment> view, IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        public override string LibraryItemTitle
        {
            get { return IhgEquipmentOperationsPresenterResources.IhgEquipment; }
        }

        protected override IhgEquipment DuplicateLibraryItem(IhgEquipment libraryItemToDuplicated)
        {
            IhgEquipment newIhgEquipment = libraryItemToDuplicated.DoDomainCopy(null, true) as IhgEquipment;
            // The library holds the copy before the method returns it to the caller.
            Libraries.IhgEquipmentLibrary.Add(newIhgEquipment);

            return newIhgEquipment;
        }

        protected override Gardavik.NuoGui.DomainModel.Library.Collections.IAssociationCollection<IhgEquipment> GetLibraryItems()
        {
            return Libraries.IhgEquipmentLibrary;
        }
    }
}
