using System;
using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
	/// <summary>
	/// Defines a contract for the Distribution view.
	/// </summary>
	public interface IDistributionView : IView
	{
		/// <summary>
		/// Gets the component input mode type.
		/// </summary>
		/// <value>The component input mode type.</value>
		ComponentInputModeType ComponentInputModeType { get; }

		/// <summary>
		/// Gets the type of the distribution.
		/// </summary>
		/// <value>The type of the distribution.</value>
		DistributionType DistributionType { get; }

		/// <summary>
		/// Gets the temperature curve day view.
		/// </summary>
		/// <value>The temperature curve day view.</value>
		IWaterTemperatureGridListView TemperatureCurveDayView { get; }

		/// <summary>
		/// Gets the temperature curve night view.
		/// </summary>
		/// <value>The temperature curve night view.</value>
		IWaterTemperatureGridListView TemperatureCurveNightView { get; }

		/// <summary>
		/// Occurs when [distribution type changed].
		/// </summary>
		event EventHandler DistributionTypeChanged;

		/// <summary>
		/// Occurs when [view updated].
		/// </summary>
		event EventHandler ViewUpdated;

		/// <summary>
		/// Sets the generation library items.
		/// </summary>
		/// <param name="generationLibraryItems">The generation library items.</param>
		void SetGenerationLibraryItems(IEnumerable<Generation> generationLibraryItems);

		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
