/*
 * Describes a project's surroundings: environment type, shelter level, ground reflection and the
 * linked Climate object. Each public property carries a CalculationModuleUsage attribute that
 * lists the tagged modules as CalculationModuleType values combined by bitwise OR.
 * GroundReflection follows a default-or-user pattern. HasDefaultGroundReflection chooses, in the
 * getter, between the fixed DefaultGroundReflection and the stored value, and IsRelevant tests the
 * same flag, so the two must stay in step.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class Environment : DomainObject
  {
    #region Fields & properties
    /// <summary>
    /// Fields here are built from string literals, not PropertyNames constants. Each literal equals
    /// its matching constant in the nested class, so keep each pair identical when renaming.
    /// </summary>
    protected readonly DomainProperty<EnvironmentType> _EnvironmentType = new DomainProperty<EnvironmentType>("EnvironmentType");
    [CalculationModuleUsage(CalculationModuleType.SolarHeatLoss | CalculationModuleType.ClimateHeatLoss)]
    public virtual EnvironmentType EnvironmentType
    {
      get { return _EnvironmentType.Value; }
      set { _EnvironmentType.Value = value; }
    }


    protected readonly DomainProperty<ShelterLevel> _ShelterLevel = new DomainProperty<ShelterLevel>("ShelterLevel");
    [CalculationModuleUsage(CalculationModuleType.SolarHeatLoss | CalculationModuleType.ClimateHeatLoss)]
    public virtual ShelterLevel ShelterLevel
    {
      get { return _ShelterLevel.Value; }
      set { _ShelterLevel.Value = value; }
    }

    public static readonly bool DefaultHasDefaultGroundReflection = true;
    protected readonly DomainProperty<bool> _HasDefaultGroundReflection = new DomainProperty<bool>("HasDefaultGroundReflection", false, DefaultHasDefaultGroundReflection);
    [CalculationModuleUsage(CalculationModuleType.SolarHeatLoss | CalculationModuleType.ClimateHeatLoss)]
    public virtual bool HasDefaultGroundReflection
    {
      get { return _HasDefaultGroundReflection.Value; }
      set { _HasDefaultGroundReflection.Value = value; }
    }

    /// <summary>
    /// This Fraction of 0.2 is the value reported while HasDefaultGroundReflection is true.
    /// </summary>
    public static readonly Fraction DefaultGroundReflection = 0.2;
    protected readonly DomainProperty<Fraction> _GroundReflection = new DomainProperty<Fraction>("GroundReflection", false, DefaultGroundReflection);
    [CalculationModuleUsage(CalculationModuleType.SolarHeatLoss | CalculationModuleType.ClimateHeatLoss)]
    public virtual Fraction GroundReflection
    {
      // While the flag is true the stored value is skipped: store 0.35 and reading gives 0.2;
      // clear the flag and reading gives 0.35. The setter stores regardless of the flag.
      get { return HasDefaultGroundReflection ? DefaultGroundReflection : _GroundReflection.Value; }
      set { _GroundReflection.Value = value; }
    }

    protected readonly DomainProperty<Climate> _Climate = new DomainProperty<Climate>("Climate", true);
    /// <summary>
    /// Climate is tagged with more modules than any other property here, seven flags combined in
    /// one OR.
    /// </summary>
    [CalculationModuleUsage(
      CalculationModuleType.ClimateCost | CalculationModuleType.ClimateHeatLoss | CalculationModuleType.ClimateHLCapacity |
      CalculationModuleType.Ventilation | CalculationModuleType.ProductionSheet |
      CalculationModuleType.SolarHeatLoss | CalculationModuleType.MultiZone)]
    public virtual Climate Climate
    {
      get { return _Climate.Value; }
      set { _Climate.Value = value; }
    }
    #endregion

    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        // Relevant only while the user value is in force, the same condition under which the
        // getter returns the stored value. Every other name defers to the base rule.
        case PropertyNames.GroundReflection:   return !HasDefaultGroundReflection;

        default:                                return base.IsRelevant(propertyName);
      }
    }

    public class PropertyNames : DomainObject.PropertyNames
    {
      #region Fields
      /// <summary>The property name for EnvironmentType</summary>
      public const string EnvironmentType = "EnvironmentType";
      /// <summary>The property name for ShelterLevel</summary>
      public const string ShelterLevel = "ShelterLevel";
      /// <summary>The property name for HasDefaultGroundReflection</summary>
      public const string HasDefaultGroundReflection = "HasDefaultGroundReflection";
      /// <summary>The property name for GroundReflection</summary>
      public const string GroundReflection = "GroundReflection";
      /// <summary>The property name for Climate</summary>
      public const string Climate = "Climate";
      #endregion
    }
  }
}
