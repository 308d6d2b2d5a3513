/*
 * Adapts the generic library-items operations control to Ahu items. The constructor resolves the
 * event aggregator and project manager from the service locator, builds the presenter with this
 * control as its view, and takes the control's text from the presenter's title. The overridden
 * properties tell the base class which grid columns to show, what their header captions are, and
 * that the grid refreshes when a property changes. The factory method supplies the editor control,
 * which shares the grid's binding source.
 */
using System.Collections.Generic;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    /// <summary>
    /// UserControl
    /// Encapsulates the UI and events managing a collection of Ahu projects
    /// </summary>
    public class AirHandlingOperationsUserControl :
        LibraryItemsOperationsUserControl<Ahu>,
        ILibraryItemsOperationsView<Ahu>
    {
        public AirHandlingOperationsUserControl(ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            // Presenter must be assigned before the next line, which casts it back to read
            // LibraryItemTitle.
            Presenter = new AirHandlingOperationsPresenter(this, projectManager, eventAggregator);
            Text = ((AirHandlingOperationsPresenter)Presenter).LibraryItemTitle;
        }

        protected override IList<string> ColumnsVisible
        {
            get
            {
                // Each entry is a property name of the bound item, and HeaderCaption uses the same
                // three names as its keys; a new list is built on every get.
                return new List<string>
                       {
                           "Name",
                           "HeatingCoilPowerText",
                           "CoolingCoilPowerText",
                       };
            }
        }

        protected override Dictionary<string, string> HeaderCaption
        {
            get
            {
                return new Dictionary<string, string>
                       {
                           { "Name", PublicResources.Name },
                           { "HeatingCoilPowerText", PublicResources.HeatingCoil + "\n" + PublicResources.HeatingCoilUnit },
                           { "CoolingCoilPowerText", PublicResources.CoolingCoil + "\n" + PublicResources.CoolingCoilUnit }
                       };
            }
        }

        protected override bool RefreshGridWhenPropertyChanged
        {
            get { return true; }
        }

        protected override BindingUserControl CreateUserControlBase()
        {
            // Handing over the grid's BindingSource binds the editor to the same source as the
            // grid; the cast requires LibraryItemsGridList to be a GridListControlBase.
            return new AirHandlingUserControl(((GridListControlBase)LibraryItemsGridList).BindingSource, ComponentInputModeType);
        }
    }
}
