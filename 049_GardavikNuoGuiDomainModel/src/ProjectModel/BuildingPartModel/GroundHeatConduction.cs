/*
 * Collects ground parameters for a building part: an equivalent floor-on-ground U value, a
 * groundwater level, a ground type, a ground conductivity and a ground temperature. Each is kept
 * in a DomainProperty with a public default. The conductivity getter is driven by the type: for
 * any type except UserDefined it returns a fixed value from GetDefaultGroundHeatConductivity and
 * ignores the stored one. IsRelevant applies the same rule, so the stored conductivity counts as
 * relevant only for UserDefined. Changing Type therefore changes the reported conductivity without
 * altering the stored value.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
  [Serializable]
  public class GroundHeatConduction : DomainObject
  {
    #region constructor

    public GroundHeatConduction()
    { }

    #endregion

    #region properties

    [CalculationModuleUsage(CalculationModuleType.CE)]
    public virtual HeatConduction EquivalentUFloorOnGround
    {
      get { return _equivalentUFloorOnGround.Value; }
      set { _equivalentUFloorOnGround.Value = value; }
    }
    public static readonly HeatConduction MaximumEquivalentUFloorOnGround = 1.3;
    public static readonly HeatConduction DefaultEquivalentUFloorOnGround = 0;
    private readonly DomainProperty<HeatConduction> _equivalentUFloorOnGround = new DomainProperty<HeatConduction>("EquivalentUFloorOnGround", false, DefaultEquivalentUFloorOnGround);

    [CalculationModuleUsage(CalculationModuleType.CE)]
    public virtual GroundWaterLevel GroundWaterLevel
    {
      get { return _groundWaterLevel.Value; }
      set { _groundWaterLevel.Value = value; }
    }
    public static readonly GroundWaterLevel DefaultGroundWaterLevel = GroundWaterLevel.DeeperThanOneMeterBelowFloorLevel;
    private readonly DomainProperty<GroundWaterLevel> _groundWaterLevel = new DomainProperty<GroundWaterLevel>("GroundWaterLevel", false, DefaultGroundWaterLevel);

    [CalculationModuleUsage(CalculationModuleType.MasterMer | CalculationModuleType.Levering)]
    public virtual GroundHeatConductionType Type
    {
      get { return _type.Value; }
      set { _type.Value = value; }
    }
    /// <summary>
    /// With the default type DrySand, a new instance reports a conductivity of 0.8 through the
    /// getter, not the stored default of 0.
    /// </summary>
    public static readonly GroundHeatConductionType DefaultType = GroundHeatConductionType.DrySand;
    private readonly DomainProperty<GroundHeatConductionType> _type = new DomainProperty<GroundHeatConductionType>("Type", false, DefaultType);

    /// <summary>
    /// The ground heat conductivity is taken from the <see cref="Type"/> if it is not user defined.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.MasterMer | CalculationModuleType.Levering)]
    public virtual HeatConductivity GroundHeatConductivity
    {
      get
      {
        // For example, Type Clay returns 1 whatever was set; only UserDefined reaches the stored
        // field.
        if (Type != GroundHeatConductionType.UserDefined)
          return GetDefaultGroundHeatConductivity(Type);

        return _groundHeatConductivity.Value;
      }
      // The setter always stores the value, even while Type ignores it, so a value set earlier
      // takes effect once Type is switched to UserDefined.
      set { _groundHeatConductivity.Value = value; }
    }
    public static readonly HeatConductivity DefaultGroundHeatConductivity = 0;
    private readonly DomainProperty<HeatConductivity> _groundHeatConductivity = new DomainProperty<HeatConductivity>("GroundHeatConductivity", false, DefaultGroundHeatConductivity);
    /// <summary>
    /// Maps each predefined ground type to a fixed conductivity. UserDefined has no case here and
    /// falls to the default branch, as does any unlisted value, and that branch throws
    /// ArgumentOutOfRangeException. The getter avoids this by checking for UserDefined first.
    /// </summary>
    public static HeatConductivity GetDefaultGroundHeatConductivity(GroundHeatConductionType type)
    {
      switch (type)
      {
        case GroundHeatConductionType.NoConduction:
          return (HeatConductivity)0;
        case GroundHeatConductionType.VeryDrySand:
          return (HeatConductivity)0.3;
        case GroundHeatConductionType.DrySand:
          return (HeatConductivity)0.8;
        case GroundHeatConductionType.Clay:
          return (HeatConductivity)1d;
        case GroundHeatConductionType.WetSand:
          return (HeatConductivity)1.4;
        case GroundHeatConductionType.VeryWetSand:
          return (HeatConductivity)1.9;
        case GroundHeatConductionType.HighConduction:
          return (HeatConductivity)300;
        default:
          throw new ArgumentOutOfRangeException(nameof(type), type, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
      }
    }

    [CalculationModuleUsage(CalculationModuleType.MasterMer | CalculationModuleType.Levering)]
    public virtual AirTemperature GroundTemperature
    {
      get { return _groundTemperature.Value; }
      set { _groundTemperature.Value = value; }
    }
    public static readonly AirTemperature DefaultGroundTemperature = 10;
    private readonly DomainProperty<AirTemperature> _groundTemperature = new DomainProperty<AirTemperature>("GroundTemperature", false, DefaultGroundTemperature);
    #endregion

    /// <summary>
    /// Only GroundHeatConductivity has its own rule here; all other names, including the U value
    /// and temperature, go to the base class.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "GroundHeatConductivity":
          return Type == GroundHeatConductionType.UserDefined;
        default:
          return base.IsRelevant(propertyName);
      }
    }
  }
}
