/*
 * Gathers a zone's ventilation settings for heat-loss, building-simulation and EPG calculations:
 * per-module flow-rate sets, circulation-rate choices with their reduction factors, purge and
 * cooling flags, and an open-combustion unit that links back to this object. Each value lives in a
 * DomainProperty, but the two reduction-factor getters can return a value from a fixed table
 * instead of the stored one, depending on the chosen circulation rate. IsRelevant, IsReadOnly and
 * IsRelevantForModule hide or lock properties according to those same choices. GetAmbitionFactor
 * derives a factor from the heat-loss flow-rate type. DoDomainCopy repoints a deep-copied
 * combustion unit at the copy.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Gardavik.Elements.Diagnostics;

using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
  [Serializable]
  [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
    public class Ventilation : DomainObject
  {
      /// <summary>
      /// This is assigned in the constructor because its default, a new OpenCombustionUnit(this),
      /// needs the instance being built.
      /// </summary>
      private readonly DomainProperty<OpenCombustionUnit> _openCombustionUnit;

      /// <summary>
      /// Interactie voor lucht circulatie ventilatie voud
      /// </summary>
      private readonly DomainProperty<AirCirculationReductionFactor> _airCirculationReductionFactor =
        new DomainProperty<AirCirculationReductionFactor>(nameof(AirCirculationReductionFactor),
          false, GetDefaultAirCirculationReductionFactor(CirculationRate.OnePerHour));

        /// <summary>
        /// The stored default is the OnePerHour table entry, 1. Because the circulation rate
        /// defaults to CalculatedReductionFactor, the getter returns this stored value until
        /// another rate is chosen.
        /// </summary>
        private readonly DomainProperty<AirCirculationReductionFactor> _airCirculationReductionFactorMethod2017 =
            new DomainProperty<AirCirculationReductionFactor>(nameof(AirCirculationReductionFactorMethod2017),
              false, GetDefaultAirCirculationReductionFactorMethod2017(CirculationRateMethod2017.OnePerHour));

        /// <summary>
        /// The default, UserDefinedReductionFactor, makes the AirCirculationReductionFactor getter
        /// return its stored value, which starts at the OnePerHour table entry of 1.
        /// </summary>
        private readonly DomainProperty<CirculationRate> _circulationRate =
        new DomainProperty<CirculationRate>(nameof(CirculationRate),
          false, CirculationRate.UserDefinedReductionFactor);
        
        private readonly DomainProperty<CirculationRateMethod2017> _circulationRateMethod2017 =
            new DomainProperty<CirculationRateMethod2017>(nameof(CirculationRateMethod2017),
              false, CirculationRateMethod2017.CalculatedReductionFactor);

        private readonly DomainProperty<VentilationFlowRatesBuildingSimulation> _flowRatesBuildingSimulation =
        new DomainProperty<VentilationFlowRatesBuildingSimulation>(nameof(FlowRatesBuildingSimulation),
          true);

    private readonly DomainProperty<VentilationFlowRatesEpg> _flowRatesEpg =
      new DomainProperty<VentilationFlowRatesEpg>(nameof(FlowRatesEpg),
        true);

    private readonly DomainProperty<VentilationFlowRatesHeatLoss> _flowRatesHeatLoss =
      new DomainProperty<VentilationFlowRatesHeatLoss>(nameof(FlowRatesHeatLoss),
        true);

    private readonly DomainProperty<LocalHeatRecoverySystemX> _localHeatRecoverySystemX =
      new DomainProperty<LocalHeatRecoverySystemX>(nameof(LocalHeatRecoverySystemX),
        true);

    private readonly DomainProperty<PurgeVentilationProvision> _purgeVentilationProvision =
      new DomainProperty<PurgeVentilationProvision>(nameof(PurgeVentilationProvision),
        false, PurgeVentilationProvision.None);

    private readonly DomainProperty<bool> _specifiesSupplyFlow =
      new DomainProperty<bool>(nameof(SpecifiesSupplyFlow),
        false, true);

    private readonly DomainProperty<VentilationSupplySource> _supplySource =
      new DomainProperty<VentilationSupplySource>(nameof(SupplySource),
        false, VentilationSupplySource.AutomaticallyDetermined);

    private readonly DomainProperty<bool> _usesMaximumPurgeCapacityForCoolingNeed =
      new DomainProperty<bool>(nameof(UsesMaximumPurgeCapacityForCoolingNeed),
        false, true);

    private readonly DomainProperty<bool> _usesMaximumSystemCapacityForCoolingNeed =
      new DomainProperty<bool>(nameof(UsesMaximumSystemCapacityForCoolingNeed),
        false, true);

    private readonly DomainProperty<bool> _zoneHasOpenCombustionUnit =
      new DomainProperty<bool>(nameof(ZoneHasOpenCombustionUnit), false, false);

    public Ventilation()
    {
      // The combustion unit is created with this instance as its owner and stored directly,
      // bypassing the OpenCombustionUnit setter's linking logic.
      _openCombustionUnit = new DomainProperty<OpenCombustionUnit>("OpenCombustionUnit",
        true, new OpenCombustionUnit(this));
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation | CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation)]
    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    public virtual bool SpecifiesSupplyFlow
    {
      get { return _specifiesSupplyFlow.Value; }
      set { _specifiesSupplyFlow.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    public virtual VentilationSupplySource SupplySource
    {
      get { return _supplySource.Value; }
      set { _supplySource.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    public virtual VentilationFlowRatesBuildingSimulation FlowRatesBuildingSimulation
    {
      get { return _flowRatesBuildingSimulation.Value; }
      set { _flowRatesBuildingSimulation.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    public virtual VentilationFlowRatesHeatLoss FlowRatesHeatLoss
    {
      get { return _flowRatesHeatLoss.Value; }
      set { _flowRatesHeatLoss.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual VentilationFlowRatesEpg FlowRatesEpg
    {
      get { return _flowRatesEpg.Value; }
      set { _flowRatesEpg.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    public virtual CirculationRate CirculationRate
    {
      get { return _circulationRate.Value; }
      set { _circulationRate.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    public virtual AirCirculationReductionFactor AirCirculationReductionFactor
    {
      get
      {
        // Any named rate overrides the stored value; for example, TwoPerHour returns 0.75 whatever
        // was set. The check is also required because the table has no case for
        // UserDefinedReductionFactor and would throw. A value set while a named rate is active is
        // still stored and reappears once the rate returns to UserDefinedReductionFactor.
        if (CirculationRate != CirculationRate.UserDefinedReductionFactor)
          return GetDefaultAirCirculationReductionFactor(CirculationRate);
        return _airCirculationReductionFactor.Value;
      }
      set { _airCirculationReductionFactor.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    public virtual CirculationRateMethod2017 CirculationRateMethod2017
    {
      get { return _circulationRateMethod2017.Value; }
      set { _circulationRateMethod2017.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
    public virtual AirCirculationReductionFactor AirCirculationReductionFactorMethod2017
    {
      get
      {
        // This is the reverse of the older getter: the stored value is returned for both
        // UserDefinedReductionFactor and CalculatedReductionFactor, neither of which the table
        // handles. Any other rate reads the table, so FivePerHour gives 0.41.
        if (CirculationRateMethod2017 == CirculationRateMethod2017.UserDefinedReductionFactor || CirculationRateMethod2017 == CirculationRateMethod2017.CalculatedReductionFactor)
          return _airCirculationReductionFactorMethod2017.Value;
        return GetDefaultAirCirculationReductionFactorMethod2017(CirculationRateMethod2017);
      }
      set { _airCirculationReductionFactorMethod2017.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual bool UsesMaximumSystemCapacityForCoolingNeed
    {
      get { return _usesMaximumSystemCapacityForCoolingNeed.Value; }
      set { _usesMaximumSystemCapacityForCoolingNeed.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual PurgeVentilationProvision PurgeVentilationProvision
    {
      get { return _purgeVentilationProvision.Value; }
      set { _purgeVentilationProvision.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual bool UsesMaximumPurgeCapacityForCoolingNeed
    {
      get { return _usesMaximumPurgeCapacityForCoolingNeed.Value; }
      set { _usesMaximumPurgeCapacityForCoolingNeed.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual bool ZoneHasOpenCombustionUnit
    {
      get { return _zoneHasOpenCombustionUnit.Value; }
      set { _zoneHasOpenCombustionUnit.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual OpenCombustionUnit OpenCombustionUnit
    {
      get { return _openCombustionUnit.Value; }
      // The setter keeps the two-way link consistent. Assigning the same instance returns at once;
      // otherwise the old unit is detached by clearing its Ventilation, the new unit is stored,
      // and its back link is set unless it already points at this object.
      set
      {
        OpenCombustionUnit oldValue = _openCombustionUnit.Value;
        if (oldValue == value)
          return;
        if (oldValue != null)
          oldValue.Ventilation = null;
        _openCombustionUnit.Value = value;
        if (value == null || value.Ventilation == this)
          return;
        // The check above compares against this, while the back link is assigned ThisOrProxy cast
        // to Ventilation.
        value.Ventilation = (Ventilation)ThisOrProxy;
      }
    }

    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual LocalHeatRecoverySystemX LocalHeatRecoverySystemX
    {
      get { return _localHeatRecoverySystemX.Value; }
      set { _localHeatRecoverySystemX.Value = value; }
    }

    /// <summary>
    /// Pairs a supply-flow flag with a flow rate in an immutable value. The ": this()" call
    /// initialises every field before the getter-only properties are assigned, as a struct
    /// constructor requires.
    /// </summary>
    public struct CentralVentilationSpecification
    {
      public bool SpecifiesSupplyFlow { get; }

      public AirFlowRateValue FlowRate { get; }

      public CentralVentilationSpecification(bool specifiesSupplyFlow, AirFlowRateValue flowRate)
        : this()
      {
                SpecifiesSupplyFlow = specifiesSupplyFlow;
        FlowRate = flowRate;
      }
    }

    /// <summary>
    /// Maps each named circulation rate to a fixed reduction factor. It throws for
    /// UserDefinedReductionFactor and any other unlisted value, so callers must filter those out
    /// first. The field initializer uses it with OnePerHour.
    /// </summary>
    private static AirCirculationReductionFactor GetDefaultAirCirculationReductionFactor(CirculationRate circulationRate)
    {
      switch (circulationRate)
      {
        case CirculationRate.OnePerHour:
          return 1;
        case CirculationRate.TwoPerHour:
          return 0.75;
        case CirculationRate.FourPerHour:
          return 0.55;
        case CirculationRate.SixPerHour:
          return 0.4;
        case CirculationRate.EightPerHour:
          return 0.3;
        case CirculationRate.TenPerHour:
          return 0.2;
        default:
          throw new ArgumentOutOfRangeException(nameof(circulationRate));
      }
    }

    /// <summary>
    /// Maps each named 2017 rate to a fixed factor. Both UserDefinedReductionFactor and
    /// CalculatedReductionFactor fall to the default case and throw.
    /// </summary>
    private static AirCirculationReductionFactor GetDefaultAirCirculationReductionFactorMethod2017(CirculationRateMethod2017 circulationRate)
    {
      switch (circulationRate)
      {
        case CirculationRateMethod2017.OnePerHour:
          return 1;
        case CirculationRateMethod2017.ThreePerHour:
          return 0.6;
        case CirculationRateMethod2017.FivePerHour:
          return 0.41;
        case CirculationRateMethod2017.SevenPerHour:
          return 0.3;
        case CirculationRateMethod2017.TenPerHour:
          return 0.2;
        case CirculationRateMethod2017.FifteenPerHour:
          return 0.15;
        default:
          throw new ArgumentOutOfRangeException(nameof(circulationRate), circulationRate, null);
      }
    }

        /// <summary>
        /// Only HeatLossCalculation yields a number: the building-decree type gives 1.0, and the
        /// more-ambitious type gives the heat-loss set's own AmbitionFactor. UserDefined and
        /// BuildingSimulation both raise the same DiagnosticException against this object, and any
        /// other module, including EpgCalculation, raises ArgumentOutOfRangeException.
        /// FlowRatesHeatLoss is dereferenced without a null check.
        /// </summary>
        public virtual AmbitionFactor GetAmbitionFactor(CalculationModuleType moduleType)
    {
      switch (moduleType)
      {

        case CalculationModuleType.HeatLossCalculation:
          VentilationFlowRatesHeatLoss flowRatesHeatLoss = FlowRatesHeatLoss;
          switch (flowRatesHeatLoss.TypeForHeatLoss)
          {
            case VentilationAmountTypeHeatLoss.AccordingToBuildingDecree:
              return 1.0;
            case VentilationAmountTypeHeatLoss.MoreAmbitiousThanBuildingDecree:
              return flowRatesHeatLoss.AmbitionFactor;
            case VentilationAmountTypeHeatLoss.UserDefined:
              throw new DiagnosticException(ErrorKey.Ventilation_NonStandardDoesNotUseAmbitionFactor, ThisOrProxy);
            default:
              // An enum value without a case produces a message formatted with the current culture
              // that names the unhandled type.
              throw new InvalidOperationException(
                string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandledFormat, flowRatesHeatLoss.TypeForHeatLoss));
          }

        case CalculationModuleType.BuildingSimulation:
          throw new DiagnosticException(ErrorKey.Ventilation_NonStandardDoesNotUseAmbitionFactor, ThisOrProxy);

        default:
          throw new ArgumentOutOfRangeException(nameof(moduleType), moduleType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
      }
    }

    /// <summary>
    /// The 2017 factor is hidden while the rate is CalculatedReductionFactor, and the combustion
    /// unit is relevant only while ZoneHasOpenCombustionUnit is true. Names are matched as string
    /// literals.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "AirCirculationReductionFactorMethod2017":
          return CirculationRateMethod2017 != CirculationRateMethod2017.CalculatedReductionFactor;

        case "OpenCombustionUnit":
          return ZoneHasOpenCombustionUnit;
        default:
          return base.IsRelevant(propertyName);
      }
    }

    /// <summary>
    /// Each factor is editable only under its user-defined rate. Under a named rate it stays
    /// visible but read-only and shows the table value; under CalculatedReductionFactor the 2017
    /// factor is both read-only and, through IsRelevant, hidden.
    /// </summary>
    protected override bool IsReadOnly(string propertyName)
    {
      switch (propertyName)
      {
        case "AirCirculationReductionFactor":
          {
            return CirculationRate != CirculationRate.UserDefinedReductionFactor;
          }
        case "AirCirculationReductionFactorMethod2017":
          {
            return CirculationRateMethod2017 != CirculationRateMethod2017.UserDefinedReductionFactor;
          }
        default:
          return base.IsReadOnly(propertyName);
      }
    }

    /// <summary>
    /// SpecifiesSupplyFlow is relevant when either side applies and that side's flow rates are not
    /// set according to the building decree. The heat-loss side applies when the
    /// HeatLossCalculation flag or RoomVentilation exposure is set; the building-simulation side
    /// applies when its own flag or RoomVentilation is set. Example: with only HeatLossCalculation
    /// requested and no exposure, heat-loss rates per decree and building-simulation rates not per
    /// decree, the result is false; adding RoomVentilation exposure makes the second clause, and so
    /// the result, true.
    /// </summary>
    protected override bool IsRelevantForModule(CalculationModuleType modules,
      ExposedDataType exposedTypes, string propertyName)
    {
      if (propertyName == "SpecifiesSupplyFlow")
        return (((modules & CalculationModuleType.HeatLossCalculation) == CalculationModuleType.HeatLossCalculation ||
                 (exposedTypes & ExposedDataType.RoomVentilation) == ExposedDataType.RoomVentilation) &&
                !FlowRatesHeatLoss.IsAccordingToBuildingDecree) ||
               (((modules & CalculationModuleType.BuildingSimulation) == CalculationModuleType.BuildingSimulation ||
                 (exposedTypes & ExposedDataType.RoomVentilation) == ExposedDataType.RoomVentilation) &&
                !FlowRatesBuildingSimulation.IsAccordingToBuildingDecree);
      return base.IsRelevantForModule(modules, exposedTypes, propertyName);
    }

    /// <summary>
    /// After the base copy, a deep copy gets its combustion unit's back link pointed at the new
    /// Ventilation, so the copied unit refers to the copy. Shallow copies are returned unchanged.
    /// </summary>
    public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
    {
      var newV = (Ventilation)base.DoDomainCopy(container, deepCopy);
      if (deepCopy && newV.OpenCombustionUnit != null)
        newV.OpenCombustionUnit.Ventilation = newV;
      return newV;
    }
  }
}
