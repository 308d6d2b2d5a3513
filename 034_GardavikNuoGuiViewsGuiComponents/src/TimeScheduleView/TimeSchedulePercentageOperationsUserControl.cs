/*
 * Lists FractionSchedule library items in the base class's grid and gives the selected one a
 * detail editor. The constructor builds a presenter from service-located dependencies. The
 * overridden members tell the base grid which columns to show and with what captions.
 * CreateUserControlBase hands the grid's BindingSource to the editor, so both work on the same
 * current item.
 */
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;

    public class TimeSchedulePercentageOperationsUserControl : LibraryItemsOperationsUserControl<FractionSchedule>, ITimeSchedulePercentageOperationsView
    {
        public TimeSchedulePercentageOperationsUserControl(ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            // Both dependencies come from the shared service locator container, so it must be set
            // up before this control is constructed.
            var eventAggregator = Elements.Common.ServiceLocator.Container.Resolve<Elements.Common.EventAggregator>();
            var projectManager = Elements.Common.ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>();
            Presenter = new TimeSchedulePercentageOperationsPresenter(this, projectManager, eventAggregator);

            // The cast is needed because Presenter is typed by the base class, and this line must
            // follow the assignment above.
            Text = ((TimeSchedulePercentageOperationsPresenter)Presenter).LibraryItemTitle;
        }

        protected override IList<string> ColumnsVisible
        {
            get
            {
                return new List<string>
                       {
                           "Name",
                           "Percentage"
                       };
            }
        }

        /// <summary>
        /// The keys mirror ColumnsVisible, so each shown column gets a localized caption.
        /// </summary>
        protected override Dictionary<string, string> HeaderCaption
        {
            get
            {
                return new Dictionary<string, string>
                       {
                           {
                               "Name", DomainModel.Properties.PublicResources.Name
                           },
                           {
                               "Percentage", DomainModel.Properties.PublicResources.Percentage
                           }
                       };
            }
        }

        protected override bool RefreshGridWhenPropertyChanged
        {
            get { return true; }
        }

        protected override BindingUserControl CreateUserControlBase()
        {
            // Passing the grid's BindingSource lets the editor bind to whichever row is current in
            // the grid.
            return new TimeSchedulePercentageUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
