namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System.Collections.Generic;
    using System.Data;

    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the results temperature statistics view.
    /// </summary>
    public interface IResultsTemperatureStatisticsView : IViewBase, IResultsUserControl
    {
        /// <summary>
        /// Sets the total count temperatures.
        /// </summary>
        /// <value>
        /// The total count temperatures.
        /// </value>
        DataTable TotalCountTemperatures { set; }

        /// <summary>
        /// Sets the total maximum minimum temperatures.
        /// </summary>
        /// <value>
        /// The total maximum minimum temperatures.
        /// </value>
        DataTable TotalMaxMinTemperatures { set; }

        /// <summary>
        /// Sets the utilization count temperatures.
        /// </summary>
        /// <value>
        /// The utilization count temperatures.
        /// </value>
        DataTable UtilizationCountTemperatures { set; }

        /// <summary>
        /// Sets the utilization maximum minimum temperatures.
        /// </summary>
        /// <value>
        /// The utilization maximum minimum temperatures.
        /// </value>
        DataTable UtilizationMaxMinTemperatures { set; }

        /// <summary>
        /// Sets the utilization Pmv.
        /// </summary>
        /// <value>
        /// The utilization Pmv.
        /// </value>
        DataTable UtilizationPmv { set; }

        /// <summary>
        /// Gets or sets the room list.
        /// </summary>
        IList<Room> RoomList { get; set; }

        /// <summary>
        /// Gets the selected room.
        /// </summary>
        Room SelectedRoom { get; }

        /// <summary>
        /// Shows the results error.
        /// </summary>
        void ShowResultsError();
    }
}
