/*
 * A Windows Forms view that lets the user choose a room, the kind of temperature (air or comfort),
 * the period (whole calculated span or time in use) and a load ceiling for a frequency
 * distribution chart. The constructor builds its own ResultsFrequencyDistributionPresenter and
 * passes this view to it. Each user change in the room list, the two option sets or the track bar
 * raises PropertyChanged with the name of the matching view property, so listeners can read the
 * new value back through that property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  public partial class ResultsFrequencyTemperatureUserControl : UserControlBase, IResultsFrequencyDistributionView, INotifyPropertyChanged
  {
    public ResultsFrequencyTemperatureUserControl()
    {
      // Runs first so that all controls exist before the presenter, which is handed this view, is
      // created. The next lines need a current project version and its current variant.
      InitializeComponent();
      IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
      var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
      ProjectVersionDataFacade projectVeriableData = new ProjectVersionDataFacade(projectManager.CurrentProjectVersion, dataDefinitionFilter);
      EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
      PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
      LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
      DomainModel.ProjectManagementModel.Variant variant = projectManager.CurrentProjectVersion.CurrentVariant;
      Presenter = new ResultsFrequencyDistributionPresenter(this, projectVeriableData, eventAggregator, pluginModuleInfoContainer, licenseProvider, variant);
      Text = ResultsFrequencyTemperatureUserControlResources.Title;
    }

    public Room Room
    {
      get => (Room)cmbRoom.SelectedItem;
      set => cmbRoom.SelectedItem = value;
    }

    public IEnumerable<Room> RoomList
    {
      get => (IEnumerable<Room>) cmbRoom.DataSource;
      set
      {
        // Passing null throws here, because LINQ's ToList rejects a null source. The old selection
        // is saved first because rebinding DataSource can reset SelectedItem.
        var list = value.ToList();
        object selected = cmbRoom.SelectedItem;
        cmbRoom.DataSource = list;
        // If the previous room is missing from the new list, the first room is selected, or
        // nothing (-1) when the list is empty.
        if (!list.Contains(selected))
        {
          cmbRoom.SelectedIndex = list.Any() ? 0 : -1;
        }
        else
        {
          cmbRoom.SelectedItem = selected;
        }
      }
    }

    public FrequencyDistributionPeriodType PeriodType
    {
      get
      {
        // Item 0 is the total-period entry from the designer. So no check, or item 0 checked,
        // gives TotalCalculatedPeriod, and any other checked item gives DuringUse.
        return (optPeriod.CheckedItem != null && optPeriod.CheckedItem != optPeriod.Items[0]) ?
                  FrequencyDistributionPeriodType.DuringUse : FrequencyDistributionPeriodType.TotalCalculatedPeriod;
      }
      set
      {
        switch (value)
        {
          case FrequencyDistributionPeriodType.TotalCalculatedPeriod:
            optPeriod.CheckedItem = optPeriod.Items[0];
            break;
          case FrequencyDistributionPeriodType.DuringUse:
            optPeriod.CheckedItem = optPeriod.Items[1];
            break;
          default:
            // Any value outside the two handled enum members is rejected rather than ignored.
            throw new ArgumentOutOfRangeException(nameof(value), value, null);
        }
      }
    }

    public FrequencyDistributionTemperatureType TemperatureType
    {
      get
      {
        // Uses the same rule as PeriodType: no check or item 0 gives AirTemperature, and any other
        // checked item gives ComfortTemperature.
        return (optData.CheckedItem != null && optData.CheckedItem != optData.Items[0]) ?
                  FrequencyDistributionTemperatureType.ComfortTemperature : FrequencyDistributionTemperatureType.AirTemperature;
      }
      set
      {
        switch (value)
        {
          case FrequencyDistributionTemperatureType.AirTemperature:
            optData.CheckedItem = optData.Items[0];
            break;

          case FrequencyDistributionTemperatureType.ComfortTemperature:
            optData.CheckedItem = optData.Items[1];
            break;

          default:
            throw new ArgumentOutOfRangeException(nameof(value), value, null);
        }
      }
    }

    public int SelectedCeiling
    {
      get => trbLoadCeiling.Value;
      set => trbLoadCeiling.Value = value;
    }
    /// <summary>
    /// Write-only. It moves the track bar's upper limit and the end label together; the start label
    /// is not touched here.
    /// </summary>
    public int MaxCeiling
    {
      set
      {
        trbLoadCeiling.MaxValue = value;
        lblLoadCeilingEnd.Text = value.ToString();
      }
    }

    public IFrequencyDistributionChartView FrequencyDistributionChartView => frequencyDistributionUserControl;
    
    public void SetViewAppearance(bool hasValidData)
    {
      // With invalid data, every group box is hidden and only the error label stays visible.
      egbChart.Visible = hasValidData;
      egbData.Visible = hasValidData;
      egbLoadceiling.Visible = hasValidData;
      egbPeriod.Visible = hasValidData;
      egbRoomnumber.Visible = hasValidData;
      lblError.Visible = !hasValidData;
    }

    private void OnControlValueChanged(object sender, EventArgs e)
    {
      // Events from any other sender are ignored.
      if (sender == cmbRoom) OnPropertyChanged(nameof(Room));
      else if (sender == optData) OnPropertyChanged(nameof(TemperatureType));
      else if (sender == optPeriod) OnPropertyChanged(nameof(PeriodType));
    }

    private void TrbLoadCeilingValueChanged(object sender, EventArgs e)
    {
      // The current-value label is updated before the notification is raised.
      lblLoadCeilingCurrent.Text = trbLoadCeiling.Value.ToString();
      OnPropertyChanged(nameof(SelectedCeiling));
    }

    #region implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // Names are passed in explicitly above, so CallerMemberName only fills the name when the
      // method is called without an argument.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

  }
}
