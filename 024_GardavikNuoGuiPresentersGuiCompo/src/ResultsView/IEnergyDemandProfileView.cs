namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System.Data;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the energy demand profile view.
    /// </summary>
    public interface IEnergyDemandProfileView : IView, IResultsUserControl
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        EnergyDemandProfilePresenter Presenter { set; }

        /// <summary>
        /// Sets the chart data.
        /// </summary>
        /// <value>
        /// The chart data.
        /// </value>
        DataTable ChartData { set; }
    }
}
