using System;
using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView
{
	/// <summary>
	/// Provides the contract for the AhuGridListPresenter
	/// </summary>
	public interface IAhuGridListView : IGridListViewBase<AhuData>, IView
	{
		/// <summary>
		/// Sets the data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetDataSource(IEnumerable<AhuControlRoom> dataSource);

		/// <summary>
		/// Occurs when [AHU dependencies requested].
		/// </summary>
		event EventHandler<AhuDependenciesEventArgs> AhuDependenciesRequested;
	}
}
