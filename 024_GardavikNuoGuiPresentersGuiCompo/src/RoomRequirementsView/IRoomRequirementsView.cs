namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView
{
    using System;
    using System.Collections.Generic;

    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Presenters.Library.TimeSchedule;

    /// <summary>
    /// Definition of the room requirements view.
    /// </summary>
    public interface IRoomRequirementsView : IViewComponentBase, IViewBindableBase
    {
        /// <summary>
        /// Gets the time schedule view.
        /// </summary>
        ITimeScheduleView TimeScheduleView { get; }
    
        /// <summary>
        /// Occurs when the view has been updated.
        /// </summary>
        event EventHandler ViewUpdated;

        /// <summary>
        /// Sets the average percentage value on the view.
        /// </summary>
        /// <param name="averagePercentage">The average percentage, formatted with, "0%" eg 100%</param>
        void SetAveragePercentage(string averagePercentage);

        /// <summary>
        /// Sets the state schedule list.
        /// </summary>
        /// <param name="stateScheduleLibraryItems">The state schedule library items.</param>
        void SetStateSchedule(IEnumerable<StateSchedule> stateScheduleLibraryItems);
    }
}
