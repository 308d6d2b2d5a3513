/*
 * Holds the data for an equipment gain: an IhgPower value, plus sensible and convective fractions
 * that a flag can each switch to a fixed default. While a flag is set, the getter returns the
 * constant, and the stored value is kept but hidden. IsReadOnly locks the matching editable
 * properties while a flag is set. The latent fraction is never stored; it is always derived as one
 * minus the effective sensible fraction.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel {

	[Serializable]
  [CalculationModuleUsageAttribute(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
	public class IhgEquipmentData : IhgData {

    private readonly DomainProperty<bool> _hasDefaultSensibleFraction = new DomainProperty<bool>("HasDefaultSensibleFraction", false, true);
    private readonly DomainProperty<IhgPower> _ihg = new DomainProperty<IhgPower>("Ihg", true);
    private readonly DomainProperty<Fraction> _sensibleFraction = new DomainProperty<Fraction>("SensibleFraction", false);
    private readonly DomainProperty<Fraction> _convectiveFraction = new DomainProperty<Fraction>("ConvectiveFraction", false);
    private readonly DomainProperty<bool> _hasDefaultConvectiveFraction = new DomainProperty<bool>("HasDefaultConvectiveFraction", false, true);
    /// <summary>
    /// These constants are returned in place of the stored fractions while the matching HasDefault
    /// flag is set.
    /// </summary>
    private static readonly Fraction DefaultSensibleFraction = (Fraction)1.0;
    private static readonly Fraction DefaultConvectiveFraction = (Fraction)0.5;

    public virtual IhgPower Ihg {
      get { return _ihg.Value; }
      set { _ihg.Value = value; }
    }

    public virtual Fraction SensibleFraction {
      get {
        // With the flag set, this returns 1.0 whatever was assigned. The setter still writes the
        // stored value, which comes back into effect once the flag is cleared.
        return HasDefaultSensibleFraction ? DefaultSensibleFraction : _sensibleFraction.Value;
      }
      set {
        _sensibleFraction.Value = value;
      }
    }

    public virtual bool HasDefaultSensibleFraction {
      get { return _hasDefaultSensibleFraction.Value; }
      set { _hasDefaultSensibleFraction.Value = value; }
    }

    /// <summary>
    /// Unlike the other members, the convective pair is marked for the building simulation only.
    /// </summary>
    [CalculationModuleUsageAttribute(CalculationModuleType.BuildingSimulation)]
    public virtual Fraction ConvectiveFraction {
      get { return HasDefaultConvectiveFraction ? DefaultConvectiveFraction : _convectiveFraction.Value; }
      set { _convectiveFraction.Value = value; }
    }

    [CalculationModuleUsageAttribute(CalculationModuleType.BuildingSimulation)]
    public virtual bool HasDefaultConvectiveFraction {
      get { return _hasDefaultConvectiveFraction.Value; }
      set { _hasDefaultConvectiveFraction.Value = value; }
    }

    public virtual Fraction LatentFraction
    {
      get { return GetLatentFraction(SensibleFraction); }
    }

    /// <summary>
    /// The sensible default flag locks both SensibleFraction and the HasDefaultConvectiveFraction
    /// flag. ConvectiveFraction is locked when either flag is set. Other names, including
    /// HasDefaultSensibleFraction itself, defer to the base rules.
    /// </summary>
    protected override bool IsReadOnly(string propertyName) {
      switch (propertyName) {
        case "SensibleFraction":
        case "HasDefaultConvectiveFraction":
					return HasDefaultSensibleFraction;
				case "ConvectiveFraction":
					return HasDefaultSensibleFraction || HasDefaultConvectiveFraction;
        default:
          return base.IsReadOnly(propertyName);
      }
    }

    /// <summary>
    /// This is static so callers can derive the latent share from any sensible value: 0.7 gives
    /// 0.3, and the default sensible 1.0 gives 0.
    /// </summary>
    public static Fraction GetLatentFraction(Fraction sensibleFraction)
    {
      return (Fraction)(1.0 - sensibleFraction);
    }

  }
}
