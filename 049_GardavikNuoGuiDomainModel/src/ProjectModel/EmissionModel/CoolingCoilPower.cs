/*
 * Holds the design conditions of a cooling coil: its power, the water supply and return
 * temperatures, and the air inlet and outlet temperatures and relative humidities. Two flags mask
 * the stored values on read. PowerIsUnlimited makes Power return the UnlimitedPower sentinel and
 * forces HasDefaultSpecification true, and HasDefaultSpecification makes each condition getter
 * return a fixed default. Setters always write the stored value, so edits made while masked
 * reappear once the flags are cleared. IsRelevant and IsReadOnly derive from the same flags and
 * from the owning coil's Ahu.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel {

  [Serializable]
  [CalculationModuleUsage(CalculationModuleType.MechanicalVentilation)]
  public class CoolingCoilPower : DomainObject {
    public CoolingCoilPower() : this(null) { }

    /// <summary>
    /// Every property starts at its default, with both flags true and Power at UnlimitedPower, so a
    /// new object reports only defaults. The parameterless constructor leaves CoolingCoil null
    /// until the CoolingCoil.CoolingCoilPower setter or DoDomainCopy links it.
    /// </summary>
    public CoolingCoilPower(CoolingCoil coolingCoil) {
      _airInletRelativeHumidity = new DomainProperty<RelativeHumidity>("AirInletRelativeHumidity", false, DefaultCoolingCoilPowerProperties.AirInletRelativeHumidity);
      _airInletTemperature = new DomainProperty<AirTemperature>("AirInletTemperature", false, DefaultCoolingCoilPowerProperties.AirInletTemperature);
      _airOutletRelativeHumidity = new DomainProperty<RelativeHumidity>("AirOutletRelativeHumidity", false, DefaultCoolingCoilPowerProperties.AirOutletRelativeHumidity);
      _airOutletTemperature = new DomainProperty<AirTemperature>("AirOutletTemperature", false, DefaultCoolingCoilPowerProperties.AirOutletTemperature);
      _hasDefaultSpecification = new DomainProperty<bool>("HasDefaultSpecification", false, true);
      _power = new DomainProperty<PowerInKiloWatt>("Power", false, UnlimitedPower);
      _powerIsUnlimited = new DomainProperty<bool>("PowerIsUnlimited", false, true);
      _waterReturnTemperature = new DomainProperty<WaterTemperature>("WaterReturnTemperature", false, DefaultCoolingCoilPowerProperties.WaterReturnTemperature);
      _waterSupplyTemperature = new DomainProperty<WaterTemperature>("WaterSupplyTemperature", false, DefaultCoolingCoilPowerProperties.WaterSupplyTemperature);
      _coolingCoil = new DomainProperty<CoolingCoil>("CoolingCoil", false, coolingCoil);
    }

    private readonly DomainProperty<CoolingCoil> _coolingCoil;

    [Persistence(false)]
    public virtual CoolingCoil CoolingCoil {
      get { return _coolingCoil.Value; }
      // Plain setter that doesn't update the coil's CoolingCoilPower, so linking is done from the
      // CoolingCoil side.
      set { _coolingCoil.Value = value; }
    }

    private const bool DefaultPowerIsUnlimited = true;

    private readonly DomainProperty<bool> _powerIsUnlimited;

    public virtual bool PowerIsUnlimited {
      get { return _powerIsUnlimited.Value; }
      set { _powerIsUnlimited.Value = value; }
    }

    private static readonly PowerInKiloWatt UnlimitedPower = (PowerInKiloWatt) 9999.99;

    private readonly DomainProperty<PowerInKiloWatt> _power;

    public virtual PowerInKiloWatt Power {
      // Example: after Power = 50 with PowerIsUnlimited true, this returns 9999.99; clearing
      // PowerIsUnlimited makes it return 50.
      get { return PowerIsUnlimited ? UnlimitedPower : _power.Value; }
      set { _power.Value = value; }
    }

    private const bool DefaultHasDefaultSpecification = true;

    private readonly DomainProperty<bool> _hasDefaultSpecification;

    public virtual bool HasDefaultSpecification {
      // True whenever power is unlimited, whatever is stored: stored false with PowerIsUnlimited
      // true still yields true, so the default conditions apply.
      get { return _hasDefaultSpecification.Value || PowerIsUnlimited; }
      set { _hasDefaultSpecification.Value = value; }
    }

    /// <summary>
    /// Private holder for the six default conditions; only the single static instance below is
    /// built from it.
    /// </summary>
    private struct CoolingCoilPowerProperties {
      public WaterTemperature WaterSupplyTemperature { get; set; }
      public WaterTemperature WaterReturnTemperature { get; set; }
      public AirTemperature AirInletTemperature { get; set; }
      public AirTemperature AirOutletTemperature { get; set; }
      public RelativeHumidity AirInletRelativeHumidity { get; set; }
      public RelativeHumidity AirOutletRelativeHumidity { get; set; }
    }

    /// <summary>
    /// Used by the constructor as the initial stored values, and returned by every condition getter
    /// while HasDefaultSpecification is true.
    /// </summary>
    private static readonly CoolingCoilPowerProperties DefaultCoolingCoilPowerProperties = new CoolingCoilPowerProperties {
      WaterSupplyTemperature = (WaterTemperature) 6,
      WaterReturnTemperature = (WaterTemperature) 12,
      AirInletTemperature = (AirTemperature) 28,
      AirInletRelativeHumidity = (RelativeHumidity) 60,
      AirOutletTemperature = (AirTemperature) 15,
      AirOutletRelativeHumidity = (RelativeHumidity) 97
    };

    private readonly DomainProperty<WaterTemperature> _waterSupplyTemperature;

    public virtual WaterTemperature WaterSupplyTemperature {
      get {
        // Same pattern as the other five condition getters: the stored value is read, then
        // replaced by the default when HasDefaultSpecification holds. Example: setting 7 while
        // defaults apply still reads 6.
        WaterTemperature value = _waterSupplyTemperature.Value;
        if (HasDefaultSpecification) {
          value = DefaultCoolingCoilPowerProperties.WaterSupplyTemperature;
        }
        return value;
      }
      set { _waterSupplyTemperature.Value = value; }
    }

    private readonly DomainProperty<WaterTemperature> _waterReturnTemperature;

    public virtual WaterTemperature WaterReturnTemperature {
      get {
        WaterTemperature value = _waterReturnTemperature.Value;
        if (HasDefaultSpecification) {
          value = DefaultCoolingCoilPowerProperties.WaterReturnTemperature;
        }
        return value;
      }
      set { _waterReturnTemperature.Value = value; }
    }

    private readonly DomainProperty<AirTemperature> _airInletTemperature;

    public virtual AirTemperature AirInletTemperature {
      get {
        AirTemperature value = _airInletTemperature.Value;
        if (HasDefaultSpecification) {
          value = DefaultCoolingCoilPowerProperties.AirInletTemperature;
        }
        return value;
      }
      set { _airInletTemperature.Value = value; }
    }

    private readonly DomainProperty<AirTemperature> _airOutletTemperature;

    public virtual AirTemperature AirOutletTemperature {
      get {
        AirTemperature value = _airOutletTemperature.Value;
        if (HasDefaultSpecification) {
          value = DefaultCoolingCoilPowerProperties.AirOutletTemperature;
        }
        return value;
      }
      set { _airOutletTemperature.Value = value; }
    }

    private readonly DomainProperty<RelativeHumidity> _airInletRelativeHumidity;

    public virtual RelativeHumidity AirInletRelativeHumidity {
      get {
        RelativeHumidity value = _airInletRelativeHumidity.Value;
        if (HasDefaultSpecification) {
          value = DefaultCoolingCoilPowerProperties.AirInletRelativeHumidity;
        }
        return value;
      }
      set { _airInletRelativeHumidity.Value = value; }
    }

    private readonly DomainProperty<RelativeHumidity> _airOutletRelativeHumidity;

    public virtual RelativeHumidity AirOutletRelativeHumidity {
      get {
        RelativeHumidity value = _airOutletRelativeHumidity.Value;
        if (HasDefaultSpecification) {
          value = DefaultCoolingCoilPowerProperties.AirOutletRelativeHumidity;
        }
        return value;
      }
      set { _airOutletRelativeHumidity.Value = value; }
    }

    /// <summary>
    /// Dereferences CoolingCoil.Ahu for the listed names, so both must be set before these are
    /// queried.
    /// </summary>
    protected override bool IsRelevant(string propertyName) {
      switch (propertyName) {
        case "PowerIsUnlimited":
          // The unlimited switch is relevant whenever the Ahu has a cooling coil.
          return CoolingCoil.Ahu.HasCoolingCoil;
        case "WaterSupplyTemperature":
        case "WaterReturnTemperature":
        case "AirInletTemperature":
        case "AirInletRelativeHumidity":
        case "AirOutletTemperature":
        case "AirOutletRelativeHumidity":
        case "Power":
        case "HasDefaultSpecification":
          // Power, the conditions and the default flag matter only when power is limited, which
          // matches HasDefaultSpecification being forced true while power is unlimited.
          return CoolingCoil.Ahu.HasCoolingCoil && !PowerIsUnlimited;
        default:
          return base.IsRelevant(propertyName);
      }
    }

    /// <summary>
    /// The six conditions are read-only while defaults apply, because their getters would ignore
    /// any edit; Power and HasDefaultSpecification fall through to the base rule.
    /// </summary>
    protected override bool IsReadOnly(string propertyName) {
      switch (propertyName) {
        case "WaterSupplyTemperature":
        case "WaterReturnTemperature":
        case "AirInletTemperature":
        case "AirInletRelativeHumidity":
        case "AirOutletTemperature":
        case "AirOutletRelativeHumidity":
          return HasDefaultSpecification;
        default:
          return base.IsReadOnly(propertyName);
      }
    }
  }
}
