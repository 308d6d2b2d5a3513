/*
 * Adapts the generic library-items operations presenter to solar collectors. It supplies the
 * title, the collection the base presenter works on, and how one collector is duplicated.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView
{
    public class SolarCollectorOperationsPresenter : LibraryItemsOperationsPresenter<SolarCollector>
    {
        public SolarCollectorOperationsPresenter(
            ILibraryItemsOperationsView<SolarCollector> view,
            IProjectManager projectManager, EventAggregator eventAggregator)
            : base(view, projectManager, eventAggregator)
        {
        }

        public override string LibraryItemTitle
        {
            get { return SolarCollectorOperationsPresenterResources.SolarCollectors; }
        }

        /// <summary>
        /// Makes a domain copy, with null and true as the arguments, and adds it to the solar
        /// collector library before returning it. The caller gets an item that is already in the
        /// library. The as-cast gives null if the copy is not a SolarCollector.
        /// </summary>
        protected override SolarCollector DuplicateLibraryItem(SolarCollector libraryItemToDuplicated)
        {
            var solarCollector = libraryItemToDuplicated.DoDomainCopy(null, true) as SolarCollector;
            Libraries.SolarCollectorLibrary.Add(solarCollector);
            return solarCollector;
        }

        /// <summary>
        /// This is the same collection that DuplicateLibraryItem adds copies to.
        /// </summary>
        protected override DomainModel.Library.Collections.IAssociationCollection<SolarCollector> GetLibraryItems() =>
    Libraries.SolarCollectorLibrary;
    }
}
