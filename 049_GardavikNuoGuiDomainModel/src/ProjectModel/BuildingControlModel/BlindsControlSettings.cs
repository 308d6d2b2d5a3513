/*
 * Holds two blinds-control setups, one for automatic and one for manual control. Each setup is a
 * stored opening mode plus a stored switching irradiance level, both kept in DomainProperty
 * fields. The switch-level getters do not simply return the stored level: they map the mode to a
 * fixed level for always-open or always-closed, and read the stored level only in
 * irradiance-controlled mode. IsRelevant follows the same rule, so a stored level counts as
 * relevant only when its mode reads it. Changing a mode therefore changes what the matching level
 * getter returns without touching the stored level.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  /// <summary>
  /// Encapsulates settings for building control with blindes.
  /// </summary>
  [Serializable]
  public class BlindsControlSettings : DomainObject
  {
    /// <summary>
    /// These are the fixed levels both getters report for the AlwaysOpen and AlwaysClosed modes, in
    /// place of whatever level is stored.
    /// </summary>
    public static readonly Irradiance SwitchLevelForAlwaysOpen = 1200;
    public static readonly Irradiance SwitchLevelForAlwaysClosed = 0;

    #region constructors

    public BlindsControlSettings()
    { }

    #endregion

    #region properties 

    /// <summary>
    /// The blinds opening mode is only effective for auomatic control.
    /// </summary>
    public static readonly BlindsOpeningMode DefaultOpeningModeForAutomaticControl = BlindsOpeningMode.AlwaysOpen;
    private readonly DomainProperty<BlindsOpeningMode> _openingModeForAutomaticControl = new DomainProperty<BlindsOpeningMode>("OpeningModeForAutomaticControl", false, DefaultOpeningModeForAutomaticControl);
    public virtual BlindsOpeningMode OpeningModeForAutomaticControl
    {
      get { return _openingModeForAutomaticControl.Value; }
      set { _openingModeForAutomaticControl.Value = value; }
    }

    public static readonly Irradiance DefaultSwitchLevelForAutomaticControl = 250;
    private readonly DomainProperty<Irradiance> _switchLevelForAutomaticControl = new DomainProperty<Irradiance>("SwitchLevelForAutomaticControl", false, DefaultSwitchLevelForAutomaticControl);
    public virtual Irradiance SwitchLevelForAutomaticControl
    {
      get
      {
        // With the default mode AlwaysOpen this returns 1200, even though 250 is stored. The
        // stored 250 comes back only after the mode is set to IrradianceControlled.
        switch (_openingModeForAutomaticControl.Value)
        {
          case BlindsOpeningMode.AlwaysOpen:
            return SwitchLevelForAlwaysOpen;
          case BlindsOpeningMode.AlwaysClosed:
            return SwitchLevelForAlwaysClosed;
          case BlindsOpeningMode.IrradianceControlled:
            return _switchLevelForAutomaticControl.Value;
          default:
            // Any mode value outside the three handled cases throws the exception built by
            // CreateValueNotHandledException.
            throw CreateValueNotHandledException(_openingModeForAutomaticControl.Value);
        }
      }
      // The setter always stores the value, even while the mode ignores it, so the value reappears
      // once the mode becomes IrradianceControlled.
      set { _switchLevelForAutomaticControl.Value = value; }
    }

    /// <summary>
    /// The blinds opening mode is only effective for manual control.
    /// </summary>
    public static readonly BlindsOpeningMode DefaultOpeningModeForManualControl = BlindsOpeningMode.AlwaysOpen;
    private readonly DomainProperty<BlindsOpeningMode> _openingModeForManualControl = new DomainProperty<BlindsOpeningMode>("OpeningModeForManualControl", false, DefaultOpeningModeForManualControl);
    public virtual BlindsOpeningMode OpeningModeForManualControl
    {
      get { return _openingModeForManualControl.Value; }
      set { _openingModeForManualControl.Value = value; }
    }

    public static readonly Irradiance DefaultSwitchLevelForManualControl = 300;
    private readonly DomainProperty<Irradiance> _switchLevelForManualControl = new DomainProperty<Irradiance>("SwitchLevelForManualControl", false, DefaultSwitchLevelForManualControl);
    public virtual Irradiance SwitchLevelForManualControl
    {
      get
      {
        // Same mapping as the automatic level, but driven by the manual mode. With defaults it
        // yields 1200, and it yields the stored 300 only in IrradianceControlled mode.
        switch (_openingModeForManualControl.Value)
        {
          case BlindsOpeningMode.AlwaysOpen:
            return SwitchLevelForAlwaysOpen;
          case BlindsOpeningMode.AlwaysClosed:
            return SwitchLevelForAlwaysClosed;
          case BlindsOpeningMode.IrradianceControlled:
            return _switchLevelForManualControl.Value;
          default:
            throw CreateValueNotHandledException(_openingModeForManualControl.Value);
        }
      }

      set { _switchLevelForManualControl.Value = value; }
    }
    #endregion

    /// <summary>
    /// Marks each stored switch level irrelevant unless its own mode is IrradianceControlled; every
    /// other property name is decided by the base class.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "SwitchLevelForAutomaticControl":
          return OpeningModeForAutomaticControl == BlindsOpeningMode.IrradianceControlled;

        case "SwitchLevelForManualControl":
          return OpeningModeForManualControl == BlindsOpeningMode.IrradianceControlled;

        default:
          return base.IsRelevant(propertyName);
      }
    }
  }
}
