/*
 * Provides the library-item operations for domestic hot water distribution items: the title shown,
 * the library the operations act on, and duplication. Duplicating an item makes a domain copy,
 * adds it to the DistributionDhwLibrary of the base class's Libraries, and returns it.
 * GetLibraryItems returns that same library, so a duplicate is part of the items the base class
 * works on once it has been created.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionDhwView
{
    /// <summary>
    /// Represents the presenter which manage instances of <see cref="DistributionDhw"/>.
    /// </summary>
    public class DistributionDhwOperationsPresenter : LibraryItemsOperationsPresenter<DistributionDhw>
    {
        /// <inheritdoc />
        public DistributionDhwOperationsPresenter(ILibraryItemsOperationsView<DistributionDhw> view,
                                                  IProjectManager projectManager,
                                                  EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        /// <inheritdoc />
        public override string LibraryItemTitle => DistributionDhwOperationsPresenterResources.DistributionDomesticHotWater;

        /// <inheritdoc />
        protected override DistributionDhw DuplicateLibraryItem(DistributionDhw libraryItemToDuplicated)
        {
            // The as cast gives null when the copy is not a DistributionDhw, and that value is
            // then added and returned unchanged.
            var prototype = libraryItemToDuplicated.DoDomainCopy(null, true) as DistributionDhw;
            // The copy is put into the library before it is returned, so the caller gets an item
            // that is already listed.
            Libraries.DistributionDhwLibrary.Add(prototype);

            return prototype;
        }

        /// <inheritdoc />
        protected override IAssociationCollection<DistributionDhw> GetLibraryItems()
        {
            return Libraries.DistributionDhwLibrary;
        }
    }
}
