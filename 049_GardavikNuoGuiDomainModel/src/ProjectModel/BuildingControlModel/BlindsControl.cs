using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  /// <summary>
  /// Encapsulates settings for building control with blinds.
  /// </summary>
  [Serializable]
  public class BlindsControl : DomainObject
  {
    #region constructors

    public BlindsControl()
    { }

    #endregion

    #region properties 

    /// <summary>
    /// Gets the control settings for day.
    /// </summary>
    /// <value>
    /// The control settings for day.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
    public virtual BlindsControlSettings ControlDay
    {
      get { return _controlDay.Value; }
      set { _controlDay.Value = value; }
    }
    /// <summary>
    /// The second constructor argument here is true, while the scalar properties in these files
    /// pass false.
    /// </summary>
    private readonly DomainProperty<BlindsControlSettings> _controlDay = new DomainProperty<BlindsControlSettings>("ControlDay", true);

    /// <summary>
    /// Gets the control settings for night.
    /// </summary>
    /// <value>
    /// The control settings for night.
    /// </value>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual BlindsControlSettings ControlNight
    {
      get { return _controlNight.Value; }
      set { _controlNight.Value = value; }
    }
    private readonly DomainProperty<BlindsControlSettings> _controlNight = new DomainProperty<BlindsControlSettings>("ControlNight", true);
    #endregion
  }
}
