/*
 * Stores the heat recovery settings of an air handling unit as named domain properties, each
 * seeded with a default value. Several getters return a computed value instead of the stored one
 * until a flag marks the input as user-given: Efficiency and MoistureEfficiency fall back to the
 * per-type table in GetDefaultEfficiency, EfficiencyCorrection falls back to 0.8, and
 * BypassFactorCooling falls back to a factor chosen by bypass type. GetCorrectedEfficiency
 * combines Efficiency and EfficiencyCorrection for a given calculation module. The IsRelevant and
 * IsReadOnly overrides decide per property name which inputs apply, mostly through the owning
 * unit's HasHeatRecovery. Because they dereference Ahu, it must be assigned before they run.
 */
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

// ReSharper disable InconsistentNaming

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.AirDistribution)]
    public class HeatRecovery : DomainObject
    {
        private const HeatRecoveryType DefaultType = HeatRecoveryType.PlateHeatExchanger;
        /// <summary>
        /// Shared by the EfficiencyCorrection field's initial value and by the getter's fallback,
        /// so both give 0.8 while no user-defined correction is set.
        /// </summary>
        private static readonly Fraction DefaultEfficiencyCorrection = 0.8;
        /// <summary>
        /// Assigned in the constructors rather than inline because its initial value comes from a
        /// constructor argument.
        /// </summary>
        private readonly DomainProperty<AhuData> _ahu;
        private readonly DomainProperty<HeatRecoveryBypassBuildingSimulationType> _bypassBuildingSimulationType = new DomainProperty<HeatRecoveryBypassBuildingSimulationType>("BypassBuildingSimulationType", false, HeatRecoveryBypassBuildingSimulationType.SupplyAirTemperatureControlledBypass);
        private readonly DomainProperty<Fraction> _bypassFactorCooling = new DomainProperty<Fraction>("BypassFactorCooling", false, 0.5);
        private readonly DomainProperty<HeatRecoveryBypassType> _bypassType = new DomainProperty<HeatRecoveryBypassType>("BypassType", false, HeatRecoveryBypassType.NoBypass);
        private readonly DomainProperty<bool> _hasThermalEfficiency = new DomainProperty<bool>("HasThermalEfficiency", false, false);
        /// <summary>
        /// Seeded with the plate heat exchanger table value, 0.65, which matches the default Type.
        /// </summary>
        private readonly DomainProperty<Efficiency> _efficiency = new DomainProperty<Efficiency>("Efficiency", false, GetDefaultEfficiency(HeatRecoveryType.PlateHeatExchanger));
        private readonly DomainProperty<bool> _hasHumidityRecovery = new DomainProperty<bool>("HasHumidityRecovery", false, true);
        private readonly DomainProperty<bool> _hasMoistureEfficiency = new DomainProperty<bool>("HasMoistureEfficiency", false, false);
        /// <summary>
        /// This stored 0.55 is returned only while HasMoistureEfficiency is true. Otherwise the
        /// getter uses the thermal table for the current Type.
        /// </summary>
        private readonly DomainProperty<Efficiency> _moistureEfficiency = new DomainProperty<Efficiency>("MoistureEfficiency", false, 0.55);
        private readonly DomainProperty<bool> _efficiencyContainsFanDissipation = new DomainProperty<bool>("EfficiencyContainsFanDissipation", false, false);
        private readonly DomainProperty<Fraction> _efficiencyCorrection = new DomainProperty<Fraction>("EfficiencyCorrection", false, DefaultEfficiencyCorrection);
        private readonly DomainProperty<FrostProtectionType> _frostProtectionType = new DomainProperty<FrostProtectionType>("FrostProtectionType", false, FrostProtectionType.FanSpeedReduction);
        private readonly DomainProperty<bool> _hasConstantVolumeControl = new DomainProperty<bool>("HasConstantVolumeControl", false, false);
        private readonly DomainProperty<bool> _hasUserDefinedEfficiencyCorrection = new DomainProperty<bool>("HasUserDefinedEfficiencyCorrection", false, false);
        private readonly DomainProperty<bool> _inCombinationWithNaturalSupply = new DomainProperty<bool>("InCombinationWithNaturalSupply", false, false);
        private readonly DomainProperty<bool> _isDecentralized = new DomainProperty<bool>("IsDecentralized", false, false);
        private readonly DomainProperty<bool> _isSupplyIsolated = new DomainProperty<bool>("IsSupplyIsolated", false, true);
        private readonly DomainProperty<AirTemperature> _lowerOutdoorTemperatureBypass = new DomainProperty<AirTemperature>("LowerOutdoorTemperatureBypass", false, 12);
        private readonly DomainProperty<LengthInMeter> _supplyLength = new DomainProperty<LengthInMeter>("SupplyLength", false, 3);
        private readonly DomainProperty<AirTemperature> _temperatureAfterRecovery = new DomainProperty<AirTemperature>("TemperatureAfterRecovery", false, 15);
        private readonly DomainProperty<AirTemperature> _temperatureAfterPreheating = new DomainProperty<AirTemperature>("TemperatureAfterPreheating", false, 1);
        private readonly DomainProperty<HeatRecoveryType> _type = new DomainProperty<HeatRecoveryType>("Type", false, HeatRecoveryType.PlateHeatExchanger);
        private readonly DomainProperty<AirTemperature> _upperOutdoorTemperatureBypass = new DomainProperty<AirTemperature>("UpperOutdoorTemperatureBypass", false, 24);

        /// <summary>
        /// Leaves Ahu null. It must be set before IsRelevant or HumidityRecoveryRelevant is
        /// evaluated, or the Ahu.HasHeatRecovery access throws a NullReferenceException.
        /// </summary>
        public HeatRecovery() : this(null)
        {
        }

        public HeatRecovery(AhuData ahu)
        {
            _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
        }

        [Persistence(false)]
        public virtual AhuData Ahu
        {
            get { return _ahu.Value; }
            set { _ahu.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.AirDistribution)]
        public virtual HeatRecoveryType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.AirDistribution)]
        public virtual bool HasThermalEfficiency
        {
            get { return _hasThermalEfficiency.Value; }
            set { _hasThermalEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.AirDistribution)]
        public virtual Efficiency Efficiency
        {
            // Without a user-given value, the efficiency follows Type. For example, with
            // HasThermalEfficiency false and Type RotatingHeatExchanger this returns 0.70 whatever
            // was stored. The setter still writes the field, so that value reappears once the flag
            // is set.
            get { return HasThermalEfficiency ? _efficiency.Value : GetDefaultEfficiency(Type); }
            set { _efficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Humidity)]
        public virtual bool HasHumidityRecovery
        {
            get { return _hasHumidityRecovery.Value; }
            set { _hasHumidityRecovery.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual bool HasMoistureEfficiency
        {
            get { return _hasMoistureEfficiency.Value; }
            set { _hasMoistureEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual Efficiency MoistureEfficiency
        {
            // The fallback uses the same thermal table as Efficiency, not the stored 0.55. For
            // example, with Type EnthalpyHeatExchanger and the flag off this returns 0.75.
            get { return HasMoistureEfficiency ? _moistureEfficiency.Value : GetDefaultEfficiency(Type); }
            set { _moistureEfficiency.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Temperature)]
        public virtual AirTemperature TemperatureAfterRecovery
        {
            get { return _temperatureAfterRecovery.Value; }
            set { _temperatureAfterRecovery.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Temperature)]
        public virtual AirTemperature TemperatureAfterPreheating
        {
            get { return _temperatureAfterPreheating.Value; }
            set { _temperatureAfterPreheating.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual bool HasUserDefinedEfficiencyCorrection
        {
            get { return _hasUserDefinedEfficiencyCorrection.Value; }
            set { _hasUserDefinedEfficiencyCorrection.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual Fraction EfficiencyCorrection
        {
            // Without a user-defined correction this always returns 0.8, even if another value was
            // assigned through the setter.
            get { return HasUserDefinedEfficiencyCorrection ? _efficiencyCorrection.Value : DefaultEfficiencyCorrection; }
            set { _efficiencyCorrection.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.FanInclusiveEfficiency)]
        public virtual bool EfficiencyContainsFanDissipation
        {
            get { return _efficiencyContainsFanDissipation.Value; }
            set { _efficiencyContainsFanDissipation.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual LengthInMeter SupplyLength
        {
            get { return _supplyLength.Value; }
            set { _supplyLength.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual bool IsSupplyIsolated
        {
            get { return _isSupplyIsolated.Value; }
            set { _isSupplyIsolated.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual bool HasConstantVolumeControl
        {
            get { return _hasConstantVolumeControl.Value; }
            set { _hasConstantVolumeControl.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual HeatRecoveryBypassType BypassType
        {
            get { return _bypassType.Value; }
            set { _bypassType.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual HeatRecoveryBypassBuildingSimulationType BypassBuildingSimulationType
        {
            get { return _bypassBuildingSimulationType.Value; }
            set { _bypassBuildingSimulationType.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual AirTemperature LowerOutdoorTemperatureBypass
        {
            get { return _lowerOutdoorTemperatureBypass.Value; }
            set { _lowerOutdoorTemperatureBypass.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual AirTemperature UpperOutdoorTemperatureBypass
        {
            get { return _upperOutdoorTemperatureBypass.Value; }
            set { _upperOutdoorTemperatureBypass.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Fan)]
        public virtual Fraction BypassFactorCooling
        {
            // PartialBypass is checked first, so only the stored factor (default 0.5) is used for
            // it, and the exception that GetBypassFactorByType raises for PartialBypass is never
            // reached from here. NoBypass yields 0.0 and FullBypass yields 1.0.
            get { return (BypassType == HeatRecoveryBypassType.PartialBypass) ? _bypassFactorCooling.Value : GetBypassFactorByType(BypassType); }
            set { _bypassFactorCooling.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.FanInclusiveEfficiency)]
        [ExposedDataUsage(ExposedDataType.AhuInputAdjustment)]
        public virtual bool IsDecentralized
        {
            get { return _isDecentralized.Value; }
            set { _isDecentralized.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.FanInclusiveEfficiency)]
        [ExposedDataUsage(ExposedDataType.AhuInputAdjustment)]
        public virtual bool InCombinationWithNaturalSupply
        {
            get { return _inCombinationWithNaturalSupply.Value; }
            set { _inCombinationWithNaturalSupply.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.Temperature)]
        public virtual FrostProtectionType FrostProtectionType
        {
            get { return _frostProtectionType.Value; }
            set { _frostProtectionType.Value = value; }
        }

        public virtual bool HumidityRecoveryRelevant
        {
            // True only when the unit has heat recovery and the type is an enthalpy or rotating
            // heat exchanger. IsRelevant uses it to gate the humidity-recovery inputs.
            get { return Ahu.HasHeatRecovery && ((Type == HeatRecoveryType.EnthalpyHeatExchanger) || (Type == HeatRecoveryType.RotatingHeatExchanger)); }
        }

        /// <summary>
        /// Maps each listed recovery type to a fixed efficiency. Plate and tube exchangers share
        /// 0.65, and twin-coil and heat-pipe exchangers share 0.60. Any enum value not listed
        /// throws ArgumentOutOfRangeException, so a new HeatRecoveryType needs a case here.
        /// </summary>
        public static Efficiency GetDefaultEfficiency(HeatRecoveryType heatRecoveryType)
        {
            switch (heatRecoveryType)
            {
                case HeatRecoveryType.HeatPump:
                    return 0.40;
                case HeatRecoveryType.PlateHeatExchanger:
                case HeatRecoveryType.TubeHeatExchanger:
                    return 0.65;
                case HeatRecoveryType.CrossFlowHeatExchanger:
                    return 0.55;
                case HeatRecoveryType.TwinCoilHeatExchanger:
                    return 0.60;
                case HeatRecoveryType.HeatPipe:
                    return 0.60;
                case HeatRecoveryType.RotatingHeatExchanger:
                    return 0.70;
                case HeatRecoveryType.EnthalpyHeatExchanger:
                    return 0.75;
                case HeatRecoveryType.CounterFlowHeatExchangerAluminium:
                    return 0.75;
                case HeatRecoveryType.CounterFlowHeatExchangerPlastic:
                    return 0.80;
                default:
                    throw new ArgumentOutOfRangeException("heatRecoveryType", heatRecoveryType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// For BuildingSimulation, returns Efficiency unchanged. For Fan, scales it by
        /// EfficiencyCorrection: with the defaults for a plate exchanger that is 0.65 × 0.8 = 0.52.
        /// The four listed modules raise a DiagnosticException tied to this object. Every other
        /// module, such as Humidity or AirDistribution, falls to the default branch and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual Efficiency GetCorrectedEfficiency(CalculationModuleType calculationModuleType)
        {
            Efficiency correctedEfficiency;
            switch (calculationModuleType)
            {
                case CalculationModuleType.None:
                case CalculationModuleType.Temperature:
                case CalculationModuleType.AirHandlingUnitComponents:
                case CalculationModuleType.All:
                    throw new DiagnosticException(ErrorKey.Event000332, ThisOrProxy);
                case CalculationModuleType.BuildingSimulation:
                    correctedEfficiency = Efficiency;
                    break;
                case CalculationModuleType.Fan:
                    correctedEfficiency = Efficiency * EfficiencyCorrection;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("calculationModuleType", calculationModuleType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }

            return correctedEfficiency;
        }

        /// <summary>
        /// A partial bypass has no fixed factor, so callers must supply it themselves, as
        /// BypassFactorCooling does with its stored value. Asking for one here raises a
        /// DiagnosticException.
        /// </summary>
        public static Fraction GetBypassFactorByType(HeatRecoveryBypassType bypassType)
        {
            Fraction bypassFactor;
            switch (bypassType)
            {
                case HeatRecoveryBypassType.NoBypass:
                    bypassFactor = 0.0;
                    break;
                case HeatRecoveryBypassType.PartialBypass:
                    throw new DiagnosticException(ErrorKey.Event000333);
                case HeatRecoveryBypassType.FullBypass:
                    bypassFactor = 1.0;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("bypassType", bypassType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }

            return bypassFactor;
        }

        /// <summary>
        /// Almost every input applies only when the owning unit has heat recovery. Some also depend
        /// on sibling flags. EfficiencyCorrection is shown only with a user-defined correction, and
        /// SupplyLength, IsSupplyIsolated and HasConstantVolumeControl only without one, so exactly
        /// one of those two groups is relevant at a time. Names not listed, such as Type, defer to
        /// the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "IsDecentralized":
                case "HasThermalEfficiency":
                case "Efficiency":
                case "BypassType":
                case "HasUserDefinedEfficiencyCorrection":
                case "EfficiencyContainsFanDissipation":
                case "BypassBuildingSimulationType":
                    return Ahu.HasHeatRecovery;
                case "EfficiencyCorrection":
                    return Ahu.HasHeatRecovery && HasUserDefinedEfficiencyCorrection;
                case "SupplyLength":
                case "IsSupplyIsolated":
                case "HasConstantVolumeControl":
                    return Ahu.HasHeatRecovery && !HasUserDefinedEfficiencyCorrection;
                case "LowerOutdoorTemperatureBypass":
                case "UpperOutdoorTemperatureBypass":
                    // The bypass temperature limits (defaults 12 and 24) matter only for the
                    // outdoor-temperature-controlled bypass mode. The default mode is
                    // supply-air-temperature control, which hides them.
                    return Ahu.HasHeatRecovery && (BypassBuildingSimulationType == HeatRecoveryBypassBuildingSimulationType.OutdoorTemperatureControlledBypass);
                case "BypassFactorCooling":
                    return Ahu.HasHeatRecovery && (BypassType == HeatRecoveryBypassType.PartialBypass);
                case "InCombinationWithNaturalSupply":
                    return Ahu.HasHeatRecovery && IsDecentralized;
                case "FrostProtectionType":
                    // An enthalpy heat exchanger never shows a frost protection choice.
                    return Ahu.HasHeatRecovery && Type != HeatRecoveryType.EnthalpyHeatExchanger;
                case "TemperatureAfterRecovery":
                    // An enthalpy exchanger always needs this temperature. Other types need it
                    // only with a preheating or indoor-air-mixing frost protection. Under the
                    // default FanSpeedReduction it is hidden.
                    return Ahu.HasHeatRecovery && (Type == HeatRecoveryType.EnthalpyHeatExchanger || FrostProtectionType == FrostProtectionType.OutsideAirPreheating || FrostProtectionType == FrostProtectionType.OutsideAirPreheatingByRecirculation
                                                   || FrostProtectionType == FrostProtectionType.MixingWithIndoorAir);
                case "TemperatureAfterPreheating":
                    // Unlike TemperatureAfterRecovery, mixing with indoor air does not count here,
                    // and enthalpy exchangers are excluded.
                    return Ahu.HasHeatRecovery && (Type != HeatRecoveryType.EnthalpyHeatExchanger) && (FrostProtectionType == FrostProtectionType.OutsideAirPreheating || FrostProtectionType == FrostProtectionType.OutsideAirPreheatingByRecirculation);
                case "HasHumidityRecovery":
                    // HasHeatRecovery is checked inside HumidityRecoveryRelevant, so these
                    // humidity cases do not test it directly.
                    return HumidityRecoveryRelevant;
                case "HasMoistureEfficiency":
                case "MoistureEfficiency":
                    return HumidityRecoveryRelevant && HasHumidityRecovery;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Efficiency and MoistureEfficiency are locked while their flags are off. This matches
        /// their getters, which then show the table value instead of the stored one.
        /// </summary>
        protected override bool IsReadOnly(string propertyName)
        {
            switch (propertyName)
            {
                case "Efficiency":
                    return !HasThermalEfficiency;
                case "MoistureEfficiency":
                    return !HasMoistureEfficiency;
                default:
                    return base.IsReadOnly(propertyName);
            }
        }
    }
}
