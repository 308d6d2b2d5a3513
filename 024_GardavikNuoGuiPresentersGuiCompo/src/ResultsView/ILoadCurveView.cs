namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System.Data;
    using System.Drawing;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the load curve chart view.
    /// </summary>
    public interface ILoadCurveView : IView, IResultsUserControl
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        LoadCurvePresenter Presenter { set; }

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
        /// Sets the maximum power limits.
        /// </summary>
        /// <value>
        /// The maximum power limits.
        /// </value>
        AreaPowerLimits AreaPowerLimits { set; }

        /// <summary>
        /// Sets the chart data colors.
        /// </summary>
        /// <value>
        /// The chart data colors.
        /// </value>
        Color[] ChartDataColors { set; }
    }
}
