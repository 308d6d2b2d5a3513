namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the productivity chart view.
    /// </summary>
    public interface IProductivityChartView : IView, IResultsUserControl
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <value>
        /// The presenter.
        /// </value>
        ProductivityChartPresenter Presenter { set; }

        /// <summary>
        /// Sets the date range.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="period">The period.</param>
        void SetDateRange(DateTime startDate, DateTime endDate, ResultsPeriodType period);

        /// <summary>
        /// Sets the maximum value.
        /// </summary>
        /// <value>
        /// The maximum value.
        /// </value>
        int ProductivityMaxValue { set; }

        /// <summary>
        /// Restores this instance.
        /// </summary>
        void EndInitView();

        /// <summary>
        /// Creates the chart line.
        /// </summary>
        /// <param name="timeData">The time data.</param>
        /// <param name="dataType">The productivity data type.</param>
        /// <param name="label">The label.</param>
        /// <param name="color">The color.</param>
        /// <param name="basicVariant">True if basic variant.</param>
        void CreateChartLine(IDictionary<DateTime, double> timeData, ResultsProductivityDataType dataType, string label, Color color, bool basicVariant);

        /// <summary>
        /// Clears the chart lines.
        /// </summary>
        void ClearChartLines();
    }
}
