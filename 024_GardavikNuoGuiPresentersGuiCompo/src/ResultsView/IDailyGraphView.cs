namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the day graph view.
    /// </summary>
    public interface IDailyGraphView : IView, IResultsUserControl
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        DailyGraphPresenter Presenter { set; }

        /// <summary>
        /// Sets the date range.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="period">The period.</param>
        void SetDateRange(DateTime startDate, DateTime endDate, ResultsPeriodType period);

        /// <summary>
        /// Reorganizes the y axes.
        /// </summary>
        /// <param name="layerTypesVisible">The visible graphics to be shown.</param>
        void ReorganizeYAxes(IEnumerable<ResultsDailyGraphLayerType> layerTypesVisible);

        /// <summary>
        /// Sets the minimum value.
        /// </summary>
        /// <param name="layerType">Type of the layer.</param>
        /// <param name="value">The value.</param>
        void SetMinValue(ResultsDailyGraphLayerType layerType, int value);

        /// <summary>
        /// Sets the maximum value.
        /// </summary>
        /// <param name="layerType">Type of the layer.</param>
        /// <param name="value">The value.</param>
        void SetMaxValue(ResultsDailyGraphLayerType layerType, int value);

        /// <summary>
        /// Restores this instance.
        /// </summary>
        void EndInitView();

        /// <summary>
        /// Creates the chart line.
        /// </summary>
        /// <param name="timeData">The time data.</param>
        /// <param name="label">The label.</param>
        /// <param name="color">The color.</param>
        /// <param name="layerType">Type of the layer.</param>
        /// <param name="basicVariant">Basic variant.</param>
        void CreateChartLine(IDictionary<DateTime, double> timeData, string label, Color color, ResultsDailyGraphLayerType layerType, bool basicVariant);

        /// <summary>
        /// Clears the chart lines.
        /// </summary>
        void ClearChartLines();
    }
}
