/*
 * Hosts the operations for distribution-net library items. The constructor resolves an event
 * aggregator and a project manager from the service locator, builds a
 * DistributionOperationsPresenter around this view, and takes the control's title from that
 * presenter. CreateUserControlBase supplies the detail editor.
 */
using System.Windows.Forms;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Presenters.GuiComponents.DistributionView;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using DistributionNet = Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.DistributionNet;

namespace Gardavik.NuoGui.Views.GuiComponents.DistributionView
{
	public class DistributionOperationsUserControl : LibraryItemsOperationsUserControl<DistributionNet>, IDistributionOperationsView
	{
		public DistributionOperationsUserControl(ComponentInputModeType componentInputModeType)
			: base(componentInputModeType)
		{
			var sceneNodePool = ServiceLocator.Container.Resolve<EventAggregator>();
			var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();

			Presenter = new DistributionOperationsPresenter(this, projectManager, sceneNodePool);
			// Presenter must be assigned first because the title is read from it. The cast holds
			// because Presenter was just set to a DistributionOperationsPresenter.
			Text = ((DistributionOperationsPresenter)Presenter).LibraryItemTitle;
		}

		protected override BindingUserControl CreateUserControlBase()
		{
			// Passing the grid list's binding source makes the detail control edit whichever
			// distribution is current in the list.
			return new DistributionUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
		}
	}
}
