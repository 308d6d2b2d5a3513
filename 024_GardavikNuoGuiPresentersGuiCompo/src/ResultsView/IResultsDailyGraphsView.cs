namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;

  using Infragistics.UltraChart.Resources.Appearance;

  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library.Results;

  /// <summary>
  /// Daily graphs screen: temperature and energy series over a chosen date range for one or more
  /// rooms.
  /// </summary>
  public interface IResultsDailyGraphsView : IViewBase, IResultsUserControl
  {
    /// <summary>
    /// The set roomnumbers.
    /// </summary>
    Dictionary<int, string> Roomnumbers { get; set; }

    /// <summary>
    /// Gets the selected roomnumber.
    /// </summary>
    List<int> SelectedRoomnumbers { get; }

    /// <summary>
    /// Some series are shown only when exactly one room is selected.
    /// </summary>
    bool SingleRoomSelected { get; }

    bool ShowOutsideTemperature { get; }

    bool ShowAirTemperature { get; }

    bool ShowComforttemperature { get; }

    bool ShowAirSupplyTemperature { get; }

    bool ShowLocalCooling { get; }

    bool ShowCentralCooling { get; }

    bool ShowLocalHeating { get; }

    bool ShowCentralHeating { get; }

    bool ShowSolarGain { get; }

    bool ShowInternalHeatingLoad { get; }

    /// <summary>
    /// The calendar start date.
    /// </summary>
    DateTime CalendarStartDate { set; }

    /// <summary>
    /// The calendar end date.
    /// </summary>
    DateTime CalendarEndDate { set; }

    /// <summary>
    /// Gets the selected start date.
    /// </summary>
    DateTime SelectedStartDate { get; }

    /// <summary>
    /// Gets the selected end date.
    /// </summary>
    DateTime SelectedEndDate { get; }

    /// <summary>
    /// Gets or sets the chart colors.
    /// </summary>
    Color[] ChartColors { get; set; }

    /// <summary>
    /// The add temperature serie.
    /// </summary>
    /// <param name="serie">
    /// The serie.
    /// </param>
    void AddTemperatureSerie( NumericTimeSeries serie );

    /// <summary>
    /// The add energy serie.
    /// </summary>
    /// <param name="serie">
    /// The serie.
    /// </param>
    void AddEnergySerie( NumericTimeSeries serie );

    /// <summary>
    /// Axis limits are written by the presenter, as whole numbers.
    /// </summary>
    int TemperatureMinValue { set; }

    int TemperatureMaxValue { set; }

    int EnergyMinValue { set; }

    int EnergyMaxValue { set; }

    /// <summary>
    /// Call before adding series for a new selection so old series do not pile up.
    /// </summary>
    void ClearSeries();

    void ShowResultsError();
  }
}
