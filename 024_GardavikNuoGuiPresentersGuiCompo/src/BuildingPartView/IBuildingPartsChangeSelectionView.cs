using System;
using System.ComponentModel;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
	/// <summary>
	/// Specifications of building parts change selection view.
	/// </summary>
	public interface IBuildingPartsChangeSelectionView : IView
	{
		/// <summary>
		/// Sets the construction data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetConstructionDataSource(BindingList<NameValue<Construction>> dataSource);

		/// <summary>
		/// Sets the boundary data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetBoundaryDataSource(BindingList<NameValue<BoundaryConditionType>> dataSource);

		/// <summary>
		/// Sets the load bearing data source.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetLoadBearingDataSource(BindingList<NameValue<LoadBearingType>> dataSource);

		/// <summary>
		/// Gets the Boundary Type view.
		/// </summary>
		/// <value>The type view.</value>
		IGridListViewBase<string> TypeView { get; }

		/// <summary>
		/// Gets the Boundary Change to Construction view.
		/// </summary>
		/// <value>The change to construction view.</value>
		IGridListViewBase<NameValue<Construction>> ChangeToConstructionView { get; }

		/// <summary>
		/// Gets the Boundary Change to Boundary (one sided/two sided) view.
		/// </summary>
		/// <value>The change to boundary view.</value>
		IGridListViewBase<NameValue<BoundaryConditionType>> ChangeToBoundaryView { get; }

		/// <summary>
		/// Gets the change to load bearing view.
		/// </summary>
		/// <value>The change to load bearing view.</value>
		IGridListViewBase<NameValue<LoadBearingType>> ChangeToLoadBearingView { get; }

		/// <summary>
		/// Occurs when [construction change requested].
		/// </summary>
		event EventHandler<ConstructionChangeRequestedEventArgs> ConstructionChangeRequested;

		/// <summary>
		/// Occurs when [other side change requested].
		/// </summary>
		event EventHandler<OtherSideChangeRequestedEventArgs> OtherSideChangeRequested;

		/// <summary>
		/// Occurs when [load bearing change requested].
		/// </summary>
		event EventHandler<LoadBearingChangeRequestedEventArgs> LoadBearingChangeRequested;
	}
}
