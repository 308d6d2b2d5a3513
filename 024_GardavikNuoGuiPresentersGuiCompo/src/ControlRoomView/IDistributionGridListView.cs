using System;
using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
	/// <summary>
	/// Provides the contract for the ThermostatColumnView
	/// </summary>
	public interface IDistributionGridListView : IGridListViewBase<DistributionNetData>, IView
	{
		/// <summary>
		/// Sets the data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetDataSource(IEnumerable<DistributionNetControlRoom> dataSource);

		/// <summary>
		/// Occurs when [distribution net dependencies requested].
		/// </summary>
		event EventHandler<DistributionNetDependenciesEventArgs> DistributionNetDependenciesRequested;
	}
}
