namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;

    /// <summary>
    /// Definition of the results frequency distribution view.
    /// </summary>
    public interface IResultsFrequencyDistributionView : IView, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the room list.
        /// </summary>
        /// <value>
        /// The room list.
        /// </value>
        IEnumerable<Room> RoomList { get; set; }

        /// <summary>
        /// Gets or sets the selected room.
        /// </summary>
        /// <value>
        /// The selected room.
        /// </value>
        Room Room { get; set; }

        /// <summary>
        /// Gets or sets the type of the period.
        /// </summary>
        /// <value>
        /// The type of the period.
        /// </value>
        FrequencyDistributionPeriodType PeriodType { get; set; }

        /// <summary>
        /// Gets or sets the type of the temperature.
        /// </summary>
        /// <value>
        /// The type of the temperature.
        /// </value>
        FrequencyDistributionTemperatureType TemperatureType { get; set; }

        /// <summary>
        /// Gets or sets the selected temperature ceiling.
        /// </summary>
        /// <value>
        /// The selected temperature ceiling.
        /// </value>
        int SelectedCeiling { get; set; }

        /// <summary>
        /// Sets the maximum temperature ceiling.
        /// </summary>
        /// <value>
        /// The maximum temperature ceiling.
        /// </value>
        int MaxCeiling { set; }

        /// <summary>
        /// Gets the frequency distribution chart view.
        /// </summary>
        /// <value>
        /// The frequency distribution chart view.
        /// </value>
        IFrequencyDistributionChartView FrequencyDistributionChartView { get; }

        /// <summary>
        /// Updates the user control view appearance.
        /// </summary>
        /// <param name="hasValidData">True if there is valid data.</param>
        void SetViewAppearance(bool hasValidData);
    }
}
