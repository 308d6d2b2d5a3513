using System;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView
{
	/// <summary>
	/// Specifications of the InternalHeatGainGroupGridListView.
	/// </summary>
	public interface IInternalHeatGainGroupGridListView : IGridListViewBase<OrganisationGroup>, IView
	{
		/// <summary>
		/// Gets the organization ihg.
		/// </summary>
		/// <value>The organization ihg.</value>
		OrganisationIhg OrganizationIhg { get; }

		/// <summary>
		/// Occurs when [update enabled mode of the buttons in the grid].
		/// </summary>
		event EventHandler UpdateCheckEnabledGridListButtons;

		/// <summary>
		/// Refreshes the rows.
		/// </summary>
		void RefreshRows();
	}
}
