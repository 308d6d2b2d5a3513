namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System.Data;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the frequency distribution chart view.
    /// </summary>
    public interface IFrequencyDistributionChartView : IView, IResultsUserControl
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        FrequencyDistributionChartPresenter Presenter { set; }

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
        void EndInitView();

        /// <summary>
        /// Sets the ceiling position.
        /// </summary>
        /// <param name="temperatureLimit">The limit temperature.</param>
        /// <param name="hourCount">The hour count.</param>
        void SetCeilingPosition(int temperatureLimit, int hourCount);
    }
}
