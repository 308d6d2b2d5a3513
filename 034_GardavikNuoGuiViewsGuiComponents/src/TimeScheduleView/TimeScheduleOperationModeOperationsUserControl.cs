/*
 * Shows operation-mode schedules in the library-items grid inherited from the base class, limited
 * to the Name and Percentage columns with localized headers. Editing of the selected schedule is
 * handed to a TimeScheduleOperationModeUserControl that shares the grid's binding source. The
 * constructor resolves the event aggregator and project manager from the service locator, builds
 * the presenter around this view, and then takes the control's caption from that presenter.
 */
using System.Collections.Generic;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;

namespace Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView
{
    public class TimeScheduleOperationModeOperationsUserControl : 	LibraryItemsOperationsUserControl<OperationModeSchedule>, ITimeScheduleOperationModeOperationsView
    {
        public TimeScheduleOperationModeOperationsUserControl(ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            Presenter = new TimeScheduleOperationModeOperationsPresenter(this, projectManager, eventAggregator);
            // The cast is needed because Presenter is typed by the base class. The caption can
            // only be read after the presenter has been assigned on the line above.
            Text = ((TimeScheduleOperationModeOperationsPresenter) Presenter).LibraryItemTitle;
        }

        /// <summary>
        /// Only these two columns are shown. Each entry must have a matching key in HeaderCaption
        /// to get a localized header.
        /// </summary>
        protected override IList<string> ColumnsVisible => new List<string> { "Name", "Percentage" };

        protected override Dictionary<string, string> HeaderCaption => new Dictionary<string, string>
        {
            {"Name", PublicResources.Name}, 
            {"Percentage", PublicResources.Percentage}
        };

        protected override bool RefreshGridWhenPropertyChanged => true;

        protected override BindingUserControl CreateUserControlBase()
        {
            // Passing the grid's own BindingSource makes the editor follow whichever row is
            // current in the grid.
            return new TimeScheduleOperationModeUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
