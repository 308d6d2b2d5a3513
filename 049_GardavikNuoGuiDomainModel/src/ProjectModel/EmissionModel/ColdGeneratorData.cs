/*
 * Holds the cold-generator settings of a generator. A Subtype chooses between compression chiller,
 * absorption chiller, cold storage, dew point cooling and external cold source. The first three
 * each have a child data object that keeps a GeneratorData back-reference to this instance.
 * Queries such as GetEnergyCarrier and HasCoolingTowerOrCondenser switch on Subtype and ask the
 * matching child. IsRelevant makes each child matter only while its subtype is selected, and
 * equality and deep copying follow the same rule of looking at the active child.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{

  using System;
  using Library.Attributes;
  using Library.DomainObject;
  using Library.DomainProperty;

  [Serializable]
  public class ColdGeneratorData : GeneratorDataBase
  {
    public const bool DefaultDistributionHasFrequencyControl = false;
    private readonly DomainProperty<AbsorptionChillerData> _absorptionChillerData;
    private readonly DomainProperty<ColdStorageData> _coldStorageData;
    private readonly DomainProperty<CompressionChillerData> _compressionChillerData;
    /// <summary>
    /// Chains to the generator constructor with null, so all three child objects are still created
    /// even when no generator is given.
    /// </summary>
    public ColdGeneratorData() : this(null) {}

    /// <summary>
    /// The default comes from the public constant, so the field and
    /// DefaultDistributionHasFrequencyControl cannot drift apart.
    /// </summary>
    private readonly DomainProperty<bool> _distributionHasFrequencyControl =
      new DomainProperty<bool>("DistributionHasFrequencyControl", false, DefaultDistributionHasFrequencyControl);

    /// <summary>
    /// A new instance starts as a compression chiller.
    /// </summary>
    private readonly DomainProperty<ColdGeneratorType> _subtype = new DomainProperty<ColdGeneratorType>("Subtype", false,
      ColdGeneratorType.CompressionChiller);

    public ColdGeneratorData(Generator generator) : base(generator)
    {
      // All three children are built up front with this instance as owner, whatever the Subtype.
      // Changing Subtype later therefore leaves the data of the other children in place.
      _compressionChillerData = new DomainProperty<CompressionChillerData>(
        "CompressionChillerData", true, new CompressionChillerData(this));
      _absorptionChillerData = new DomainProperty<AbsorptionChillerData>(
        "AbsorptionChillerData", true, new AbsorptionChillerData(this));
      _coldStorageData =
        new DomainProperty<ColdStorageData>("ColdStorageData", true, new ColdStorageData(this));
    }

    [CalculationModuleUsage(CalculationModuleType.ColdPower)]
    public virtual ColdGeneratorType Subtype
    {
      get { return _subtype.Value; }
      set { _subtype.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.ColdPower)]
    public virtual CompressionChillerData CompressionChillerData
    {
      get { return _compressionChillerData.Value; }
      // Keeps the back-reference consistent. The old child is detached, the new one is stored, and
      // the new one is then pointed at ThisOrProxy. If the new child already refers to this
      // instance, that last step is skipped. Setting the same object again does nothing.
      set
      {
        var oldValue = _compressionChillerData.Value;
        if (oldValue != value)
        {
          if (oldValue != null)
            oldValue.GeneratorData = null;
          _compressionChillerData.Value = value;
          if (value != null && value.GeneratorData != this)
            value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
        }
      }
    }

    [CalculationModuleUsage(CalculationModuleType.ColdPower)]
    public virtual AbsorptionChillerData AbsorptionChillerData
    {
      get { return _absorptionChillerData.Value; }
      // Same detach, store and attach steps as CompressionChillerData.
      set
      {
        var oldValue = _absorptionChillerData.Value;
        if (oldValue != value)
        {
          if (oldValue != null)
            oldValue.GeneratorData = null;
          _absorptionChillerData.Value = value;
          if (value != null && value.GeneratorData != this)
            value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
        }
      }
    }

    [CalculationModuleUsage(CalculationModuleType.ColdPower)]
    public virtual ColdStorageData ColdStorageData
    {
      get { return _coldStorageData.Value; }
      // Same detach, store and attach steps as CompressionChillerData.
      set
      {
        var oldValue = _coldStorageData.Value;
        if (oldValue != value)
        {
          if (oldValue != null)
            oldValue.GeneratorData = null;
          _coldStorageData.Value = value;
          if (value != null && value.GeneratorData != this)
            value.GeneratorData = (GeneratorDataBase)ThisOrProxy;
        }
      }
    }

    [CalculationModuleUsage(CalculationModuleType.Cold)]
    public virtual bool DistributionHasFrequencyControl
    {
      get { return _distributionHasFrequencyControl.Value; }
      set { _distributionHasFrequencyControl.Value = value; }
    }

    /// <summary>
    /// Fixed for this class. The heating-related flags below are all constant false.
    /// </summary>
    public override GeneratorType GeneratorType
    {
      get { return GeneratorType.ColdGenerator; }
    }

    public override bool HasBoiler
    {
      get { return false; }
    }

    public override bool HasGasBoiler
    {
      get { return false; }
    }
    public override bool HasSolarEnergySystem
    {
      get { return false; }
    }

    public override bool HasHeatPump
    {
      get { return false; }
    }

    public override bool HasCombinedHeatPower
    {
      get { return false; }
    }

    public override bool HasAuxiliaryEnergyForHeating
    {
      get { return false; }
    }

    /// <summary>
    /// "Subtype" is not handled by the override below, so its relevance comes from the base class.
    /// It is also false whenever the owning generator is not a cold generator.
    /// </summary>
    public virtual bool HasCompressionChiller
    {
      get { return IsRelevant("Subtype") && Subtype == ColdGeneratorType.CompressionChiller; }
    }

    public virtual bool HasAbsorptionChiller
    {
      get { return IsRelevant("Subtype") && Subtype == ColdGeneratorType.AbsorptionChiller; }
    }

    public virtual bool HasColdStorage
    {
      get { return IsRelevant("Subtype") && Subtype == ColdGeneratorType.ColdStorage; }
    }

    /// <summary>
    /// Reads Subtype directly, without the relevance check the Has* flags use. Subtypes that have
    /// no chiller give false, and a value outside the five cases throws.
    /// </summary>
    public virtual bool HasCoolingTowerOrCondenser
    {
      get
      {
        switch (Subtype)
        {
          case ColdGeneratorType.CompressionChiller:
            return CompressionChillerData.HasCoolingTowerOrCondenser;
          case ColdGeneratorType.AbsorptionChiller:
            return AbsorptionChillerData.HasCoolingTowerOrCondenser;
          case ColdGeneratorType.ColdStorage:
          case ColdGeneratorType.DewPointCooling:
          case ColdGeneratorType.ExternalColdSource:
            return false;
          default:
            throw CreateValueNotHandledException(Subtype);
        }
      }
    }

    /// <summary>
    /// A closed circuit only counts when the chiller also has a cooling tower or condenser. For
    /// example, a compression chiller with HasClosedCoolingWaterCircuit true but
    /// HasCoolingTowerOrCondenser false gives false.
    /// </summary>
    public virtual bool HasClosedCoolingWaterCircuit
    {
      get
      {
        switch (Subtype)
        {
          case ColdGeneratorType.CompressionChiller:
            return CompressionChillerData.HasCoolingTowerOrCondenser &&
                   CompressionChillerData.HasClosedCoolingWaterCircuit;
          case ColdGeneratorType.AbsorptionChiller:
            return AbsorptionChillerData.HasCoolingTowerOrCondenser &&
                   AbsorptionChillerData.HasClosedCoolingWaterCircuit;
          case ColdGeneratorType.ColdStorage:
          case ColdGeneratorType.DewPointCooling:
          case ColdGeneratorType.ExternalColdSource:
            return false;
          default:
            throw CreateValueNotHandledException(Subtype);
        }
      }
    }

    /// <summary>
    /// Delegated to the active chiller. The other subtypes are never reported as air-water heat
    /// pumps.
    /// </summary>
    public virtual bool IsAirWaterHeatPump
    {
      get
      {
        switch (Subtype)
        {
          case ColdGeneratorType.CompressionChiller:
            return CompressionChillerData.IsAirWaterHeatPump;
          case ColdGeneratorType.AbsorptionChiller:
            return AbsorptionChillerData.IsAirWaterHeatPump;
          case ColdGeneratorType.ColdStorage:
          case ColdGeneratorType.DewPointCooling:
          case ColdGeneratorType.ExternalColdSource:
            return false;
          default:
            throw CreateValueNotHandledException(Subtype);
        }
      }
    }

    /// <summary>
    /// Dew point cooling and external cold sources have no child object, so their carriers are
    /// fixed here. The absorption chiller works out its carrier through a method, not a stored
    /// property.
    /// </summary>
    public override EnergyCarrier GetEnergyCarrier()
    {
      switch (Subtype)
      {
        case ColdGeneratorType.CompressionChiller:
          return CompressionChillerData.EnergyCarrier;
        case ColdGeneratorType.AbsorptionChiller:
          return AbsorptionChillerData.GetEnergyCarrier();
        case ColdGeneratorType.ColdStorage:
          return ColdStorageData.EnergyCarrier;
        case ColdGeneratorType.DewPointCooling:
          return EnergyCarrier.Electricity;
        case ColdGeneratorType.ExternalColdSource:
          return EnergyCarrier.Cold;
        default:
          throw CreateValueNotHandledException(Subtype);
      }
    }

    public override bool SolarEnergySystemDataIsRelevant(CalculationModuleType module)
    {
      return false;
    }

    /// <summary>
    /// When the owning generator is not a cold generator, no property is relevant. Otherwise each
    /// child is relevant only for its subtype. For example, with Subtype AbsorptionChiller,
    /// "CompressionChillerData" goes through HasCompressionChiller and comes out false.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      if (Generator.Type != GeneratorType.ColdGenerator)
        return false;

      switch (propertyName)
      {
        case "CompressionChillerData":
          return HasCompressionChiller;
        case "AbsorptionChillerData":
          return HasAbsorptionChiller;
        case "ColdStorageData":
          return HasColdStorage;
        default:
          return base.IsRelevant(propertyName);
      }
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise the result depends on the
    /// properties of the active subtype.
    /// </summary>
    public virtual bool Equals(ColdGeneratorData other)
    {
      if (ReferenceEquals(other, null))
        return false;
      if (ReferenceEquals(this, other))
        return true;

      return HasEqualProperties(other);
    }

    private bool HasEqualProperties(ColdGeneratorData other)
    {
      // The frequency-control flag is compared only when it is relevant on this instance, so a
      // differing value on an irrelevant flag does not break equality.
      var result = Subtype == other.Subtype
                   && (!IsRelevant("DistributionHasFrequencyControl") ||
                       DistributionHasFrequencyControl == other.DistributionHasFrequencyControl);
      // Only the child of the active subtype is compared, and data left in the other children is
      // ignored. Dew point cooling and external cold source have no child, so a matching subtype
      // is enough for them.
      if (result)
        switch (Subtype)
        {
          case ColdGeneratorType.DewPointCooling:
          case ColdGeneratorType.ExternalColdSource:
            break;
          case ColdGeneratorType.CompressionChiller:
            result = CompressionChillerData.Equals(other.CompressionChillerData);
            break;
          case ColdGeneratorType.AbsorptionChiller:
            result = AbsorptionChillerData.Equals(other.AbsorptionChillerData);
            break;
          case ColdGeneratorType.ColdStorage:
            result = ColdStorageData.Equals(other.ColdStorageData);
            break;
          default:
            throw CreateValueNotHandledException(Subtype);
        }

      return result;
    }

    /// <summary>
    /// Returns false in only one case: checking "Subtype" while this is an absorption chiller
    /// driven by combined heat power. Every other property name, and every other subtype, is valid.
    /// </summary>
    public virtual bool IsValid(string propertyName)
    {
      return propertyName != "Subtype" || Subtype != ColdGeneratorType.AbsorptionChiller ||
             AbsorptionChillerData.DrivingSource != DrivingSourceAbsorptionChiller.CombinedHeatPower;
    }

    public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
    {
      // The base class produces the copy, and this override only adjusts the back-references.
      var copy = (ColdGeneratorData) base.DoDomainCopy(container, deepCopy);

      // On a deep copy, each child of the copy is set to name the copy as its GeneratorData. This
      // way the copied children refer to the copy as their owner, not to the source. A shallow
      // copy is returned unchanged.
      if (deepCopy)
      {
        if (copy.CompressionChillerData != null)
          copy.CompressionChillerData.GeneratorData = copy;
        if (copy.AbsorptionChillerData != null)
          copy.AbsorptionChillerData.GeneratorData = copy;
        if (copy.ColdStorageData != null)
          copy.ColdStorageData.GeneratorData = copy;
      }

      return copy;
    }
  }

}
