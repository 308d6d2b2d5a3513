/*
 * Builds the photovoltaic form of the generic library item operations control, wiring a presenter
 * from service-locator dependencies and giving it a detail control bound to the item grid's data.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.Views.Library.List;

    public class PhotoVoltaicOperationsUserControl : LibraryItemsOperationsUserControl<PhotoVoltaicOnly>, IPhotoVoltaicOperationsView
    {
        public PhotoVoltaicOperationsUserControl(ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            // Presenter must be assigned before Text is set, because the title is read from it
            // through a cast to this presenter type.
            Presenter = new PhotoVoltaicOperationsPresenter(this, projectManager, eventAggregator);

            Text = ((PhotoVoltaicOperationsPresenter)Presenter).LibraryItemTitle;
        }

        protected override BindingUserControl CreateUserControlBase()
        {
            // Passing the grid's binding source lets the detail control share the list's data and
            // current item; the cast requires a GridListControlBase grid.
            return new PhotoVoltaicUserControl(((GridListControlBase)LibraryItemsGridList).BindingSource, ComponentInputModeType);
        }
    }
}
