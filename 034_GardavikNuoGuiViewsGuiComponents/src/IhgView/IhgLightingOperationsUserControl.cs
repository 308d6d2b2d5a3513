/*
 * Lists IhgLighting library items in a grid with Name and PowerText columns, beside a detail
 * editor for the current item. Construction resolves the event aggregator and project manager and
 * hands them to a presenter that takes this control as its view. The editor itself is built later,
 * when the base's EndInitView calls CreateUserControlBase.
 */
using System.Collections.Generic;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.IhgView;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    public class IhgLightingOperationsUserControl : LibraryItemsOperationsUserControl<IhgLighting>, ILibraryItemsOperationsView<IhgLighting>
    {
        public IhgLightingOperationsUserControl(ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            var presenter = new IhgLightingOperationsPresenter(this, projectManager, eventAggregator);
            Presenter = presenter;
            Text = presenter.LibraryItemTitle;
        }

        /// <summary>
        /// Name is sorted ascending through the inherited ColumnsSortIndicators; PowerText gets no
        /// sort indicator.
        /// </summary>
        protected override IList<string> ColumnsVisible => new List<string> { "Name", "PowerText" };

        protected override Dictionary<string, string> HeaderCaption => new Dictionary<string, string> { { "Name", PublicResources.Name }, { "PowerText", PublicResources.Power } };

        /// <summary>
        /// Turns on the grid refresh that the base runs after each model change.
        /// </summary>
        protected override bool RefreshGridWhenPropertyChanged => true;

        protected override BindingUserControl CreateUserControlBase()
        {
            // Bound to the same binding source as the grid, so moving the current row changes the
            // item being edited.
            return new IhgLightingUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
