using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EnvironmentView
{
	/// <summary>
	/// Specifications of the EnvironmentView.
	/// </summary>
	public interface IEnvironmentView : IView
	{
		/// <summary>
		/// Gets the day output grid view
		/// </summary>
		IGridListViewBase<ClimateDayOutput> DaysOutputView { get; }

		/// <summary>
		/// Sets the environment.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetEnvironmentDataSource(Environment dataSource);

		/// <summary>
		/// Sets the available climates.
		/// </summary>
		/// <param name="climateSummaries">The climate summaries.</param>
		void SetAvailableClimates(IList<ClimateSummary> climateSummaries);

		/// <summary>
		/// Sets the climate days time range.
		/// </summary>
		/// <param name="range">The range.</param>
		void SetClimateDaysRange(string range);

		/// <summary>
		/// Sets if the climate data is fictional.
		/// </summary>
		/// <param name="isFictional">if set to <c>true</c> [is fictional].</param>
		void SetClimateRangeIsFictional(bool isFictional);

		/// <summary>
		/// Sets the amount of climate days.
		/// </summary>
		/// <param name="amountOfDays">The amount of days.</param>
		void SetClimateAmountOfDays(int amountOfDays);

		/// <summary>
		/// Enables the building simulation climate data.
		/// </summary>
		/// <param name="enable">if set to <c>true</c> [enable].</param>
		void EnableBuildingSimulationClimateData(bool enable);

		/// <summary>
		/// Occurs when [request climate file import wizard].
		/// </summary>
		event System.EventHandler RequestClimateFileImportWizard;

        /// <summary>
        /// Ends the view's initialization.  Used as a few things can't happen until after initialization.
        /// </summary>
        void EndInitView();

        /// <summary>
		/// Updates all.
		/// </summary>
		void UpdateAll();
	}
}
