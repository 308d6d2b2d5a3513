/*
 * Result view contract in which the presenter supplies the room list, the chart table and two
 * spreadsheet tables. It then reads back the selected room and the period, temperature, building
 * type and building class choices, whose enum types are nested in ResultsATGPresenter.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
  using System.Collections.Generic;
  using System.Data;

  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.Views.Library.Results;

  public interface IResultsATGView : IViewBase, IResultsUserControl
  {
    Dictionary<int, string> Roomlist { get; set; }

    int SelectedRoomnumber { get; }

    DataTable ChartData { set; }

    DataTable SpreadsheetBuildingclassesData { set; }

    DataTable SpreadsheetHourlistData { set; }

    ResultsATGPresenter.Periods Period { get; }
    
    ResultsATGPresenter.Temperatures Temperature { get; }

    ResultsATGPresenter.Buildingtypes Buildingtype { get; }

    ResultsATGPresenter.BuildingClasses BuildingClass { get; }

    void ShowResultsError();
  }
}
