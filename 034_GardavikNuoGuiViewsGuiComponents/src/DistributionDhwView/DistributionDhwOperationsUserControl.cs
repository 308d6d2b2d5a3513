/*
 * Builds the operations panel for distribution DHW library items: the constructor resolves shared
 * services and creates the presenter, and the factory override supplies the per-item editor.
 */
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.GuiComponents.DistributionDhwView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView
{
    public class DistributionDhwOperationsUserControl : LibraryItemsOperationsUserControl<DistributionDhw>, IDistributionDhwOperationsView
    {
        protected override BindingUserControl CreateUserControlBase()
        {
            // The editor gets the grid's binding source and this panel's input mode, so it works
            // on the same item list as the grid.
            return new DistributionDhwUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }

        public DistributionDhwOperationsUserControl(ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            var eventAggregrator = ServiceLocator.Container.Resolve<EventAggregator>();
            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            Presenter = new DistributionDhwOperationsPresenter(this, projectManager, eventAggregrator);
            // This must run after the presenter is assigned, because the panel title is read from
            // it.
            Text = ((DistributionDhwOperationsPresenter)Presenter).LibraryItemTitle;
        }
    }
}
