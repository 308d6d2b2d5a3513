namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
  using System.Data;

  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library.Results;

  /// <summary>
  /// Energy statistics screen, with central, local heating, local cooling and total tables.
  /// </summary>
  public interface IResultsEnergyStatisticsView : IViewBase, IResultsUserControl
  {
    /// <summary>
    /// The central energy data.
    /// </summary>
    DataTable CentralEnergyData { set; }

    /// <summary>
    /// The local energy data.
    /// </summary>
    DataTable LocalHeatingData { set; }

    /// <summary>
    /// The local energy data.
    /// </summary>
    DataTable LocalCoolingData { set; }

    /// <summary>
    /// The total energy data.
    /// </summary>
    DataTable TotalEnergyData { set; }

    /// <summary>
    /// The show results error.
    /// </summary>
    void ShowResultsError();
  }
}
