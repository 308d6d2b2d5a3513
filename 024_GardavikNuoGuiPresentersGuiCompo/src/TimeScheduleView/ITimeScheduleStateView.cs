namespace Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView
{
    using System;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.Presenters.Library.TimeSchedule;

    /// <summary>
    /// Defines the view for the time schedule state.
    /// </summary>
    public interface ITimeScheduleStateView : IView
    {
        /// <summary>
        /// Gets the time schedule view.
        /// </summary>
        ITimeScheduleView TimeScheduleView { get; }

        /// <summary>
        /// Gets the state schedule.
        /// </summary>
        StateSchedule StateSchedule { get; }

        /// <summary>
        /// Occurs when the view has been updated.
        /// </summary>
        event EventHandler ViewUpdated;

        /// <summary>
        /// Ends the view initialization.
        /// </summary>
        void EndInitView();

        /// <summary>
        /// Sets the average percentage value on the view.
        /// </summary>
        /// <param name="averagePercentage">The average percentage, formatted with, "0%" eg 100%</param>
        void SetAveragePercentage(string averagePercentage);
    }
}
