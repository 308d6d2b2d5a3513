using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;

    public class TimeScheduleStateOperationsUserControl : LibraryItemsOperationsUserControl<StateSchedule>, ITimeScheduleStateOperationsView
    {
        public TimeScheduleStateOperationsUserControl(ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            var eventAggregator = Elements.Common.ServiceLocator.Container.Resolve<Elements.Common.EventAggregator>();
            var projectManager = Elements.Common.ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>();
            Presenter = new TimeScheduleStateOperationsPresenter(this, projectManager, eventAggregator);

            Text = ((TimeScheduleStateOperationsPresenter)Presenter).LibraryItemTitle;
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
            return new TimeScheduleStateUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
