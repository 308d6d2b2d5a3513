/*
 * Holds the settings of one emission device as reported by a building simulation, and decides
 * which of them are shown and returned. The device type, subtype, local generator flags, control
 * type and VAV control are the inputs to a set of private predicates. Each nullable property's
 * getter asks its predicate and returns null when it is false, while every setter stores
 * unconditionally. So a value set while hidden reappears as soon as the deciding inputs change.
 * Serialization reads and writes the raw fields, never the getters, so hidden values survive a
 * round trip.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Implements ISerializable by hand, so every field is stored under an explicit string key and
    /// tagged with a version number rather than left to default field serialization; adding a field
    /// means extending both the serialization constructor and GetObjectData with the same key.
    /// </summary>
    [Serializable]
    public class EmissionDeviceData : ISerializable
    {
        /// <summary>
        /// Shared placeholder for absent values; the same text is used by the DisplayFormat
        /// attributes and returned directly by ConvertEfficiencyTypeToText for a null efficiency
        /// type, so the two stay consistent.
        /// </summary>
        private const string NullDisplayText = "---";

        #region EmissionDeviceType

        private EmissionDeviceType _emissionDeviceType;

        /// <summary>
        /// Heating, Cooling, HeatingAndCooling or Vav. Should always be present.
        /// </summary>
        [Visible(false, false)]
        public EmissionDeviceType EmissionDeviceType
        {
            // Plain field access with no validation; every heating, cooling and VAV predicate
            // below reads this value on each call, so changing it instantly changes what the
            // dependent getters return.
            get { return _emissionDeviceType; }
            set { _emissionDeviceType = value; }
        }

        /// <summary>
        /// True for the pure heating type and both combined heating-and-cooling types;
        /// VariableAirVolume and Cooling give false, so a VAV device only reaches heating setpoints
        /// through the VAV branch of the setpoint predicates.
        /// </summary>
        private bool IsHeatingEmissionDevice
        {
            get { return EmissionDeviceType == EmissionDeviceType.Heating || EmissionDeviceType == EmissionDeviceType.HeatingAndCoolingSeparated || EmissionDeviceType == EmissionDeviceType.HeatingAndCoolingCombined; }
        }

        /// <summary>
        /// Mirror of IsHeatingEmissionDevice: both combined types count as cooling too, so a
        /// HeatingAndCoolingSeparated device makes every heating and cooling predicate that starts
        /// from the device type true at once.
        /// </summary>
        private bool IsCoolingEmissionDevice
        {
            get { return EmissionDeviceType == EmissionDeviceType.Cooling || EmissionDeviceType == EmissionDeviceType.HeatingAndCoolingSeparated || EmissionDeviceType == EmissionDeviceType.HeatingAndCoolingCombined; }
        }

        /// <summary>
        /// Compares only EmissionDeviceType; the VavControl getter instead checks
        /// EmissionDeviceSubtype, so the two VAV notions can disagree if the type and subtype are
        /// set inconsistently.
        /// </summary>
        private bool IsVavDevice
        {
            get { return EmissionDeviceType == EmissionDeviceType.VariableAirVolume; }
        }
        #endregion EmissionDeviceType

        #region EmissionDeviceSubtype

        private ResultsEmissionDeviceType _emissionDeviceSubtype;

        /// <summary>
        /// Isothermic, Radiator, FanCoilHeater, VariableAirVolume, Undefined, ChilledBeam or ElectricHeat. Should always be present.
        /// </summary>
        [Display(Name = "EmissionDeviceTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public ResultsEmissionDeviceType EmissionDeviceSubtype
        {
            // Besides being displayed, this value is what VavControlIsVisible tests, so it gates
            // VavControl and, through it, every VAV-dependent setpoint.
            get { return _emissionDeviceSubtype; }
            set { _emissionDeviceSubtype = value; }
        }

        #endregion EmissionDeviceSubtype

        #region LocalGenerators

        private bool _isLocalHeatGenerator;

        /// <summary>
        /// Should always be present, but can be false.
        /// </summary>
        public bool IsLocalHeatGenerator
        {
            // Read by EnergyCarrierIsVisible, LocalHeatGeneratorDataAreVisible and
            // PowerDataHeatingAreVisible; true shows the energy carrier and heating efficiency and
            // hides the heating water temperatures and distribution net name.
            get { return _isLocalHeatGenerator; }
            set { _isLocalHeatGenerator = value; }
        }

        private bool _isLocalColdGenerator;

        /// <summary>
        /// Should always be present, but can be false.
        /// </summary>
        public bool IsLocalColdGenerator
        {
            // Cooling counterpart of IsLocalHeatGenerator, feeding EnergyCarrierIsVisible,
            // LocalColdGeneratorDataAreVisible and PowerDataCoolingAreVisible in the same way.
            get { return _isLocalColdGenerator; }
            set { _isLocalColdGenerator = value; }
        }

        #endregion LocalGenerators

        #region EnergyCarrier

        private ResultsEnergyCarrier? _energyCarrier;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsLocalHeatGenerator"/> or <see cref="IsLocalColdGenerator"/> is present.
        /// </summary>
        [Display(Name = "EnergyCarrierCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "EnergyCarrierIsVisible")]
        public ResultsEnergyCarrier? EnergyCarrier
        {
            // Returns null when neither local generator flag is set, even if a carrier was stored;
            // the stored value is kept and comes back once a flag becomes true.
            get { return (!EnergyCarrierIsVisible()) ? null : _energyCarrier; }
            set { _energyCarrier = value; }
        }

        /// <summary>
        /// Private predicate referenced by name from the Visible attribute string, so renaming it
        /// needs the string changed as well; also reused by EmptyBeforePowerHeatingIsVisible.
        /// </summary>
        private bool EnergyCarrierIsVisible()
        {
            return IsLocalHeatGenerator || IsLocalColdGenerator;
        }

        #endregion EnergyCarrier

        #region EfficiencyTypeHeating

        private ResultsEfficiencyType? _efficiencyTypeHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsLocalHeatGenerator"/> is present.
        /// </summary>
        [Display(Name = "EfficiencyTypeHeatingCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "LocalHeatGeneratorDataAreVisible")]
        [DisplayValue(ConversionMethodName = nameof(ConvertEfficiencyTypeHeatingToText))]
        public ResultsEfficiencyType? EfficiencyTypeHeating
        {
            // Null unless the heat generator flag is set; because
            // ConvertEfficiencyTypeHeatingToText reads this getter, a hidden value is shown as the
            // placeholder rather than as its stored text.
            get { return (!LocalHeatGeneratorDataAreVisible()) ? null : _efficiencyTypeHeating; }
            set { _efficiencyTypeHeating = value; }
        }

        /// <summary>
        /// Single-flag predicate kept as a method so the Visible attribute can name it; shared by
        /// EfficiencyTypeHeating and EfficiencyHeating.
        /// </summary>
        private bool LocalHeatGeneratorDataAreVisible()
        {
            return IsLocalHeatGenerator;
        }

        /// <summary>
        /// Named via nameof in the DisplayValue attribute, so a rename is caught at compile time,
        /// unlike the string-named visibility predicates.
        /// </summary>
        private string ConvertEfficiencyTypeHeatingToText()
        {
            return ConvertEfficiencyTypeToText(EfficiencyTypeHeating);
        }

        /// <summary>
        /// Maps a nullable efficiency type to display text, shared by the heating and cooling
        /// converters.
        /// </summary>
        private string ConvertEfficiencyTypeToText(ResultsEfficiencyType? efficiencyType)
        {
            // Null covers both a genuinely missing value and a value hidden by the caller's
            // getter; both show the placeholder.
            if (efficiencyType == null)
            {
                return NullDisplayText;
            }

            // Only the two listed members have text; the switch on the nullable value matches them
            // directly because null was already handled above.
            switch (efficiencyType)
            {
                case ResultsEfficiencyType.YearlyAveraged:
                    return Resources.YearlyAveragedEfficiency;
                case ResultsEfficiencyType.FlatRate:
                    return Resources.FlatRateEfficiency;
                default:
                    // Any other enum value throws instead of falling back to a placeholder, so
                    // adding a member to ResultsEfficiencyType requires a new case here or display
                    // of that value fails.
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, efficiencyType));
            }
        }

        #endregion EfficiencyTypeHeating

        #region EfficiencyHeating

        private double? _efficiencyHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsLocalHeatGenerator"/> is present.
        /// </summary>
        [Display(Name = "EfficiencyHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, "LocalHeatGeneratorDataAreVisible")]
        public double? EfficiencyHeating
        {
            // Same gate as EfficiencyTypeHeating; formatted with three decimals, e.g. a stored
            // 0.95 shows as 0.950 while the heat generator flag is true and as the placeholder
            // otherwise.
            get { return (!LocalHeatGeneratorDataAreVisible()) ? null : _efficiencyHeating; }
            set { _efficiencyHeating = value; }
        }

        #endregion EfficiencyHeating

        #region EfficiencyTypeCooling

        private ResultsEfficiencyType? _efficiencyTypeCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsLocalColdGenerator"/> is present.
        /// </summary>
        [Display(Name = "EfficiencyTypeCoolingCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "LocalColdGeneratorDataAreVisible")]
        [DisplayValue(ConversionMethodName = nameof(ConvertEfficiencyTypeCoolingToText))]
        public ResultsEfficiencyType? EfficiencyTypeCooling
        {
            // Null unless the cold generator flag is set; the converter below reads through this
            // getter, so hidden values display as the placeholder.
            get { return (!LocalColdGeneratorDataAreVisible()) ? null : _efficiencyTypeCooling; }
            set { _efficiencyTypeCooling = value; }
        }

        /// <summary>
        /// Predicate named by string from the Visible attributes of EfficiencyTypeCooling and
        /// EfficiencyCooling.
        /// </summary>
        private bool LocalColdGeneratorDataAreVisible()
        {
            return IsLocalColdGenerator;
        }

        /// <summary>
        /// Cooling twin of ConvertEfficiencyTypeHeatingToText, sharing the same mapping and the
        /// same throw for unmapped values.
        /// </summary>
        private string ConvertEfficiencyTypeCoolingToText()
        {
            return ConvertEfficiencyTypeToText(EfficiencyTypeCooling);
        }
        #endregion EfficiencyTypeCooling

        #region EfficiencyCooling

        private double? _efficiencyCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsLocalColdGenerator"/> is present.
        /// </summary>
        [Display(Name = "EfficiencyCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, "LocalColdGeneratorDataAreVisible")]
        public double? EfficiencyCooling
        {
            // Hidden and returned as null whenever the cold generator flag is false, independent
            // of whether the device actually cools.
            get { return (!LocalColdGeneratorDataAreVisible()) ? null : _efficiencyCooling; }
            set { _efficiencyCooling = value; }
        }
        #endregion EfficiencyCooling

        #region EmissionControlType

        private EmissionControlType _emissionControlType;

        /// <summary>
        /// Temperature, DefineTemperatureRiseAndOffset, Day or Night. Should always be present.
        /// </summary>
        [Visible(false, false)]
        public EmissionControlType EmissionControlType
        {
            // Consulted only through HasControlOnTemperature, which splits the setpoint properties
            // into absolute setpoints and rise setpoints.
            get { return _emissionControlType; }
            set { _emissionControlType = value; }
        }

        /// <summary>
        /// Only AirTemperature and ComfortTemperature count; every other control type selects the
        /// rise setpoints instead, so the absolute and rise groups for a given mode are never
        /// visible together.
        /// </summary>
        private bool HasControlOnTemperature
        {
            get { return EmissionControlType == EmissionControlType.AirTemperature || EmissionControlType == EmissionControlType.ComfortTemperature; }
        }

        #endregion EmissionControlType

        #region PowerHeating

        [Visible(false, "EmptyBeforePowerHeatingIsVisible")]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyBeforePowerHeating
        {
            // Always returns the same resource text and has no setter; it exists only as a
            // separator row whose visibility is decided by the predicate below.
            get { return Resources.EmptyValue; }
        }

        /// <summary>
        /// Example: a Heating device with a local heat generator shows this row; the same device
        /// without any local generator, or a pure Cooling device, does not.
        /// </summary>
        private bool EmptyBeforePowerHeatingIsVisible()
        {
            return EnergyCarrierIsVisible() && IsHeatingEmissionDevice;
        }

        #endregion PowerHeating

        /// <summary>
        /// Selects between absolute and area-specific heating power; both values are stored and
        /// serialized independently, the flag only decides which getter returns non-null.
        /// </summary>
        private bool _powerHeatingIsSpecific;

        /// <summary>
        /// Whether the Specific* elements are used instead of the non-specific ones.
        /// </summary>
        [Visible(false, false)]
        public bool PowerHeatingIsSpecific
        {
            get { return _powerHeatingIsSpecific; }
            set { _powerHeatingIsSpecific = value; }
        }

        #region PowerHeating_NotSpecific

        private double? _powerHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> is present.
        /// </summary>
        [Display(Name = "PowerHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerHeatingIsVisible")]
        public double? PowerHeating
        {
            // Null for devices that do not heat and whenever the specific variant is selected, so
            // at most one of PowerHeating and SpecificPowerHeating is non-null.
            get { return (!PowerHeatingIsVisible()) ? null : _powerHeating; }
            set { _powerHeating = value; }
        }

        /// <summary>
        /// Example: a HeatingAndCoolingCombined device with the flag false shows PowerHeating in W;
        /// setting the flag to true moves the display to SpecificPowerHeating.
        /// </summary>
        private bool PowerHeatingIsVisible()
        {
            return IsHeatingEmissionDevice && !PowerHeatingIsSpecific;
        }

        #endregion PowerHeating_NotSpecific

        #region PowerHeating_IsSpecific

        private double? _specificPowerHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> is present.
        /// </summary>
        [Display(Name = "PowerHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificPowerHeatingIsVisible")]
        public double? SpecificPowerHeating
        {
            // Shares the caption with PowerHeating; only the unit and format differ, so the user
            // sees one power row whose meaning follows the flag.
            get { return (!SpecificPowerHeatingIsVisible()) ? null : _specificPowerHeating; }
            set { _specificPowerHeating = value; }
        }

        /// <summary>
        /// Exact complement of PowerHeatingIsVisible for heating devices; both are false for
        /// non-heating devices.
        /// </summary>
        private bool SpecificPowerHeatingIsVisible()
        {
            return IsHeatingEmissionDevice && PowerHeatingIsSpecific;
        }

        #endregion PowerHeating_IsSpecific

        #region WaterSupplyTemperatureHeating

        private double? _waterSupplyTemperatureHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and <see cref="IsLocalHeatGenerator"/> are present.
        /// </summary>
        [Display(Name = "WaterSupplyTemperatureHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataHeatingAreVisible")]
        public double? WaterSupplyTemperatureHeating
        {
            // Non-null only for heating devices without a local heat generator; the accompanying
            // doc text describes the condition differently, but this getter and the Visible
            // attribute both use PowerDataHeatingAreVisible.
            get { return (!PowerDataHeatingAreVisible()) ? null : _waterSupplyTemperatureHeating; }
            set { _waterSupplyTemperatureHeating = value; }
        }

        /// <summary>
        /// Example: a Heating device with IsLocalHeatGenerator false gives true here and exposes
        /// the supply, return and outside temperatures and the net name; turning the local
        /// generator on hides all four and shows the efficiency data instead.
        /// </summary>
        private bool PowerDataHeatingAreVisible()
        {
            return IsHeatingEmissionDevice && !IsLocalHeatGenerator;
        }

        #endregion WaterSupplyTemperatureHeating

        #region WaterReturnTemperatureHeating

        private double? _waterReturnTemperatureHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and <see cref="IsLocalHeatGenerator"/> are present.
        /// </summary>
        [Display(Name = "WaterReturnTemperatureHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataHeatingAreVisible")]
        public double? WaterReturnTemperatureHeating
        {
            // Same gate as the supply temperature, so the two water temperatures are always shown
            // or hidden as a pair.
            get { return (!PowerDataHeatingAreVisible()) ? null : _waterReturnTemperatureHeating; }
            set { _waterReturnTemperatureHeating = value; }
        }

        #endregion WaterReturnTemperatureHeating

        #region OutsideTemperatureHeating

        private double? _outsideTemperatureHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and <see cref="IsLocalHeatGenerator"/> are present.
        /// </summary>
        [Display(Name = "OutsideTemperatureHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataHeatingAreVisible")]
        public double? OutsideTemperatureHeating
        {
            // Also gated by PowerDataHeatingAreVisible; hidden for a local heat generator just
            // like the water temperatures.
            get { return (!PowerDataHeatingAreVisible()) ? null : _outsideTemperatureHeating; }
            set { _outsideTemperatureHeating = value; }
        }

        #endregion OutsideTemperatureHeating

        #region DistributionNetNameHeating

        private string _distributionNetNameHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and <see cref="IsLocalHeatGenerator"/> are present.
        /// </summary>
        [Display(Name = "DistributionNetNameHeatingCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataHeatingAreVisible")]
        public string DistributionNetNameHeating
        {
            // Reference-type counterpart of the gated doubles: returns null when hidden, with the
            // stored string kept for later.
            get { return (!PowerDataHeatingAreVisible()) ? null : _distributionNetNameHeating; }
            set { _distributionNetNameHeating = value; }
        }

        #endregion DistributionNetNameHeating

        #region TemperatureSetpointDayHeating

        private double? _temperatureSetpointDayHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and <see cref="HasControlOnTemperature"/> are present.
        /// </summary>
        [Display(Name = "TemperatureSetpointDayHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointDataHeatingAreVisible")]
        public double? TemperatureSetpointDayHeating
        {
            // Shown only when the control type is temperature based; the rise setpoints cover the
            // other control types.
            get { return (!TemperatureSetpointDataHeatingAreVisible()) ? null : _temperatureSetpointDayHeating; }
            set { _temperatureSetpointDayHeating = value; }
        }

        /// <summary>
        /// True for heating devices, or for VAV devices whose VavControl includes temperature, but
        /// only with temperature-based control. Example: a VariableAirVolume device with subtype
        /// VariableAirVolume, VavControl Temperature and control AirTemperature gives true, so it
        /// shows both heating and cooling setpoints.
        /// </summary>
        private bool TemperatureSetpointDataHeatingAreVisible()
        {
            return (IsHeatingEmissionDevice || (IsVavDevice && HasVavControlOnTemperature)) && HasControlOnTemperature;
        }

        #endregion TemperatureSetpointDayHeating

        #region TemperatureSetpointNightHeating

        private double? _temperatureSetpointNightHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and <see cref="HasControlOnTemperature"/> are present.
        /// </summary>
        [Display(Name = "TemperatureSetpointNightHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointDataHeatingAreVisible")]
        public double? TemperatureSetpointNightHeating
        {
            // Day and night setpoints share one predicate, so they always appear together.
            get { return (!TemperatureSetpointDataHeatingAreVisible()) ? null : _temperatureSetpointNightHeating; }
            set { _temperatureSetpointNightHeating = value; }
        }

        #endregion TemperatureSetpointNightHeating

        #region TemperatureSetpointRiseDayHeating

        private double? _temperatureSetpointRiseDayHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and not <see cref="HasControlOnTemperature"/> are present.
        /// </summary>
        [Display(Name = "TemperatureSetpointRiseDayHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointRiseDataHeatingAreVisible")]
        public double? TemperatureSetpointRiseDayHeating
        {
            // Null whenever HasControlOnTemperature is true, making this group the complement of
            // the absolute setpoints for the same device.
            get { return (!TemperatureSetpointRiseDataHeatingAreVisible()) ? null : _temperatureSetpointRiseDayHeating; }
            set { _temperatureSetpointRiseDayHeating = value; }
        }

        /// <summary>
        /// Same device test as the absolute heating setpoints with the control condition negated;
        /// for any device that passes the first part exactly one of the two groups is visible.
        /// </summary>
        private bool TemperatureSetpointRiseDataHeatingAreVisible()
        {
            return (IsHeatingEmissionDevice || (IsVavDevice && HasVavControlOnTemperature)) && !HasControlOnTemperature;
        }

        #endregion TemperatureSetpointRiseDayHeating

        #region TemperatureSetpointRiseNightHeating

        private double? _temperatureSetpointRiseNightHeating;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsHeatingEmissionDevice"/> and not <see cref="HasControlOnTemperature"/> are present.
        /// </summary>
        [Display(Name = "TemperatureSetpointRiseNightHeatingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointRiseDataHeatingAreVisible")]
        public double? TemperatureSetpointRiseNightHeating
        {
            // Shares TemperatureSetpointRiseDataHeatingAreVisible with the day value, so the pair
            // is shown or hidden together.
            get { return (!TemperatureSetpointRiseDataHeatingAreVisible()) ? null : _temperatureSetpointRiseNightHeating; }
            set { _temperatureSetpointRiseNightHeating = value; }
        }

        #endregion TemperatureSetpointRiseNightHeating

        #region PowerCooling

        [Visible(false, "EmptyBeforePowerCoolingIsVisible")]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyBeforePowerCooling
        {
            // Constant separator row before the cooling power, mirroring EmptyBeforePowerHeating.
            get { return Resources.EmptyValue; }
        }

        private bool EmptyBeforePowerCoolingIsVisible()
        {
            // True only for the two combined types, where heating rows come first and need a
            // separator before the cooling block; a pure Cooling device starts directly with
            // cooling power.
            return IsHeatingEmissionDevice && IsCoolingEmissionDevice;
        }

        #endregion PowerCooling

        /// <summary>
        /// Cooling counterpart of PowerHeatingIsSpecific, independent of it, so heating can be
        /// absolute while cooling is specific.
        /// </summary>
        private bool _powerCoolingIsSpecific;

        /// <summary>
        /// Whether the Specific* elements are used instead of the non-specific ones.
        /// </summary>
        [Visible(false, false)]
        public bool PowerCoolingIsSpecific
        {
            get { return _powerCoolingIsSpecific; }
            set { _powerCoolingIsSpecific = value; }
        }

        #region PowerCooling_NotSpecific

        private double? _powerCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> is present.
        /// </summary>
        [Display(Name = "PowerCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerCoolingIsVisible")]
        public double? PowerCooling
        {
            // Null for devices that do not cool and whenever the specific variant is selected.
            get { return (!PowerCoolingIsVisible()) ? null : _powerCooling; }
            set { _powerCooling = value; }
        }

        /// <summary>
        /// Complement of SpecificPowerCoolingIsVisible for cooling devices, so exactly one cooling
        /// power row appears.
        /// </summary>
        private bool PowerCoolingIsVisible()
        {
            return IsCoolingEmissionDevice && !PowerCoolingIsSpecific;
        }

        #endregion PowerCooling_NotSpecific

        #region PowerCooling_IsSpecific

        private double? _specificPowerCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> is present.
        /// </summary>
        [Display(Name = "PowerCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificPowerCoolingIsVisible")]
        public double? SpecificPowerCooling
        {
            // Same caption as PowerCooling, with W/m² and one decimal instead of W and none.
            get { return (!SpecificPowerCoolingIsVisible()) ? null : _specificPowerCooling; }
            set { _specificPowerCooling = value; }
        }

        /// <summary>
        /// True only for cooling devices with the specific flag set.
        /// </summary>
        private bool SpecificPowerCoolingIsVisible()
        {
            return IsCoolingEmissionDevice && PowerCoolingIsSpecific;
        }

        #endregion PowerCooling_IsSpecific

        #region WaterSupplyTemperatureCooling

        private double? _waterSupplyTemperatureCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and <see cref="IsLocalColdGenerator"/> are present.
        /// </summary>
        [Display(Name = "WaterSupplyTemperatureCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataCoolingAreVisible")]
        public double? WaterSupplyTemperatureCooling
        {
            // Non-null only for cooling devices without a local cold generator, following
            // PowerDataCoolingAreVisible rather than the accompanying doc text.
            get { return (!PowerDataCoolingAreVisible()) ? null : _waterSupplyTemperatureCooling; }
            set { _waterSupplyTemperatureCooling = value; }
        }

        /// <summary>
        /// Example: a Cooling device with IsLocalColdGenerator false gives true; with a local cold
        /// generator the cooling water data are hidden and the cooling efficiency data are shown
        /// instead.
        /// </summary>
        private bool PowerDataCoolingAreVisible()
        {
            return IsCoolingEmissionDevice && !IsLocalColdGenerator;
        }

        #endregion WaterSupplyTemperatureCooling

        #region WaterReturnTemperatureCooling

        private double? _waterReturnTemperatureCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and <see cref="IsLocalColdGenerator"/> are present.
        /// </summary>
        [Display(Name = "WaterReturnTemperatureCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataCoolingAreVisible")]
        public double? WaterReturnTemperatureCooling
        {
            // Paired with the supply temperature under the same predicate.
            get { return (!PowerDataCoolingAreVisible()) ? null : _waterReturnTemperatureCooling; }
            set { _waterReturnTemperatureCooling = value; }
        }

        #endregion WaterReturnTemperatureCooling

        #region OutsideTemperatureCooling

        private double? _outsideTemperatureCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and <see cref="IsLocalColdGenerator"/> are present.
        /// </summary>
        [Display(Name = "OutsideTemperatureCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataCoolingAreVisible")]
        public double? OutsideTemperatureCooling
        {
            // Hidden together with the other cooling water data.
            get { return (!PowerDataCoolingAreVisible()) ? null : _outsideTemperatureCooling; }
            set { _outsideTemperatureCooling = value; }
        }
        #endregion OutsideTemperatureCooling

        #region DistributionNetNameCooling

        private string _distributionNetNameCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and <see cref="IsLocalColdGenerator"/> are present.
        /// </summary>
        [Display(Name = "DistributionNetNameCoolingCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "PowerDataCoolingAreVisible")]
        public string DistributionNetNameCooling
        {
            // Null when hidden; the stored string is kept and serialized regardless.
            get { return (!PowerDataCoolingAreVisible()) ? null : _distributionNetNameCooling; }
            set { _distributionNetNameCooling = value; }
        }

        #endregion DistributionNetNameCooling

        #region TemperatureSetpointDayCooling

        private double? _temperatureSetpointDayCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and <see cref="HasControlOnTemperature"/> is present.
        /// </summary>
        [Display(Name = "TemperatureSetpointDayCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointDataCoolingAreVisible")]
        public double? TemperatureSetpointDayCooling
        {
            // Needs temperature-based control, like the heating setpoints.
            get { return (!TemperatureSetpointDataCoolingAreVisible()) ? null : _temperatureSetpointDayCooling; }
            set { _temperatureSetpointDayCooling = value; }
        }

        /// <summary>
        /// Cooling devices, or VAV devices with temperature VAV control, under temperature-based
        /// control; a combined device satisfies both this and the heating predicate at once.
        /// </summary>
        private bool TemperatureSetpointDataCoolingAreVisible()
        {
            return (IsCoolingEmissionDevice || (IsVavDevice && HasVavControlOnTemperature)) && HasControlOnTemperature;
        }

        #endregion TemperatureSetpointDayCooling

        #region TemperatureSetpointNightCooling

        private double? _temperatureSetpointNightCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and <see cref="HasControlOnTemperature"/> is present.
        /// </summary>
        [Display(Name = "TemperatureSetpointNightCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointDataCoolingAreVisible")]
        public double? TemperatureSetpointNightCooling
        {
            // Shares TemperatureSetpointDataCoolingAreVisible with the day value.
            get { return (!TemperatureSetpointDataCoolingAreVisible()) ? null : _temperatureSetpointNightCooling; }
            set { _temperatureSetpointNightCooling = value; }
        }

        #endregion TemperatureSetpointNightCooling

        #region TemperatureSetpointRiseDayCooling

        private double? _temperatureSetpointRiseDayCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and not <see cref="HasControlOnTemperature"/> are present.
        /// </summary>
        [Display(Name = "TemperatureSetpointRiseDayCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointRiseDataCoolingAreVisible")]
        public double? TemperatureSetpointRiseDayCooling
        {
            // Null under temperature-based control, complementing the absolute cooling setpoints.
            get { return (!TemperatureSetpointRiseDataCoolingAreVisible()) ? null : _temperatureSetpointRiseDayCooling; }
            set { _temperatureSetpointRiseDayCooling = value; }
        }

        private bool TemperatureSetpointRiseDataCoolingAreVisible()
        {
            // Same device test as TemperatureSetpointDataCoolingAreVisible with the control
            // condition negated.
            return (IsCoolingEmissionDevice || (IsVavDevice && HasVavControlOnTemperature)) && !HasControlOnTemperature;
        }

        #endregion TemperatureSetpointRiseDayCooling

        #region TemperatureSetpointRiseNightCooling

        private double? _temperatureSetpointRiseNightCooling;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsCoolingEmissionDevice"/> and not <see cref="HasControlOnTemperature"/> are present.
        /// </summary>
        [Display(Name = "TemperatureSetpointRiseNightCoolingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureSetpointRiseDataCoolingAreVisible")]
        public double? TemperatureSetpointRiseNightCooling
        {
            // Gated together with the day rise setpoint.
            get { return (!TemperatureSetpointRiseDataCoolingAreVisible()) ? null : _temperatureSetpointRiseNightCooling; }
            set { _temperatureSetpointRiseNightCooling = value; }
        }

        #endregion TemperatureSetpointRiseNightCooling

        #region VavControl

        private VavControl? _vavControl;

        /// <summary>
        /// Nullable, but should always be present in the xml if the <see cref="EmissionDeviceSubtype"/> is <see cref="ResultsEmissionDeviceType.VariableAirVolume"/>.
        /// </summary>
        [Display(Name = "VavControlCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "VavControlIsVisible")]
        public VavControl? VavControl
        {
            // Null unless the subtype is VariableAirVolume; the VAV predicates below read this
            // getter, not the field, so a non-VAV subtype turns off every VAV-dependent setpoint
            // even when a control value is stored.
            get { return (!VavControlIsVisible()) ? null : _vavControl; }
            set { _vavControl = value; }
        }

        /// <summary>
        /// Tests EmissionDeviceSubtype, not EmissionDeviceType, which is the only place the subtype
        /// affects visibility.
        /// </summary>
        private bool VavControlIsVisible()
        {
            return EmissionDeviceSubtype == ResultsEmissionDeviceType.VariableAirVolume;
        }

        /// <summary>
        /// Fully qualified because inside this class the name VavControl binds to the nullable
        /// property, whose type differs from the enum, so the short form would not reach the enum
        /// members. A null VavControl compares unequal to both members and gives false.
        /// </summary>
        private bool HasVavControlOnTemperature
        {
            get { return VavControl == DomainModel.ProjectModel.EmissionModel.VavControl.Temperature || VavControl == DomainModel.ProjectModel.EmissionModel.VavControl.TemperatureAndCarbonDioxide; }
        }

        /// <summary>
        /// True for CarbonDioxide and TemperatureAndCarbonDioxide; with the combined value both
        /// this and HasVavControlOnTemperature are true, exposing CO2 and temperature setpoints
        /// together.
        /// </summary>
        private bool HasVavControlOnCarbonDioxide
        {
            get { return VavControl == DomainModel.ProjectModel.EmissionModel.VavControl.CarbonDioxide || VavControl == DomainModel.ProjectModel.EmissionModel.VavControl.TemperatureAndCarbonDioxide; }
        }

        #endregion Vav

        #region Vav > MaximumCarbonDioxideSetpointDay

        private double? _maximumCarbonDioxideSetpointDay;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsVavDevice"/> and <see cref="HasVavControlOnCarbonDioxide"/> is present.
        /// </summary>
        [Display(Name = "MaximumCarbonDioxideSetpointDayCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "ppm")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "MaximumCarbonDioxideSetpointDataAreVisible")]
        public double? MaximumCarbonDioxideSetpointDay
        {
            // Requires both the VAV device type and CO2 VAV control; the latter itself needs the
            // VAV subtype, so all three inputs must agree.
            get { return (!MaximumCarbonDioxideSetpointDataAreVisible()) ? null : _maximumCarbonDioxideSetpointDay; }
            set { _maximumCarbonDioxideSetpointDay = value; }
        }

        /// <summary>
        /// Example: type VariableAirVolume, subtype VariableAirVolume and VavControl CarbonDioxide
        /// give true; changing the subtype makes VavControl read as null and this false.
        /// </summary>
        private bool MaximumCarbonDioxideSetpointDataAreVisible()
        {
            return IsVavDevice && HasVavControlOnCarbonDioxide;
        }

        #endregion Vav > MaximumCarbonDioxideSetpointDay

        #region Vav > MaximumCarbonDioxideSetpointNight

        private double? _maximumCarbonDioxideSetpointNight;

        /// <summary>
        /// Nullable, but should always be present in the xml if <see cref="IsVavDevice"/> and <see cref="HasVavControlOnCarbonDioxide"/> is present.
        /// </summary>
        [Display(Name = "MaximumCarbonDioxideSetpointNightCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "ppm")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "MaximumCarbonDioxideSetpointDataAreVisible")]
        public double? MaximumCarbonDioxideSetpointNight
        {
            // Shares the predicate with the day value, so both CO2 setpoints appear together.
            get { return (!MaximumCarbonDioxideSetpointDataAreVisible()) ? null : _maximumCarbonDioxideSetpointNight; }
            set { _maximumCarbonDioxideSetpointNight = value; }
        }

        #endregion Vav > MaximumCarbonDioxideSetpointNight

        /// <summary>
        /// Leaves every field at its default: enums at their zero member, flags false and nullable
        /// values null, so every gated getter starts out returning null.
        /// </summary>
        public EmissionDeviceData()
        {
        }

        #region ISerializable members

        // Version 1
        private const int LatestVersion = 1;
        /// <summary>
        /// Set only by the serialization constructor; stays 0 for instances built with the public
        /// constructor, and GetObjectData writes LatestVersion rather than this field.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Standard ISerializable deserialization constructor; protected so derived classes can
        /// chain to it.
        /// </summary>
        protected EmissionDeviceData(SerializationInfo info, StreamingContext context)
        {
            // The version must be read first because it decides whether any other key is read at
            // all.
            _version = info.GetInt32("_version");
            // Only version 1 is loaded; for any other stored number no field is read and the
            // object keeps the defaults described at the public constructor.
            if (_version == LatestVersion)
            {
                LoadLatestVersion(info);
            }
            // Overwritten after loading, so the object reports the current version whatever number
            // was stored.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads every field by the same key that GetObjectData writes; the keys are the field
        /// names, so renaming a field while keeping old data readable means keeping the old key
        /// string here and in GetObjectData.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Assigns fields directly, bypassing the setters, which only store values anyway;
            // getters apply visibility afterwards.
            _emissionDeviceType = info.GetBackingFieldValue<EmissionDeviceType>("_emissionDeviceType");
            _emissionDeviceSubtype = info.GetBackingFieldValue<ResultsEmissionDeviceType>("_emissionDeviceSubtype");
            _isLocalHeatGenerator = info.GetBackingFieldValue<bool>("_isLocalHeatGenerator");
            _isLocalColdGenerator = info.GetBackingFieldValue<bool>("_isLocalColdGenerator");
            _energyCarrier = info.GetBackingFieldValue<ResultsEnergyCarrier?>("_energyCarrier");
            _efficiencyTypeHeating = info.GetBackingFieldValue<ResultsEfficiencyType?>("_efficiencyTypeHeating");
            _efficiencyHeating = info.GetBackingFieldValue<double?>("_efficiencyHeating");
            _efficiencyTypeCooling = info.GetBackingFieldValue<ResultsEfficiencyType?>("_efficiencyTypeCooling");
            _efficiencyCooling = info.GetBackingFieldValue<double?>("_efficiencyCooling");
            _emissionControlType = info.GetBackingFieldValue<EmissionControlType>("_emissionControlType");
            _powerHeatingIsSpecific = info.GetBackingFieldValue<bool>("_powerHeatingIsSpecific");
            _powerHeating = info.GetBackingFieldValue<double?>("_powerHeating");
            _specificPowerHeating = info.GetBackingFieldValue<double?>("_specificPowerHeating");
            _waterSupplyTemperatureHeating = info.GetBackingFieldValue<double?>("_waterSupplyTemperatureHeating");
            _waterReturnTemperatureHeating = info.GetBackingFieldValue<double?>("_waterReturnTemperatureHeating");
            _outsideTemperatureHeating = info.GetBackingFieldValue<double?>("_outsideTemperatureHeating");
            _distributionNetNameHeating = info.GetBackingFieldValue<string>("_distributionNetNameHeating");
            _temperatureSetpointDayHeating = info.GetBackingFieldValue<double?>("_temperatureSetpointDayHeating");
            _temperatureSetpointNightHeating = info.GetBackingFieldValue<double?>("_temperatureSetpointNightHeating");
            _temperatureSetpointRiseDayHeating = info.GetBackingFieldValue<double?>("_temperatureSetpointRiseDayHeating");
            _temperatureSetpointRiseNightHeating = info.GetBackingFieldValue<double?>("_temperatureSetpointRiseNightHeating");
            _powerCoolingIsSpecific = info.GetBackingFieldValue<bool>("_powerCoolingIsSpecific");
            _powerCooling = info.GetBackingFieldValue<double?>("_powerCooling");
            _specificPowerCooling = info.GetBackingFieldValue<double?>("_specificPowerCooling");
            _waterSupplyTemperatureCooling = info.GetBackingFieldValue<double?>("_waterSupplyTemperatureCooling");
            _waterReturnTemperatureCooling = info.GetBackingFieldValue<double?>("_waterReturnTemperatureCooling");
            _outsideTemperatureCooling = info.GetBackingFieldValue<double?>("_outsideTemperatureCooling");
            _distributionNetNameCooling = info.GetBackingFieldValue<string>("_distributionNetNameCooling");
            _temperatureSetpointDayCooling = info.GetBackingFieldValue<double?>("_temperatureSetpointDayCooling");
            _temperatureSetpointNightCooling = info.GetBackingFieldValue<double?>("_temperatureSetpointNightCooling");
            _temperatureSetpointRiseDayCooling = info.GetBackingFieldValue<double?>("_temperatureSetpointRiseDayCooling");
            _temperatureSetpointRiseNightCooling = info.GetBackingFieldValue<double?>("_temperatureSetpointRiseNightCooling");
            _vavControl = info.GetBackingFieldValue<VavControl?>("_vavControl");
            _maximumCarbonDioxideSetpointDay = info.GetBackingFieldValue<double?>("_maximumCarbonDioxideSetpointDay");
            _maximumCarbonDioxideSetpointNight = info.GetBackingFieldValue<double?>("_maximumCarbonDioxideSetpointNight");
        }

        /// <summary>
        /// Virtual so a derived class can add its own values; an override should call this method
        /// to keep the base keys and version.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Always stamps the current version, so data written here is read back through
            // LoadLatestVersion.
            info.AddValue("_version", LatestVersion);
            // Writes the raw fields, not the gated getters, so values hidden at save time, such as
            // a heating power stored while the specific variant is selected, are preserved and
            // reappear after loading.
            info.AddBackingFieldValue("_emissionDeviceType", _emissionDeviceType);
            info.AddBackingFieldValue("_emissionDeviceSubtype", _emissionDeviceSubtype);
            info.AddBackingFieldValue("_isLocalHeatGenerator", _isLocalHeatGenerator);
            info.AddBackingFieldValue("_isLocalColdGenerator", _isLocalColdGenerator);
            info.AddBackingFieldValue("_energyCarrier", _energyCarrier);
            info.AddBackingFieldValue("_efficiencyTypeHeating", _efficiencyTypeHeating);
            info.AddBackingFieldValue("_efficiencyHeating", _efficiencyHeating);
            info.AddBackingFieldValue("_efficiencyTypeCooling", _efficiencyTypeCooling);
            info.AddBackingFieldValue("_efficiencyCooling", _efficiencyCooling);
            info.AddBackingFieldValue("_emissionControlType", _emissionControlType);
            info.AddBackingFieldValue("_powerHeatingIsSpecific", _powerHeatingIsSpecific);
            info.AddBackingFieldValue("_powerHeating", _powerHeating);
            info.AddBackingFieldValue("_specificPowerHeating", _specificPowerHeating);
            info.AddBackingFieldValue("_waterSupplyTemperatureHeating", _waterSupplyTemperatureHeating);
            info.AddBackingFieldValue("_waterReturnTemperatureHeating", _waterReturnTemperatureHeating);
            info.AddBackingFieldValue("_outsideTemperatureHeating", _outsideTemperatureHeating);
            info.AddBackingFieldValue("_distributionNetNameHeating", _distributionNetNameHeating);
            info.AddBackingFieldValue("_temperatureSetpointDayHeating", _temperatureSetpointDayHeating);
            info.AddBackingFieldValue("_temperatureSetpointNightHeating", _temperatureSetpointNightHeating);
            info.AddBackingFieldValue("_temperatureSetpointRiseDayHeating", _temperatureSetpointRiseDayHeating);
            info.AddBackingFieldValue("_temperatureSetpointRiseNightHeating", _temperatureSetpointRiseNightHeating);
            info.AddBackingFieldValue("_powerCoolingIsSpecific", _powerCoolingIsSpecific);
            info.AddBackingFieldValue("_powerCooling", _powerCooling);
            info.AddBackingFieldValue("_specificPowerCooling", _specificPowerCooling);
            info.AddBackingFieldValue("_waterSupplyTemperatureCooling", _waterSupplyTemperatureCooling);
            info.AddBackingFieldValue("_waterReturnTemperatureCooling", _waterReturnTemperatureCooling);
            info.AddBackingFieldValue("_outsideTemperatureCooling", _outsideTemperatureCooling);
            info.AddBackingFieldValue("_distributionNetNameCooling", _distributionNetNameCooling);
            info.AddBackingFieldValue("_temperatureSetpointDayCooling", _temperatureSetpointDayCooling);
            info.AddBackingFieldValue("_temperatureSetpointNightCooling", _temperatureSetpointNightCooling);
            info.AddBackingFieldValue("_temperatureSetpointRiseDayCooling", _temperatureSetpointRiseDayCooling);
            info.AddBackingFieldValue("_temperatureSetpointRiseNightCooling", _temperatureSetpointRiseNightCooling);
            info.AddBackingFieldValue("_vavControl", _vavControl);
            info.AddBackingFieldValue("_maximumCarbonDioxideSetpointDay", _maximumCarbonDioxideSetpointDay);
            info.AddBackingFieldValue("_maximumCarbonDioxideSetpointNight", _maximumCarbonDioxideSetpointNight);
        }

        #endregion ISerializable members
    }
}
