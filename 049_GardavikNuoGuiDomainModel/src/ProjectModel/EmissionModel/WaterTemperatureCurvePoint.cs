namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  using System;
  using System.Globalization;

  using Gardavik.Elements.Diagnostics;
  using Gardavik.NuoGui.DomainModel.Library;
  using Gardavik.NuoGui.DomainModel.Library.Attributes;
  using Gardavik.NuoGui.DomainModel.Library.DomainObject;
  using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
  using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
  using Gardavik.NuoGui.DomainModel.Properties;

  /// <summary>
  /// One point of a heating curve, mapping outside air temperature to supply water temperature.
  /// </summary>
  [Serializable]
  public class WaterTemperatureCurvePoint : DomainObject, IComparable
  {
    /// <summary>
    /// Holds the outside temperature of the water-temperature curve point.
    /// </summary>
    private readonly DomainProperty<AirTemperature> _outsideTemperature;

    /// <summary>
    /// Holds the water temperature of the water-temperature curve point.
    /// </summary>
    private readonly DomainProperty<WaterTemperature> _waterTemperature;

    /// <summary>
    /// Initializes a new instance of the <see cref="WaterTemperatureCurvePoint"/> class.
    /// </summary>
    public WaterTemperatureCurvePoint() : this((AirTemperature)0.0, (WaterTemperature)0.0)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaterTemperatureCurvePoint"/> class.
    /// </summary>
    /// <param name="airTemperature">The outside temperature.</param>
    /// <param name="waterTemperature">The temperature of water supplied to the consumer.</param>
    public WaterTemperatureCurvePoint(AirTemperature airTemperature, WaterTemperature waterTemperature)
    {
      _outsideTemperature = new DomainProperty<AirTemperature>("OutsideTemperature", false, airTemperature);
      _waterTemperature = new DomainProperty<WaterTemperature>("WaterTemperature", false, waterTemperature);
    }

    /// <summary>
    /// Gets or sets the outside temperature of the water-temperature curve point.
    /// </summary>
    public virtual AirTemperature OutsideTemperature
    {
      get { return _outsideTemperature.Value; }
      set { _outsideTemperature.Value = value; }
    }

    /// <summary>
    /// Gets or sets the water temperature of the water-temperature curve point.
    /// </summary>
    public virtual WaterTemperature WaterTemperature
    {
      get { return _waterTemperature.Value; }
      set { _waterTemperature.Value = value; }
    }

    /// <summary>
    /// Orders curve points by outside temperature only; points with equal outside temperature
    /// compare as 0 whatever their water temperature.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      var waterTemperatureCurvePoint = obj as WaterTemperatureCurvePoint;
      if (waterTemperatureCurvePoint == null)
      {
        // Null or any other type throws instead of sorting to one end.
        throw new ArgumentException("Object is not a water-temperature curve point");
      }

      return OutsideTemperature.Value.CompareTo(waterTemperatureCurvePoint.OutsideTemperature.Value);
    }
  }

  [Serializable]
  public class AbsorptionChillerData : DomainObject
  {
    /// <summary>
    /// Holds the cold source of the absorption chiller.
    /// </summary>
    private readonly DomainProperty<ChillerColdSource> _coldSource =
      new DomainProperty<ChillerColdSource>("ColdSource", false, ChillerColdSource.NotSpecified);

    /// <summary>
    /// Holds the driving energy source of the absorption chiller.
    /// </summary>
    private readonly DomainProperty<DrivingSourceAbsorptionChiller> _drivingSource =
      new DomainProperty<DrivingSourceAbsorptionChiller>("DrivingSource", false, DrivingSourceAbsorptionChiller.Gas);

    /// <summary>
    /// Defaults to a closed cooling water circuit; the value is only exposed when
    /// HasCoolingTowerOrCondenser is true.
    /// </summary>
    private readonly DomainProperty<bool> _hasClosedCoolingWaterCircuit =
      new DomainProperty<bool>("HasClosedCoolingWaterCircuit", false, true);

    /// <summary>
    /// Holds the heat source of the absorption heat pump.
    /// </summary>
    private readonly DomainProperty<HeatPumpSource> _source =
      new DomainProperty<HeatPumpSource>("Source", false, HeatPumpSource.Ground);

    /// <summary>
    /// Holds the <see cref="GeneratorDataBase"/>.
    /// </summary>
    private readonly DomainProperty<GeneratorDataBase> _generatorData;

    /// <summary>
    /// Initializes a new instance of the <see cref="AbsorptionChillerData"/> class.
    /// </summary>
    public AbsorptionChillerData()
      : this(null)
    {
    }

    /// <summary>
    /// The generator data may be null here, but IsRelevant and IsRelevantForModule then fail when
    /// they dereference it.
    /// </summary>
    public AbsorptionChillerData(GeneratorDataBase generatorData)
    {
      _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
    }

    /// <summary>
    /// Gets or sets the driving energy source of the absorption chiller.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.AbsorptionChiller | CalculationModuleType.AbsorptionHeatPump)]
    public virtual DrivingSourceAbsorptionChiller DrivingSource
    {
      get { return _drivingSource.Value; }
      set { _drivingSource.Value = value; }
    }

    /// <summary>
    /// Gets or sets the heat source of the absorption heat pump.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.AbsorptionHeatPump)]
    public virtual HeatPumpSource Source
    {
      get { return _source.Value; }
      set { _source.Value = value; }
    }

    /// <summary>
    /// Gets or sets the cold source of the absorption chiller.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.AbsorptionChiller | CalculationModuleType.AbsorptionHeatPump)]
    public virtual ChillerColdSource ColdSource
    {
      get { return _coldSource.Value; }
      set { _coldSource.Value = value; }
    }

    /// <summary>
    /// Gets or sets whether the absorption chiller has a closed cooling water circuit.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.AbsorptionChiller | CalculationModuleType.AbsorptionHeatPump)]
    public virtual bool HasClosedCoolingWaterCircuit
    {
      get
      {
        // The stored flag only counts when the cold source is an evaporation condensor or cooling
        // tower; otherwise this reads false even though the stored value defaults to true.
        return HasCoolingTowerOrCondenser && _hasClosedCoolingWaterCircuit.Value;
      }

      set { _hasClosedCoolingWaterCircuit.Value = value; }
    }

    /// <summary>
    /// Gets or sets the <see cref="GeneratorDataBase"/>.
    /// </summary>
    [Persistence(false)]
    [CalculationModuleUsage(CalculationModuleType.AbsorptionChiller | CalculationModuleType.AbsorptionHeatPump)]
    public virtual GeneratorDataBase GeneratorData
    {
      get { return _generatorData.Value; }
      set { _generatorData.Value = value; }
    }

    /// <summary>
    /// True if the absorption chiller uses an evaporation condensor or cooling tower for cold
    /// generation.
    /// </summary>
    public virtual bool HasCoolingTowerOrCondenser
    {
      get
      {
        var result = false;
        // When ColdSource is not relevant the stored value is ignored and the result stays false.
        if (IsRelevant("ColdSource"))
        {
          switch (ColdSource)
          {
            case ChillerColdSource.NotSpecified:
              {
                break;
              }

            case ChillerColdSource.DryCooler:
              {
                break;
              }

            case ChillerColdSource.LowTemperatureColdSource:
              {
                break;
              }

            case ChillerColdSource.EvaporationCondensor:
            case ChillerColdSource.CoolingTower:
              {
                result = true;
                break;
              }

            // Any ChillerColdSource value added later must be listed here, or reading this
            // property throws.
            default:
              {
                throw new InvalidOperationException(
                  String.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, ColdSource));
              }
          }
        }

        return result;
      }
    }

    /// <summary>
    /// Gets if this is an AbsorptionHeatpump with an AirWaterHeatpump as a source.
    /// When Source is "OutsideAir" or "ReturnAir" the result is true, otherwise false.
    /// </summary>
    public virtual bool IsAirWaterHeatPump
    {
      get
      {
        // When Source is not relevant, the switch sees Ground instead of the stored value, so the
        // result is false without reading Source.
        switch (IsRelevant("Source") ? Source : HeatPumpSource.Ground)
        {
          case HeatPumpSource.Ground:
          case HeatPumpSource.GroundWater:
          case HeatPumpSource.SurfaceWater:
            {
              return false;
            }

          case HeatPumpSource.OutsideAir:
          case HeatPumpSource.ReturnAir:
            {
              return true;
            }

          default:
            {
              // This reports Source, not the switch value; the two differ only when Source is
              // relevant, and then they are equal.
              throw CreateValueNotHandledException(Source);
            }
        }
      }
    }

    public virtual EnergyCarrier GetEnergyCarrier()
    {
      switch (DrivingSource)
      {
        case DrivingSourceAbsorptionChiller.Gas:
          {
            return EnergyCarrier.Gas;
          }

        case DrivingSourceAbsorptionChiller.ExternalHeat:
          {
            return EnergyCarrier.Heat;
          }

        // Combined heat and power as driving source raises a diagnostic error instead of returning
        // a carrier.
        case DrivingSourceAbsorptionChiller.CombinedHeatPower:
          {
            // CHP driven Absorption Chiller not implemented yet
            throw new DiagnosticException(Elements.Diagnostics.ErrorKey.NotImplementedParameters, ThisOrProxy);
          }

        // New DrivingSourceAbsorptionChiller values must be mapped here, or this throws.
        default:
          throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, DrivingSource));
      }
    }

    /// <summary>
    /// Relevance requires GeneratorData to be a ColdGeneratorData: the cast throws
    /// InvalidCastException for any other type, and a null GeneratorData (the parameterless
    /// constructor) makes the next line throw NullReferenceException.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      var cg = (ColdGeneratorData)GeneratorData;

      if (!cg.HasAbsorptionChiller)
      {
        return false;
      }

      switch (propertyName)
      {
        case "Source":
          {
            return GeneratorData.Generator.Power.GetHasPartLoadEfficiency(CalculationModuleType.AbsorptionHeatPump);
          }

        case "HasClosedCoolingWaterCircuit":
          {
            // HasCoolingTowerOrCondenser calls IsRelevant("ColdSource"), which falls to the base
            // check, so this case does not recurse into itself.
            return HasCoolingTowerOrCondenser;
          }

        default:
          {
            return base.IsRelevant(propertyName);
          }
      }
    }

    protected override bool IsRelevantForModule(
      CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
    {
      switch (propertyName)
      {
        case "ColdSource":
          {
            // && binds tighter than ||, so the chiller module alone is enough; the heat pump
            // module also needs part-load efficiency data for the given modules.
            return modules.IsRelevant(CalculationModuleType.AbsorptionChiller) ||
              modules.IsRelevant(CalculationModuleType.AbsorptionHeatPump) && GeneratorData.Generator.Power.GetHasPartLoadEfficiency(modules);
          }
        case "HasClosedCoolingWaterCircuit":
          {
            // Only relevant when ColdSource is relevant for these modules and the cold source is a
            // cooling tower or condenser.
            return IsRelevantForModule(modules, exposedTypes, "ColdSource") == true ? HasCoolingTowerOrCondenser : false;
          }

        default:
          {
            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
          }
      }
    }

    /// <summary>
    /// Equality by property value, with reference and null shortcuts first; it is not an override
    /// of object.Equals and GetHashCode is left unchanged.
    /// </summary>
    public virtual bool Equals(AbsorptionChillerData other)
    {
      if (ReferenceEquals(other, null))
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      return HasEqualProperties(other);
    }

    /// <summary>
    /// Properties that are not relevant are skipped, so a difference in a hidden
    /// HasClosedCoolingWaterCircuit or Source does not make two instances unequal. Each IsRelevant
    /// call runs on this instance only, so the same rules apply to the cast and null cases above.
    /// </summary>
    private bool HasEqualProperties(AbsorptionChillerData other)
    {
      return DrivingSource == other.DrivingSource &&
            ColdSource == other.ColdSource &&
            (!IsRelevant("HasClosedCoolingWaterCircuit") || HasClosedCoolingWaterCircuit == other.HasClosedCoolingWaterCircuit) &&
            (!IsRelevant("Source") || Source == other.Source);
    }
  }
}
