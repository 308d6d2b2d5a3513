/*
 * Holds the equivalence-ventilation settings of a residential calculation for an air handling
 * unit: a flag, an air flow factor, a control system correction factor and a flow rate reduction
 * fraction. The two factors and the fraction default to 1. IsRelevant makes the flag depend on the
 * unit having mechanical ventilation, and the factors depend on the flag as well. Per-property
 * CalculationModuleUsage attributes tag the factors for narrower module types than the class
 * attribute.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  [Serializable]
  [CalculationModuleUsage(CalculationModuleType.Residential)]
  public class ResidentialMethodology : NamedDomainObject
  {
    /// <summary>
    /// These values of 1 are the starting factor and fraction values of every new instance.
    /// </summary>
    private static readonly Factor DefaultAirFlowFactor = (Factor)1;
    private static readonly Factor DefaultControlSystemCorrectionFactor = (Factor)1;
    private static readonly Fraction DefaultFlowRateReductionFactor = (Fraction)1;
    private const bool DefaultHasEquivalenceVentilation = false;

    public ResidentialMethodology()
      : this(null)
    {
    }

    public ResidentialMethodology(AhuData ahu)
    {
      _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
    }

    private readonly DomainProperty<AhuData> _ahu;
    [Persistence(false)]
    public virtual AhuData Ahu { get { return _ahu.Value; } set { _ahu.Value = value; } }

    private readonly DomainProperty<Factor> _airFlowFactor = new DomainProperty<Factor>("AirFlowFactor", false, DefaultAirFlowFactor);
    [CalculationModuleUsage(CalculationModuleType.ResidentialAhu)]
    public virtual Factor AirFlowFactor { get { return _airFlowFactor.Value; } set { _airFlowFactor.Value = value; } }

    private readonly DomainProperty<Factor> _controlSystemCorrectionFactor = new DomainProperty<Factor>("ControlSystemCorrectionFactor", false, DefaultControlSystemCorrectionFactor);
    [CalculationModuleUsage(CalculationModuleType.ResidentialAhu)]
    public virtual Factor ControlSystemCorrectionFactor { get { return _controlSystemCorrectionFactor.Value; } set { _controlSystemCorrectionFactor.Value = value; } }

    private readonly DomainProperty<Fraction> _flowRateReductionFactor = new DomainProperty<Fraction>("FlowRateReductionFactor", false, DefaultFlowRateReductionFactor);
    [CalculationModuleUsage(CalculationModuleType.ResidentialVentilationMiddelGrootKantoor)]
    public virtual Fraction FlowRateReductionFactor { get { return _flowRateReductionFactor.Value; } set { _flowRateReductionFactor.Value = value; } }

    /// <summary>
    /// Starts false, so a new instance shows only the flag and keeps the factors irrelevant until
    /// the flag is set.
    /// </summary>
    private readonly DomainProperty<bool> _hasEquivalenceVentilation = new DomainProperty<bool>("HasEquivalenceVentilation", false, false);
    public virtual bool HasEquivalenceVentilation { get { return _hasEquivalenceVentilation.Value; } set { _hasEquivalenceVentilation.Value = value; } }

    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "HasEquivalenceVentilation":
          return Ahu.HasMechanicalVentilation;
        // Description, which this class does not declare, follows the same rule as the factors
        // rather than the base relevance, so it stays hidden unless equivalence ventilation is on.
        case "Description":
        case "AirFlowFactor":
        case "ControlSystemCorrectionFactor":
        case "FlowRateReductionFactor":
          return Ahu.HasMechanicalVentilation && HasEquivalenceVentilation;
        default:
          return base.IsRelevant(propertyName);
      }
    }
  }
}
