/*
 * View contract for a load-curve result screen. The presenter pushes in the frequency-distribution
 * table, the room list and a power-limit ceiling. It reads back the selected room and which
 * heating and cooling series the view offers.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
  using System.Collections.Generic;
  using System.Data;

  using Gardavik.Elements.Presenters;
  using Gardavik.NuoGui.Views.Library.Results;

  public interface IResultLoadCurveView : IView, IResultsUserControl
  {
    DataTable FrequencyDistributionChartData { set; }

    Dictionary<int, string> Roomlist { get; set; }

    int SelectedRoomNumber { get; }

    bool HasLocalHeating { get; }
    bool HasLocalCooling { get; }
    bool HasCentralHeating { get; }
    bool HasCentralCooling { get; }

    bool HasTotalHeating { get; }

    bool HasTotalCooling { get; }

    int PowerLimitCeiling { set; }

    void ShowResultsError();
  }
}
