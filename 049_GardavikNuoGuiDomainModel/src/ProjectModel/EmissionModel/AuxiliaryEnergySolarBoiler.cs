/*
 * Holds the auxiliary energy inputs for a solar boiler's collector pump and frost protection,
 * linked back to its SolarBoilerData. One flag chooses between flat-rate inputs (power values in
 * watts) and direct annual energy values in megajoules per year. The pump and frost protection
 * flags decide whether each group applies at all. The *IsRelevant properties combine these flags,
 * and IsRelevant maps each property name onto them after first checking whether the generator has
 * a solar energy system.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  [Serializable]
  public class AuxiliaryEnergySolarBoiler : DomainObject
  {
    public AuxiliaryEnergySolarBoiler()
      : this(null)
    {
    }

    public AuxiliaryEnergySolarBoiler(SolarBoilerData solarBoilerData)
    {
      _solarBoiler = new DomainProperty<SolarBoilerData>("SolarBoiler", false, solarBoilerData);
    }

    private readonly DomainProperty<SolarBoilerData> _solarBoiler;
    /// <summary>
    /// Marked Persistence(false), unlike the other properties here; IsRelevant reads GeneratorData
    /// through this reference.
    /// </summary>
    [Persistence(false)]
    public virtual SolarBoilerData SolarBoiler { get { return _solarBoiler.Value; } set { _solarBoiler.Value = value; } }

    /// <summary>
    /// Defaults to true, as do the other three flags, so a new instance starts on the flat-rate
    /// branch with both a collector pump and frost protection.
    /// </summary>
    private readonly DomainProperty<bool> _auxiliaryEnergyCalculationBasedOnFlatRate = new DomainProperty<bool>("AuxiliaryEnergyCalculationBasedOnFlatRate", false, true);
    public virtual bool AuxiliaryEnergyCalculationBasedOnFlatRate { get { return _auxiliaryEnergyCalculationBasedOnFlatRate.Value; } set { _auxiliaryEnergyCalculationBasedOnFlatRate.Value = value; } }

    private readonly DomainProperty<bool> _hasCollectorPump = new DomainProperty<bool>("HasCollectorPump", false, true);
    public virtual bool HasCollectorPump { get { return _hasCollectorPump.Value; } set { _hasCollectorPump.Value = value; } }

    /// <summary>
    /// Looked at only on the flat-rate branch: when it is true the pump power fields are not
    /// relevant, and when it is false they are.
    /// </summary>
    private readonly DomainProperty<bool> _calculationValueCollectorPumpBasedOnFlatRate = new DomainProperty<bool>("CalculationValueCollectorPumpBasedOnFlatRate", false, true);
    public virtual bool CalculationValueCollectorPumpBasedOnFlatRate { get { return _calculationValueCollectorPumpBasedOnFlatRate.Value; } set { _calculationValueCollectorPumpBasedOnFlatRate.Value = value; } }

    private readonly DomainProperty<PowerInWatt> _collectorPumpPower = new DomainProperty<PowerInWatt>("CollectorPumpPower", false, (PowerInWatt)0);
    public virtual PowerInWatt CollectorPumpPower { get { return _collectorPumpPower.Value; } set { _collectorPumpPower.Value = value; } }

    private readonly DomainProperty<PowerInWatt> _collectorPumpControlPower = new DomainProperty<PowerInWatt>("CollectorPumpControlPower", false, (PowerInWatt)0);
    public virtual PowerInWatt CollectorPumpControlPower { get { return _collectorPumpControlPower.Value; } set { _collectorPumpControlPower.Value = value; } }

    private readonly DomainProperty<EnergyInMegaJoulePerYear> _auxiliaryEnergyCollectorPump = new DomainProperty<EnergyInMegaJoulePerYear>("AuxiliaryEnergyCollectorPump", false, (EnergyInMegaJoulePerYear)0);
    public virtual EnergyInMegaJoulePerYear AuxiliaryEnergyCollectorPump { get { return _auxiliaryEnergyCollectorPump.Value; } set { _auxiliaryEnergyCollectorPump.Value = value; } }

    private readonly DomainProperty<bool> _hasFrostProtection = new DomainProperty<bool>("HasFrostProtection", false, true);
    public virtual bool HasFrostProtection { get { return _hasFrostProtection.Value; } set { _hasFrostProtection.Value = value; } }

    private readonly DomainProperty<PowerInWatt> _frostProtectionPower = new DomainProperty<PowerInWatt>("FrostProtectionPower", false, (PowerInWatt)0);
    public virtual PowerInWatt FrostProtectionPower
    {
      // Reads as zero while HasFrostProtection is false, but the setter still stores the value, so
      // turning the flag back on restores the last power entered.
      get
      {
        if (!HasFrostProtection)
        {
          return (PowerInWatt)0;
        }
        return _frostProtectionPower.Value;
      }
      set { _frostProtectionPower.Value = value; }
    }

    private readonly DomainProperty<EnergyInMegaJoulePerYear> _auxiliaryEnergyFrostProtection = new DomainProperty<EnergyInMegaJoulePerYear>("AuxiliaryEnergyFrostProtection", false, (EnergyInMegaJoulePerYear)0);
    public virtual EnergyInMegaJoulePerYear AuxiliaryEnergyFrostProtection { get { return _auxiliaryEnergyFrostProtection.Value; } set { _auxiliaryEnergyFrostProtection.Value = value; } }

    /// <summary>
    /// With pump and frost protection present, flat rate on makes this flag and
    /// FrostProtectionPower relevant, plus CollectorPumpPower when this flag is off. Flat rate off
    /// makes only the two annual energy properties relevant. Clearing HasCollectorPump or
    /// HasFrostProtection turns off its own group.
    /// </summary>
    public virtual bool CalculationValueCollectorPumpBasedOnFlatRateIsRelevant
    {
      get { return HasCollectorPump && AuxiliaryEnergyCalculationBasedOnFlatRate; }
    }

    public virtual bool CollectorPumpPowerIsRelevant
    {
      get { return HasCollectorPump && AuxiliaryEnergyCalculationBasedOnFlatRate && !CalculationValueCollectorPumpBasedOnFlatRate; }
    }

    public virtual bool AuxiliaryEnergyCollectorPumpIsRelevant
    {
      get { return HasCollectorPump && !AuxiliaryEnergyCalculationBasedOnFlatRate; }
    }

    public virtual bool FrostProtectionPowerIsRelevant
    {
      get { return HasFrostProtection && AuxiliaryEnergyCalculationBasedOnFlatRate; }
    }

    public virtual bool AuxiliaryEnergyFrostProtectionIsRelevant
    {
      get { return HasFrostProtection && !AuxiliaryEnergyCalculationBasedOnFlatRate; }
    }

    protected override bool IsRelevant(string propertyName)
    {
      // Without a solar energy system on the generator, every property is irrelevant, including
      // those the base class handles, so this check must come before the switch.
      if (!SolarBoiler.GeneratorData.HasSolarEnergySystem)
      {
        return false;
      }

      switch (propertyName)
      {
        case "CalculationValueCollectorPumpBasedOnFlatRate":
          return CalculationValueCollectorPumpBasedOnFlatRateIsRelevant;
        case "CollectorPumpPower":
        // Pump power and control power share one rule, so they appear and disappear together.
        case "CollectorPumpControlPower":
          return CollectorPumpPowerIsRelevant;
        case "AuxiliaryEnergyCollectorPump":
          return AuxiliaryEnergyCollectorPumpIsRelevant;
        case "FrostProtectionPower":
          return FrostProtectionPowerIsRelevant;
        case "AuxiliaryEnergyFrostProtection":
          return AuxiliaryEnergyFrostProtectionIsRelevant;
        default:
          return base.IsRelevant(propertyName);
      }
    }
  }
}
