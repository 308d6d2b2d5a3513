/*
 * Models a building's yearly simulation results as a tree of result objects, each exposing the
 * same eight metrics and a caption. Leaf YearlyResults instances hold fixed values given at
 * construction. YearlyUnregulatedResults adds up the first entry of its four category lists.
 * YearlyBuildingResults adds the first regulated and unregulated entries and subtracts the first
 * electricity production entry. Aggregate totals are recomputed on every read, so replacing a list
 * or its first element changes the next value read. YearlyBuildingResultsDefinition registers the
 * building-level type with the plugin framework under a fixed id and couples it to the host's
 * building group definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using HostBuildingModule = Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Plugin.BuildingSimulation
{
  /// <summary>
  /// Shared shape of the leaf and aggregate result classes. Each metric has an absolute and a
  /// "Specific" variant. The attributes name display texts and units by resource keys in
  /// PublicResources and format values to two decimals.
  /// </summary>
  [Serializable]
  public abstract class YearlyResultsBase
  {
    /// <summary>
    /// Row label for the result: the building total returns an empty string, the unregulated
    /// aggregate a resource text, and a leaf its constructor argument.
    /// </summary>
    [Display(Name = "CaptionCaption", ResourceType = typeof (PublicResources))]
    public abstract string Caption { get; }

    [Display(Name = "EnergyUsageCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "EnergyUsageUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double EnergyUsage { get; }

    [Display(Name = "SpecificEnergyUsageCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "SpecificEnergyUsageUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double SpecificEnergyUsage { get; }

    [Display(Name = "Co2EmissionCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "Co2EmissionUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double Co2Emission { get; }

    [Display(Name = "SpecificCo2EmissionCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "SpecificCo2EmissionUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double SpecificCo2Emission { get; }

    [Display(Name = "EnergyCostsCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "EnergyCostsUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double EnergyCosts { get; }

    [Display(Name = "SpecificEnergyCostsCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "SpecificEnergyCostsUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double SpecificEnergyCosts { get; }

    [Display(Name = "PrimaryEnergyCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "PrimaryEnergyUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double PrimaryEnergy { get; }

    [Display(Name = "SpecificPrimaryEnergyCaption", ResourceType = typeof (PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "SpecificPrimaryEnergyUnit", ResourceType = typeof (PublicResources))]
    [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
    public abstract double SpecificPrimaryEnergy { get; }
  }

  /// <summary>
  /// Describes YearlyBuildingResults to the framework. The coupling specification is built once in
  /// the constructor and only read afterwards.
  /// </summary>
  public class YearlyBuildingResultsDefinition : ResultDefinition<YearlyBuildingResults>
  {
    /// <summary>
    /// A constant literal, so every instance of this definition reports the same id for the result
    /// type.
    /// </summary>
    public override Guid TypeId { get; } = new Guid("0E3F29CC-472F-478F-B6FC-B7B7230F994D");

    public YearlyBuildingResultsDefinition(Module module)
    {
      // The module must supply the host building group definition, because the coupling is derived
      // from it.
      var buildingGroup = module.GetExternalDefinition<HostBuildingModule.BuildingGroupDefinition>();
      // A get-only auto property can be assigned only here, so the coupling cannot change after
      // construction.
      CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroup);
    }

    /// <summary>
    /// Gives the definition no caption of its own.
    /// </summary>
    public override string Caption => string.Empty;

    public override CouplingSpecification CouplingSpecification { get; }
  }

  [Serializable]
  public class YearlyBuildingResults : YearlyResultsBase
  {
    /// <summary>
    /// The totals below read these lists only at index 0. Each list must be set and non-empty
    /// before any total is read: a null list throws NullReferenceException and an empty one throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private List<YearlyRegulatedResults> _regulated;
    private List<YearlyUnregulatedResults> _unregulated;
    private List<YearlyElectricityProductionResults> _electricityProduction;

    [Display(Name = "RegulatedCaption", ResourceType = typeof (PublicResources))]
    public List<YearlyRegulatedResults> Regulated
    {
      get { return _regulated; }
      set { _regulated = value; }
    }

    [Display(Name = "UnregulatedCaption", ResourceType = typeof (PublicResources))]
    public List<YearlyUnregulatedResults> Unregulated
    {
      get { return _unregulated; }
      set { _unregulated = value; }
    }

    [Display(Name = "ElectricityProductionCaption", ResourceType = typeof (PublicResources))]
    public List<YearlyElectricityProductionResults> ElectricityProduction
    {
      get { return _electricityProduction; }
      set { _electricityProduction = value; }
    }

    public override string Caption => string.Empty;

    /// <summary>
    /// Net usage is regulated plus unregulated minus production, e.g. 120 + 30 - 20 = 130. The
    /// result goes negative when production is larger, e.g. 10 + 5 - 40 = -25. List entries after
    /// the first do not count.
    /// </summary>
    public override double EnergyUsage => Regulated[0].EnergyUsage + Unregulated[0].EnergyUsage - ElectricityProduction[0].EnergyUsage;

    /// <summary>
    /// Each specific value is combined from the parts' specific values in the same way, not derived
    /// from the absolute total. It matches the total only if the inputs are consistent.
    /// </summary>
    public override double SpecificEnergyUsage => Regulated[0].SpecificEnergyUsage + Unregulated[0].SpecificEnergyUsage - ElectricityProduction[0].SpecificEnergyUsage;

    public override double Co2Emission => Regulated[0].Co2Emission + Unregulated[0].Co2Emission - ElectricityProduction[0].Co2Emission;

    public override double SpecificCo2Emission => Regulated[0].SpecificCo2Emission + Unregulated[0].SpecificCo2Emission - ElectricityProduction[0].SpecificCo2Emission;

    /// <summary>
    /// Subtracting production here lowers the building's cost total by the production entry's cost
    /// figure.
    /// </summary>
    public override double EnergyCosts => Regulated[0].EnergyCosts + Unregulated[0].EnergyCosts - ElectricityProduction[0].EnergyCosts;

    public override double SpecificEnergyCosts => Regulated[0].SpecificEnergyCosts + Unregulated[0].SpecificEnergyCosts - ElectricityProduction[0].SpecificEnergyCosts;

    public override double PrimaryEnergy => Regulated[0].PrimaryEnergy + Unregulated[0].PrimaryEnergy - ElectricityProduction[0].PrimaryEnergy;

    public override double SpecificPrimaryEnergy => Regulated[0].SpecificPrimaryEnergy + Unregulated[0].SpecificPrimaryEnergy - ElectricityProduction[0].SpecificPrimaryEnergy;
  }

  /// <summary>
  /// Aggregates unregulated consumption from four categories, each given as a list of leaf results.
  /// </summary>
  [Serializable]
  public class YearlyUnregulatedResults : YearlyResultsBase
  {
    /// <summary>
    /// As with the building totals, only element 0 of each list is used. All four lists must be set
    /// and non-empty before any metric is read.
    /// </summary>
    private List<YearlyResults> _electricalEquipment;
    private List<YearlyResults> _elevatorsAndEscalators;
    private List<YearlyResults> _externalLighting;
    private List<YearlyResults> _catering;

    public List<YearlyResults> ElectricalEquipment
    {
      get { return _electricalEquipment; }
      set { _electricalEquipment = value; }
    }

    public List<YearlyResults> ElevatorsAndEscalators
    {
      get { return _elevatorsAndEscalators; }
      set { _elevatorsAndEscalators = value; }
    }

    public List<YearlyResults> ExternalLighting
    {
      get { return _externalLighting; }
      set { _externalLighting = value; }
    }

    public List<YearlyResults> Catering
    {
      get { return _catering; }
      set { _catering = value; }
    }

    /// <summary>
    /// Reads from Resources rather than PublicResources, so the text follows that resource set's
    /// culture lookup.
    /// </summary>
    public override string Caption => Resources.UnregulatedCaption;

    /// <summary>
    /// Plain sum of the four first entries, e.g. 10 + 2 + 3 + 5 = 20. No entry is subtracted here.
    /// </summary>
    public override double EnergyUsage => ElectricalEquipment[0].EnergyUsage + ElevatorsAndEscalators[0].EnergyUsage + ExternalLighting[0].EnergyUsage + Catering[0].EnergyUsage;

    public override double SpecificEnergyUsage => ElectricalEquipment[0].SpecificEnergyUsage + ElevatorsAndEscalators[0].SpecificEnergyUsage + ExternalLighting[0].SpecificEnergyUsage + Catering[0].SpecificEnergyUsage;

    public override double Co2Emission => ElectricalEquipment[0].Co2Emission + ElevatorsAndEscalators[0].Co2Emission + ExternalLighting[0].Co2Emission + Catering[0].Co2Emission;

    public override double SpecificCo2Emission => ElectricalEquipment[0].SpecificCo2Emission + ElevatorsAndEscalators[0].SpecificCo2Emission + ExternalLighting[0].SpecificCo2Emission + Catering[0].SpecificCo2Emission;

    public override double EnergyCosts => ElectricalEquipment[0].EnergyCosts + ElevatorsAndEscalators[0].EnergyCosts + ExternalLighting[0].EnergyCosts + Catering[0].EnergyCosts;

    public override double SpecificEnergyCosts => ElectricalEquipment[0].SpecificEnergyCosts + ElevatorsAndEscalators[0].SpecificEnergyCosts + ExternalLighting[0].SpecificEnergyCosts + Catering[0].SpecificEnergyCosts;

    public override double PrimaryEnergy => ElectricalEquipment[0].PrimaryEnergy + ElevatorsAndEscalators[0].PrimaryEnergy + ExternalLighting[0].PrimaryEnergy + Catering[0].PrimaryEnergy;

    /// <summary>
    /// Like the other metrics, this specific value is summed from the parts' specific values.
    /// </summary>
    public override double SpecificPrimaryEnergy => ElectricalEquipment[0].SpecificPrimaryEnergy + ElevatorsAndEscalators[0].SpecificPrimaryEnergy + ExternalLighting[0].SpecificPrimaryEnergy + Catering[0].SpecificPrimaryEnergy;
  }

  /// <summary>
  /// Leaf result that stores each metric exactly as supplied and computes nothing.
  /// </summary>
  [Serializable]
  public class YearlyResults : YearlyResultsBase
  {
    /// <summary>
    /// Readonly fields are assigned only by the constructor, so an instance's values never change
    /// after it is built.
    /// </summary>
    private readonly string _caption;
    private readonly double _energyUsage;
    private readonly double _specificEnergyUsage;
    private readonly double _co2Emission;
    private readonly double _specificCo2Emission;
    private readonly double _energyCosts;
    private readonly double _specificEnergyCosts;
    private readonly double _primaryEnergy;
    private readonly double _specificPrimaryEnergy;

    /// <summary>
    /// No validation is done: a null caption, negative values or NaN are stored as given and pass
    /// straight into any aggregate sum.
    /// </summary>
    public YearlyResults(
      string caption,
      double energyUsage,
      double specificEnergyUsage,
      double co2Emission,
      double specificCo2Emission,
      double energyCosts,
      double specificEnergyCosts,
      double primaryEnergy,
      double specificPrimaryEnergy)
    {
      _caption = caption;
      _energyUsage = energyUsage;
      _specificEnergyUsage = specificEnergyUsage;
      _co2Emission = co2Emission;
      _specificCo2Emission = specificCo2Emission;
      _energyCosts = energyCosts;
      _specificEnergyCosts = specificEnergyCosts;
      _primaryEnergy = primaryEnergy;
      _specificPrimaryEnergy = specificPrimaryEnergy;
    }

    /// <summary>
    /// Returns the stored caption unchanged, including null if null was passed in.
    /// </summary>
    public override string Caption => _caption;

    public override double EnergyUsage => _energyUsage;

    public override double SpecificEnergyUsage => _specificEnergyUsage;

    public override double Co2Emission => _co2Emission;

    public override double SpecificCo2Emission => _specificCo2Emission;

    public override double EnergyCosts => _energyCosts;

    public override double SpecificEnergyCosts => _specificEnergyCosts;

    public override double PrimaryEnergy => _primaryEnergy;

    public override double SpecificPrimaryEnergy => _specificPrimaryEnergy;
  }
}
