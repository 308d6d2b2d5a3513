/*
 * Sets up the editor for solar collectors inside the generic library-item operations control. The
 * constructor gets the event aggregator and project manager from the service locator, builds the
 * presenter with this control as its view, and takes the window text from that presenter. The
 * override supplies the detail editor and gives it the grid list's binding source, so the editor
 * shows the selected row.
 */
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView
{
    public class SolarCollectorOperationsUserControl : LibraryItemsOperationsUserControl<SolarCollector>, ILibraryItemsOperationsView<SolarCollector>
    {
        public SolarCollectorOperationsUserControl(Presenters.Library.ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            Presenter = new SolarCollectorOperationsPresenter(this, projectManager, eventAggregator);
            // The cast works only because Presenter was assigned a
            // SolarCollectorOperationsPresenter on the line above.
            Text = ((SolarCollectorOperationsPresenter)Presenter).LibraryItemTitle;
        }

        [NotNull]
        protected override BindingUserControl CreateUserControlBase()
        {
            // Sharing the grid's BindingSource means the list and the editor have the same current
            // item.
            return new SolarCollectorUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
