using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingControlView
{
	/// <summary>
	/// Specifications of the building control view.
	/// </summary>
	public interface IBuildingControlView : IViewComponentBase
	{
		/// <summary>
		/// Gets the photo voltaic system.
		/// </summary>
		/// <returns>the photo voltaic system</returns>
		PhotoVoltaicSystem GetPhotoVoltaicSystem();

		/// <summary>
		/// Gets the use schedule.
		/// </summary>
		StateSchedule UseSchedule { get; }

		/// <summary>
		/// Gets the time schedule view.
		/// </summary>
		ITimeScheduleView TimeScheduleView { get; }

		/// <summary>
		/// Sets the use schedule.
		/// </summary>
		/// <param name="useScheduleLibraryItems">The use schedule library items.</param>
		void SetUseSchedule(IEnumerable<StateSchedule> useScheduleLibraryItems);

		/// <summary>
		/// Sets the average percentage.
		/// </summary>
		/// <param name="averagePercentage">The average percentage.</param>
		void SetAveragePercentage(string averagePercentage);

		/// <summary>
		/// Set the photovoltaic panel items.
		/// </summary>
		void SetPhotoVoltaicPanel(IEnumerable<PhotoVoltaicOnly> photoVoltaicPanelLibraryItems);

		/// <summary>
		/// Occurs when a view component has been updated.
		/// </summary>
		event EventHandler ViewUpdated;
	}
}
