/*
 * Holds one set of rules for opening and closing windows in the building simulation: outside
 * temperature and wind limits, an indoor temperature for opening, an indoor air speed for closing,
 * a temperature difference, and the opening mode. OpenableWindowsControl keeps one such object for
 * day and one for night. It reads WindowOpeningMode from both to decide whether window opening
 * positions apply. Every value is a domain property tagged for the building simulation.
 */
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  [System.Serializable]
  public class OpenableWindowsControlSettings : DomainObject
  {
    #region Private members

    [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
    SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static readonly AirTemperature DefaultIndoorTemperatureForOpeningWindows = (AirTemperature)26.0;

    /// <summary>
    /// Like every other property here except the indoor opening temperature, it is created without
    /// a starting value.
    /// </summary>
    private readonly DomainProperty<AirTemperature>
      _minimumOutsideTemperatureForOpenWindows =
        new DomainProperty<AirTemperature>("MinimumOutsideTemperatureForOpenWindows", false);

    /// <summary>
    /// Weather side and lee side have separate limits held in separate properties.
    /// </summary>
    private readonly DomainProperty<AirSpeed>
      _maximumWindSpeedForOpenWindowsOnWeatherSide =
        new DomainProperty<AirSpeed>("MaximumWindSpeedForOpenWindowsOnWeatherSide", false);

    private readonly DomainProperty<AirSpeed>
      _maximumWindSpeedForOpenWindowsOnLeeSide =
        new DomainProperty<AirSpeed>("MaximumWindSpeedForOpenWindowsOnLeeSide", false);

    /// <summary>
    /// The only property given a starting value, taken from
    /// DefaultIndoorTemperatureForOpeningWindows.
    /// </summary>
    private readonly DomainProperty<AirTemperature>
      _indoorTemperatureForOpeningWindows =
        new DomainProperty<AirTemperature>("IndoorTemperatureForOpeningWindows", false,
                                           DefaultIndoorTemperatureForOpeningWindows);

    /// <summary>
    /// An air speed limit tied to closing, unlike the others here, which are tied to opening.
    /// </summary>
    private readonly DomainProperty<AirSpeed>
      _indoorAirSpeedForClosingWindows =
        new DomainProperty<AirSpeed>("IndoorAirSpeedForClosingWindows", false);

    /// <summary>
    /// Held as an AirTemperature although it describes a difference between two temperatures.
    /// </summary>
    private readonly DomainProperty<AirTemperature>
      _differenceBetweenOutsideAndIndoorTemperatureForOpenWindows =
        new DomainProperty<AirTemperature>("DifferenceBetweenOutsideAndIndoorTemperatureForOpenWindows", false);

    /// <summary>
    /// Read by OpenableWindowsControl.IsRelevant: the value PositionIsControlled in either the day
    /// or the night settings makes the window opening positions relevant.
    /// </summary>
    private readonly DomainProperty<WindowOpeningMode> _windowOpeningMode =
      new DomainProperty<WindowOpeningMode>("WindowOpeningMode", false);

    #endregion

    #region Public properties

    /// <summary>
    ///   Gets or sets the minimum outside temperature for open windows.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual AirTemperature MinimumOutsideTemperatureForOpenWindows { get { return _minimumOutsideTemperatureForOpenWindows.Value; } set { _minimumOutsideTemperatureForOpenWindows.Value = value; } }

    /// <summary>
    ///   Gets or sets the maximum wind speed for open windows on weather side.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual AirSpeed MaximumWindSpeedForOpenWindowsOnWeatherSide { get { return _maximumWindSpeedForOpenWindowsOnWeatherSide.Value; } set { _maximumWindSpeedForOpenWindowsOnWeatherSide.Value = value; } }

    /// <summary>
    ///   Gets or sets the maximum wind speed for open windows on lee side.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual AirSpeed MaximumWindSpeedForOpenWindowsOnLeeSide { get { return _maximumWindSpeedForOpenWindowsOnLeeSide.Value; } set { _maximumWindSpeedForOpenWindowsOnLeeSide.Value = value; } }

    /// <summary>
    ///   Gets or sets the indoor temperature for opening windows.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual AirTemperature IndoorTemperatureForOpeningWindows { get { return _indoorTemperatureForOpeningWindows.Value; } set { _indoorTemperatureForOpeningWindows.Value = value; } }

    /// <summary>
    ///   Gets or sets the indoor air speed for closing windows.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual AirSpeed IndoorAirSpeedForClosingWindows { get { return _indoorAirSpeedForClosingWindows.Value; } set { _indoorAirSpeedForClosingWindows.Value = value; } }

    /// <summary>
    /// Its getter and setter only forward to the backing domain property, like the other properties
    /// here.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual AirTemperature DifferenceBetweenOutsideAndIndoorTemperatureForOpenWindows
    {
      get { return _differenceBetweenOutsideAndIndoorTemperatureForOpenWindows.Value; }
      set { _differenceBetweenOutsideAndIndoorTemperatureForOpenWindows.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual WindowOpeningMode WindowOpeningMode { get { return _windowOpeningMode.Value; } set { _windowOpeningMode.Value = value; } }

    #endregion
  }
}
