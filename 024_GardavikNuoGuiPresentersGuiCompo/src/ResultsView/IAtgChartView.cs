namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System.Data;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the ATG chart view.
    /// </summary>
    public interface IAtgChartView : IView, IResultsUserControl
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        AtgChartPresenter Presenter { set; }

        /// <summary>
        /// Sets the chart data.
        /// </summary>
        /// <value>
        /// The chart data.
        /// </value>
        DataTable ChartData { set; }

        /// <summary>
        /// Restores this instance.
        /// </summary>
        /// <param name="temperatureType">Type of the temperature.</param>
        void EndInitView(AtgTemperatureType temperatureType);

        /// <summary>
        /// Changes the temperature axis.
        /// </summary>
        /// <param name="temperatureType">Type of the temperature.</param>
        void ChangeTemperatureAxis(AtgTemperatureType temperatureType);
    }
}
