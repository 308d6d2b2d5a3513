namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
    using Gardavik.NuoGui.Views.Library.Results;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Defines the view of the results energyDemand page.
    /// </summary>
    public interface IResultsEnergyDemandProfileView : IView, INotifyPropertyChanged, IResultsUserControl
    {
        /// <summary>
        /// Gets or sets the period type.
        /// </summary>
        EnergyDemandPeriodType PeriodType { get; set; }

        /// <summary>
        /// Gets the energy demand profile view.
        /// </summary>
        IEnergyDemandProfileView EnergyDemandProfileView { get; }

        /// <summary>
        /// Updates the user control view appearance.
        /// </summary>
        /// <param name="hasValidData">True if there is valid data.</param>
        void SetViewAppearance(bool hasValidData);

        /// <summary>
        /// Sets the total energy data table.
        /// </summary>
        DataTable TotalEnergyDataTable { set; }
    }
}
