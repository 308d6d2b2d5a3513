/*
 * Supplies the air handling unit (Ahu) pieces that the generic library-items operations presenter
 * needs: a title for the item kind, the collection to operate on, and duplication. Both the listed
 * items and new duplicates use the same Ahu library from Libraries, so a copy appears next to its
 * original.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView
{
    public class AirHandlingOperationsPresenter : LibraryItemsOperationsPresenter<Ahu>
    {
        public AirHandlingOperationsPresenter(ILibraryItemsOperationsView<Ahu> view, IProjectManager projectManager, EventAggregator eventAggregator) : base(view, projectManager, eventAggregator)
        {
        }

        public override string LibraryItemTitle
        {
            get { return AirHandlingOperationsPresenterResources.AirHandling; }
        }

        protected override Ahu DuplicateLibraryItem(Ahu libraryItemToDuplicated)
        {
            var ahu = libraryItemToDuplicated.DoDomainCopy(null, true) as Ahu;
            // The copy is added to the same collection GetLibraryItems returns, which makes the
            // duplicate visible in the operations list right away.
            Libraries.AhuLibrary.Add(ahu);
            return ahu;
        }

        protected override IAssociationCollection<Ahu> GetLibraryItems()
        {
            return Libraries.AhuLibrary;
        }
    }
}
