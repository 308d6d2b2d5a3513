using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView
{
	/// <summary>
	/// Specifies the contract of the AirHandlingView.
	/// </summary>
	public interface IAirHandlingView : IView
	{
		/// <summary>
		/// Tells the presenter which input mode the screen is in. It is read-only here, so the view
		/// decides the mode and the presenter only reads it. The same property sits on the other
		/// component screens, so code that branches on it should treat all of them alike. Any work
		/// that depends on it should wait until EndInitView has run, because some setup can only
		/// finish after initialization.
		/// </summary>
		ComponentInputModeType ComponentInputModeType { get; }
			
		/// <summary>
		/// Gets the operation schedule.
		/// </summary>
		OperationModeSchedule OperationSchedule { get; }

		/// <summary>
		/// Gets the time schedule view.
		/// </summary>
		ITimeScheduleView TimeScheduleView { get; }

		/// <summary>
		/// Sets the operation mode schedule.
		/// </summary>
		/// <param name="operationModeScheduleLibraryItems">The operation mode schedule library items.</param>
		void SetOperationModeSchedule(IEnumerable<OperationModeSchedule> operationModeScheduleLibraryItems);

		/// <summary>
		/// Sets the average percentage.
		/// </summary>
		/// <param name="averagePercentage">The average percentage.</param>
		void SetAveragePercentage(string averagePercentage);

		/// <summary>
		/// Gets the temperature curve day view.
		/// </summary>
		/// <value>The temperature curve day view.</value>
		ITemperatureGridListView TemperatureCurveDayView { get; }

		/// <summary>
		/// Gets the temperature curve night view.
		/// </summary>
		/// <value>The temperature curve night view.</value>
		ITemperatureGridListView TemperatureCurveNightView { get; }

		/// <summary>
		/// Gets the return temperature curve day view.
		/// </summary>
		/// <value>The return temperature curve day view.</value>
		ITemperatureGridListView ReturnTemperatureCurveDayView { get; }

		/// <summary>
		/// Gets the return temperature curve night view.
		/// </summary>
		/// <value>The return temperature curve night view.</value>
		ITemperatureGridListView ReturnTemperatureCurveNightView { get; }

		/// <summary>
		/// Occurs when a view component has been updated.
		/// </summary>
		event EventHandler ViewUpdated;

		/// <summary>
		/// Sets the DistributionNetLibraryItems for the DistributionNetHeating.
		/// </summary>
		/// <param name="distributionNetLibraryItems">The DistributionNetLibraryItems that have to set as ItemSource to the DistributionNetHeatingComboBox.</param>
		void SetDistributionNetHeating(IEnumerable<DistributionNet> distributionNetLibraryItems);

		/// <summary>
		/// Sets the DistributionNetLibraryItems for the DistributionNetCooling.
		/// </summary>
		/// <param name="distributionNetLibraryItems">
		/// The DistributionNetLibraryItems that have to set as ItemSource to the
		/// DistributionNetCoolingComboBox.
		/// </param>
		void SetDistributionNetCooling(IEnumerable<DistributionNet> distributionNetLibraryItems);

		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();

		/// <summary>
		/// Updates the heat recovery fields
		/// </summary>
		void UpdateHeatRecovery();
	}
}
