using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.CalendarView
{
	/// <summary>
	/// Specifications of the ICalendarView.
	/// </summary>
	public interface ICalendarView : IView
	{
		/// <summary>
		/// Sets the calendar.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetCalendarDataSource(Calendar dataSource);

		/// <summary>
		/// Sets the climate.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		void SetClimateDataSource(ClimateSummary dataSource);

		/// <summary>
		/// Gets the holiday view.
		/// </summary>
		/// <value>The holiday view.</value>
		IGridListViewBase<PeriodData> HolidayView { get; }

		/// <summary>
		/// Gets the day off view.
		/// </summary>
		/// <value>The day off view.</value>
		IGridListViewBase<PeriodData> DayOffView { get; }
	}
}
