/*
 * Holds the data for a lighting gain: its IhgPower, luminaire position, optional exhaust through
 * the fittings, control type and a child DayLightControl. Two derived figures come from fixed
 * tables: ConvectionFraction comes from the exhaust flag or the position, and
 * ConvectionFractionReductionFactor comes from the exhaust amount and route. IsRelevant ties the
 * position, exhaust, daylight-control and presence-detection properties to the exhaust flag and
 * the control type. The DayLightControl setter and DoDomainCopy keep the child's IhgLighting
 * back-reference pointing at its owner.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel {

	[Serializable]
  [CalculationModuleUsageAttribute(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
	public class IhgLightingData : IhgData {
    private readonly DomainProperty<bool> _ceilingIsLighted = new DomainProperty<bool>("CeilingIsLighted", false, false);
    private readonly DomainProperty<bool> _hasLightingEquipmentExhaust = new DomainProperty<bool>("HasLightingEquipmentExhaust", false);
    private readonly DomainProperty<IhgPower> _ihg = new DomainProperty<IhgPower>("Ihg", true);
    private readonly DomainProperty<LightingControlType> _lightingControlType = new DomainProperty<LightingControlType>("LightingControlType", false, LightingControlType.RoomControl);
    private readonly DomainProperty<LightingEquipmentExhaustAmountType> _lightingEquipmentExhaustAmountTypeType = new DomainProperty<LightingEquipmentExhaustAmountType>("LightingEquipmentExhaustAmountType", false);
    private readonly DomainProperty<LightingEquipmentExhaustType> _lightingEquipmentExhaustType = new DomainProperty<LightingEquipmentExhaustType>("LightingEquipmentExhaustType", false);
    private readonly DomainProperty<LightingEquipmentPosition> _lightingEquipmentPosition = new DomainProperty<LightingEquipmentPosition>("LightingEquipmentPosition", false);
    private readonly DomainProperty<bool> _presenceDetectionPresent = new DomainProperty<bool>("PresenceDetectionPresent", false, false);

    /// <summary>
    /// The daylight child is created here rather than in a field initializer because it takes this
    /// as its owner, and a field initializer cannot refer to this. The field is readonly, so this
    /// is its only assignment.
    /// </summary>
    public IhgLightingData() {
      _dayLightControl = new DomainProperty<DayLightControl>("DayLightControl", true, new DayLightControl(this));
    }

    [CalculationModuleUsageAttribute(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.EpgCalculation)]
    public virtual bool CeilingIsLighted {
      get { return _ceilingIsLighted.Value; }
      set { _ceilingIsLighted.Value = value; }
    }

    [CalculationModuleUsageAttribute(CalculationModuleType.EpgCalculation)]
    public virtual bool PresenceDetectionPresent {
      get {
        // Under SweepPulse control the property is not relevant, so this returns false. The stored
        // value is not cleared, so switching to another control type brings the earlier setting
        // back.
        return IsRelevant("PresenceDetectionPresent") ? _presenceDetectionPresent.Value : false;
      }
      set { _presenceDetectionPresent.Value = value; }
    }

    [CalculationModuleUsageAttribute(CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
    public virtual LightingControlType LightingControlType {
      get { return _lightingControlType.Value; }
      set { _lightingControlType.Value = value; }
    }

    public virtual IhgPower Ihg {
      get { return _ihg.Value; }
      set { _ihg.Value = value; }
    }

    private readonly DomainProperty<DayLightControl> _dayLightControl;

    [CalculationModuleUsageAttribute(CalculationModuleType.BuildingSimulation)]
    public virtual DayLightControl DayLightControl {
      get { return _dayLightControl.Value; }
      set {
        // Swapping the child is a three-step handover. First the old child is detached by nulling
        // its IhgLighting, then the new child is stored, then it is pointed at ThisOrProxy.
        // Assigning the instance already held does nothing.
        DayLightControl oldDayLightControl = _dayLightControl.Value;
        if (oldDayLightControl != value) {
          if (oldDayLightControl != null)
            oldDayLightControl.IhgLighting = null;
          _dayLightControl.Value = value;
          // Attaching is skipped when the child already refers to this instance. Assigning null
          // clears the slot without attaching anything.
          if (value != null && value.IhgLighting != this)
            value.IhgLighting = (IhgLightingData)ThisOrProxy;
        }
      }
    }

    [CalculationModuleUsageAttribute(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
    public virtual LightingEquipmentPosition LightingEquipmentPosition {
			get { return _lightingEquipmentPosition.Value; }
			set { _lightingEquipmentPosition.Value = value; }
		}

    public virtual bool HasLightingEquipmentExhaust {
      get { return _hasLightingEquipmentExhaust.Value; }
      set { _hasLightingEquipmentExhaust.Value = value; }
    }

    public virtual LightingEquipmentExhaustType LightingEquipmentExhaustType {
      get { return _lightingEquipmentExhaustType.Value; }
      set { _lightingEquipmentExhaustType.Value = value; }
    }

    public virtual LightingEquipmentExhaustAmountType LightingEquipmentExhaustAmountType {
      get { return _lightingEquipmentExhaustAmountTypeType.Value; }
      set { _lightingEquipmentExhaustAmountTypeType.Value = value; }
    }

    public virtual Fraction ConvectionFraction
    {
      get
      {
        // Exhaust through the fittings overrides the position: with exhaust, the fraction is 0.68
        // for every position. This matches IsRelevant hiding LightingEquipmentPosition in that
        // case.
        if (HasLightingEquipmentExhaust)
        {
          return (Fraction)0.68;
        }
        // Without exhaust, the fraction rises from built-in 0.72, through built-on 0.76, to
        // hanging 0.8.
        switch (LightingEquipmentPosition)
        {
          case LightingEquipmentPosition.BuiltIn:
            return (Fraction)0.72;
          case LightingEquipmentPosition.BuiltOn:
            return (Fraction)0.76;
          case LightingEquipmentPosition.Hanging:
            return (Fraction)0.8;
          default:
            // Any position value outside these three throws the exception built by
            // CreateValueNotHandledException rather than returning a fallback.
            throw CreateValueNotHandledException(LightingEquipmentPosition);
        }
      }
    }

    public virtual Fraction ConvectionFractionReductionFactor
    {
      get
      {
        // Without exhaust, the factor is 1.0. With exhaust, it comes from the lookup below, so
        // both exhaust properties must then hold one of the listed values or the lookup throws.
        var result = HasLightingEquipmentExhaust
            ? GetConvectionFactorReductionFactor(LightingEquipmentExhaustAmountType,
                LightingEquipmentExhaustType)
            : (Fraction)1.0;
        return result;
      }
    }

    public virtual bool HasDayLightControl {
      get { return IsDayLightControl(LightingControlType); }
    }

    /// <summary>
    /// The lookup is keyed first by exhaust amount, then by route. Within each amount, the factor
    /// falls from plenum to insulated duct to uninsulated duct, and for each route it falls as the
    /// amount grows. For example, FlowRate30Meter3PerHourPer100Watt with ViaInsulatedDuct gives
    /// 0.45, and FlowRate100Meter3PerHourPer100Watt with ViaPlenum gives 0.3. An unlisted value of
    /// either enum throws ArgumentOutOfRangeException.
    /// </summary>
    private static Fraction GetConvectionFactorReductionFactor(LightingEquipmentExhaustAmountType lightingEquipmentExhaustAmountType, LightingEquipmentExhaustType lightingEquipmentExhaustType)
    {
      switch (lightingEquipmentExhaustAmountType)
      {
        case LightingEquipmentExhaustAmountType.FlowRate20Meter3PerHourPer100Watt:
          switch (lightingEquipmentExhaustType)
          {
            case LightingEquipmentExhaustType.ViaPlenum:
              return (Fraction)0.65;
            case LightingEquipmentExhaustType.ViaInsulatedDuct:
              return (Fraction)0.5;
            case LightingEquipmentExhaustType.ViaUnInsulatedDuct:
              return (Fraction)0.4;
            default:
              throw new ArgumentOutOfRangeException();
          }
        case LightingEquipmentExhaustAmountType.FlowRate30Meter3PerHourPer100Watt:
          switch (lightingEquipmentExhaustType)
          {
            case LightingEquipmentExhaustType.ViaPlenum:
              return (Fraction)0.55;
            case LightingEquipmentExhaustType.ViaInsulatedDuct:
              return (Fraction)0.45;
            case LightingEquipmentExhaustType.ViaUnInsulatedDuct:
              return (Fraction)0.35;
            default:
              throw new ArgumentOutOfRangeException();
          }
        case LightingEquipmentExhaustAmountType.FlowRate50Meter3PerHourPer100Watt:
          switch (lightingEquipmentExhaustType)
          {
            case LightingEquipmentExhaustType.ViaPlenum:
              return (Fraction)0.45;
            case LightingEquipmentExhaustType.ViaInsulatedDuct:
              return (Fraction)0.35;
            case LightingEquipmentExhaustType.ViaUnInsulatedDuct:
              return (Fraction)0.3;
            default:
              throw new ArgumentOutOfRangeException();
          }
        case LightingEquipmentExhaustAmountType.FlowRate100Meter3PerHourPer100Watt:
          switch (lightingEquipmentExhaustType)
          {
            case LightingEquipmentExhaustType.ViaPlenum:
              return (Fraction)0.3;
            case LightingEquipmentExhaustType.ViaInsulatedDuct:
              return (Fraction)0.25;
            case LightingEquipmentExhaustType.ViaUnInsulatedDuct:
              return (Fraction)0.2;
            default:
              throw new ArgumentOutOfRangeException();
          }
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Exactly three control types count as daylight control; any other, including RoomControl and
    /// SweepPulse, does not. The method is static so it can classify a control type without an
    /// instance. HasDayLightControl, and therefore the relevance of DayLightControl, rests on it.
    /// </summary>
    public static bool IsDayLightControl(LightingControlType lightingControlType) {
      return lightingControlType == LightingControlType.DaylightControl
        || lightingControlType == LightingControlType.SweepPulseAndDaylightControl
        || lightingControlType == LightingControlType.RoomAndFacadeControl;
    }

    public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy) {
      IhgLightingData copy = (IhgLightingData)base.DoDomainCopy(container, deepCopy);
      // On a deep copy, the copy's DayLightControl is pointed back at the copy, so the child's
      // back-reference names the copy as its owner. On a shallow copy, the back-reference is left
      // as the base copy produced it.
      if (deepCopy && copy.DayLightControl != null)
        copy.DayLightControl.IhgLighting = copy;
      return copy;
    }

    /// <summary>
    /// The exhaust flag makes the position and the two exhaust settings mutually exclusive.
    /// DayLightControl follows HasDayLightControl. Presence detection applies to every control type
    /// except SweepPulse, and the PresenceDetectionPresent getter reads that rule too.
    /// </summary>
    protected override bool IsRelevant(string propertyName) {
      switch (propertyName) {
        case "LightingEquipmentPosition":
          return !(HasLightingEquipmentExhaust);
        case "LightingEquipmentExhaustType":
          return HasLightingEquipmentExhaust;
        case "LightingEquipmentExhaustAmountType":
          return HasLightingEquipmentExhaust;
        case "DayLightControl":
          return HasDayLightControl;
        case "PresenceDetectionPresent":
          return LightingControlType != LightingControlType.SweepPulse;
        default:
          return base.IsRelevant(propertyName);
      }
    }
  }

}
