/*
 * Holds air-handling-unit settings and a per-area heat-loss result as serializable data objects,
 * and defines a KPI that reads the heat-loss number out of that result. Both data classes write a
 * "_version" entry and then each backing field under its nameof key in GetObjectData, and read
 * them back in the same keys through their protected serialization constructors. AhuData's
 * properties carry display attributes that name private visibility predicates and text converters
 * by string. Each predicate returns true only when its value is set, and each converter turns a
 * boolean into localized present/absent or yes/no text. The KPI definition casts the opaque result
 * object to the result class and returns its watts-per-square-metre value as a double.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Elements.Common;
using static Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Ventilation-unit values for display. Every property except VentilationSystemType is
    /// nullable, and a null value stands for a value that was not supplied.
    /// </summary>
    [Serializable]
    public class AhuData : ISerializable
    {
        /// <summary>
        /// Written into every stream by GetObjectData, whatever number this instance was read with.
        /// </summary>
        private const int LatestVersion = 1;
        /// <summary>
        /// The number read from the stream during deserialization. An instance made with the
        /// parameterless constructor keeps 0.
        /// </summary>
        private readonly int _version;

        public AhuData() { }

        /// <summary>
        /// Reads "_version" before anything else; SerializationInfo.GetInt32 throws if that entry
        /// is absent. The fields are then loaded the same way whatever number was read.
        /// </summary>
        protected AhuData(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            LoadLatestVersion(info);
        }

        /// <summary>
        /// Each key here must equal the key used in GetObjectData. Since nameof supplies the key,
        /// renaming a backing field changes the name it is stored and looked up under.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Read as a non-nullable enum, unlike every other field in this class, which is read
            // as a nullable type.
            _ventilationSystemType = info.GetBackingFieldValue<VentilationSystemType>(nameof(_ventilationSystemType));
            _supplyFanTemperatureRise = info.GetBackingFieldValue<double?>(nameof(_supplyFanTemperatureRise));
            _hasHeatingCoil = info.GetBackingFieldValue<bool?>(nameof(_hasHeatingCoil));
            _supplyAirTemperature = info.GetBackingFieldValue<double?>(nameof(_supplyAirTemperature));
            _hasHeatRecovery = info.GetBackingFieldValue<bool?>(nameof(_hasHeatRecovery));
            _heatRecoveryType = info.GetBackingFieldValue<HeatRecoveryType?>(nameof(_heatRecoveryType));
            _frostProtectionType = info.GetBackingFieldValue<FrostProtectionType?>(nameof(_frostProtectionType));
            _temperatureAfterPreheating = info.GetBackingFieldValue<double?>(nameof(_temperatureAfterPreheating));
            _hasThermalEfficiency = info.GetBackingFieldValue<bool?>(nameof(_hasThermalEfficiency));
            _thermalEfficiency = info.GetBackingFieldValue<double?>(nameof(_thermalEfficiency));
            _efficiencyContainsFanDissipation = info.GetBackingFieldValue<bool?>(nameof(_efficiencyContainsFanDissipation));
            _hasVentilationNightSetback = info.GetBackingFieldValue<bool?>(nameof(_hasVentilationNightSetback));
        }

        /// <summary>
        /// Virtual, so a derived class can override it. The order of AddBackingFieldValue calls
        /// matches LoadLatestVersion field for field, which makes a missing pair easy to spot.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);

            info.AddBackingFieldValue(nameof(_ventilationSystemType), _ventilationSystemType);
            info.AddBackingFieldValue(nameof(_supplyFanTemperatureRise), _supplyFanTemperatureRise);
            info.AddBackingFieldValue(nameof(_hasHeatingCoil), _hasHeatingCoil);
            info.AddBackingFieldValue(nameof(_supplyAirTemperature), _supplyAirTemperature);
            info.AddBackingFieldValue(nameof(_hasHeatRecovery), _hasHeatRecovery);
            info.AddBackingFieldValue(nameof(_heatRecoveryType), _heatRecoveryType);
            info.AddBackingFieldValue(nameof(_frostProtectionType), _frostProtectionType);
            info.AddBackingFieldValue(nameof(_temperatureAfterPreheating), _temperatureAfterPreheating);
            info.AddBackingFieldValue(nameof(_hasThermalEfficiency), _hasThermalEfficiency);
            info.AddBackingFieldValue(nameof(_thermalEfficiency), _thermalEfficiency);
            info.AddBackingFieldValue(nameof(_efficiencyContainsFanDissipation), _efficiencyContainsFanDissipation);
            info.AddBackingFieldValue(nameof(_hasVentilationNightSetback), _hasVentilationNightSetback);
        }

        /// <summary>
        /// Shared null text for every property's DisplayFormat or MemberDisplayFormat, so an unset
        /// value shows as three dashes.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// The only property here that carries the "HeatLoss2023" group name. Its Visible attribute
        /// uses a constant instead of a predicate name.
        /// </summary>
        [Display(
            Name = "VentilationSystemTypeCaption",
            ResourceType = typeof(PublicResources),
            GroupName = "HeatLoss2023")]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public VentilationSystemType VentilationSystemType
        {
            get { return _ventilationSystemType; }
            set { _ventilationSystemType = value; }
        }
        private VentilationSystemType _ventilationSystemType;

        /// <summary>
        /// Temperature rise in kelvin with one decimal, so 2.46 shows as "2.5" and 2.0 as "2.0".
        /// </summary>
        [Display(
            Name = "SupplyFanTemperatureRiseCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SupplyFanTemperatureRiseIsVisible")]
        public double? SupplyFanTemperatureRise
        {
            get { return _supplyFanTemperatureRise; }
            set { _supplyFanTemperatureRise = value; }
        }

        /// <summary>
        /// Linked to the property only by the string in its Visible attribute, so a rename must
        /// update that string by hand. The same holds for every other IsVisible and Convert method
        /// in this class.
        /// </summary>
        private bool SupplyFanTemperatureRiseIsVisible()
        {
            return SupplyFanTemperatureRise.HasValue;
        }

        private double? _supplyFanTemperatureRise;

        [Display(
            Name = "HasHeatingCoilCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HasHeatingCoilIsVisible")]
        [DisplayValue(ConversionMethodName = "ConvertHasHeatingCoilToText")]
        public bool? HasHeatingCoil
        {
            get { return _hasHeatingCoil; }
            set { _hasHeatingCoil = value; }
        }

        private bool HasHeatingCoilIsVisible()
        {
            return HasHeatingCoil.HasValue;
        }

        /// <summary>
        /// Returns null for an unset value, so the "---" null text applies instead of a converted
        /// string. A set value maps to the Present or Absent resource.
        /// </summary>
        private string ConvertHasHeatingCoilToText()
        {
            return !HasHeatingCoil.HasValue ? null : ConvertBoolToPresenceText(HasHeatingCoil.Value);
        }

        private bool? _hasHeatingCoil;

        /// <summary>
        /// Supply air temperature after the heating coil, in degrees Celsius with one decimal.
        /// </summary>
        [Display(
            Name = "SupplyAirTemperatureAfterHeatingCoilCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "SupplyAirTemperatureIsVisible")]
        public double? SupplyAirTemperature
        {
            get { return _supplyAirTemperature; }
            set { _supplyAirTemperature = value; }
        }

        private bool SupplyAirTemperatureIsVisible()
        {
            return SupplyAirTemperature.HasValue;
        }

        private double? _supplyAirTemperature;

        [Display(
            Name = "HasHeatRecoveryCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HasHeatRecoveryIsVisible")]
        [DisplayValue(ConversionMethodName = "ConvertHasHeatRecoveryToText")]
        public bool? HasHeatRecovery
        {
            get { return _hasHeatRecovery; }
            set { _hasHeatRecovery = value; }
        }

        private bool HasHeatRecoveryIsVisible()
        {
            return HasHeatRecovery.HasValue;
        }

        /// <summary>
        /// Uses present/absent wording, like the heating coil, not yes/no.
        /// </summary>
        private string ConvertHasHeatRecoveryToText()
        {
            return !HasHeatRecovery.HasValue ? null : ConvertBoolToPresenceText(HasHeatRecovery.Value);
        }

        private bool? _hasHeatRecovery;

        /// <summary>
        /// An enum with no converter method, so it is shown without a DisplayValue conversion.
        /// </summary>
        [Display(
            Name = "HeatRecoveryTypeCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HeatRecoveryTypeIsVisible")]
        public HeatRecoveryType? HeatRecoveryType
        {
            get { return _heatRecoveryType; }
            set { _heatRecoveryType = value; }
        }

        private bool HeatRecoveryTypeIsVisible()
        {
            return HeatRecoveryType.HasValue;
        }

        private HeatRecoveryType? _heatRecoveryType;

        /// <summary>
        /// Nullable enum with the same visibility rule as HeatRecoveryType: it is shown only once a
        /// value has been set.
        /// </summary>
        [Display(
            Name = "FrostProtectionTypeCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "FrostProtectionTypeIsVisible")]
        public FrostProtectionType? FrostProtectionType
        {
            get { return _frostProtectionType; }
            set { _frostProtectionType = value; }
        }

        private bool FrostProtectionTypeIsVisible()
        {
            return FrostProtectionType.HasValue;
        }

        private FrostProtectionType? _frostProtectionType;

        /// <summary>
        /// Air temperature after preheating, in degrees Celsius with one decimal.
        /// </summary>
        [Display(
            Name = "TemperatureAfterPreheatingCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "TemperatureAfterPreheatingIsVisible")]
        public double? TemperatureAfterPreheating
        {
            get { return _temperatureAfterPreheating; }
            set { _temperatureAfterPreheating = value; }
        }

        private bool TemperatureAfterPreheatingIsVisible()
        {
            return TemperatureAfterPreheating.HasValue;
        }

        private double? _temperatureAfterPreheating;

        [Display(
            Name = "HasThermalEfficiencyCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HasThermalEfficiencyIsVisible")]
        [DisplayValue(ConversionMethodName = "ConvertHasThermalEfficiencyToText")]
        public bool? HasThermalEfficiency
        {
            get { return _hasThermalEfficiency; }
            set { _hasThermalEfficiency = value; }
        }

        private bool HasThermalEfficiencyIsVisible()
        {
            return HasThermalEfficiency.HasValue;
        }

        /// <summary>
        /// Uses the Yes/No resources, unlike the heating-coil and heat-recovery flags, which use
        /// Present/Absent.
        /// </summary>
        private string ConvertHasThermalEfficiencyToText()
        {
            return !HasThermalEfficiency.HasValue ? null : ConvertBoolToYesNoText(HasThermalEfficiency.Value);
        }

        private bool? _hasThermalEfficiency;

        /// <summary>
        /// Dimensionless ratio shown with three decimals, so 0.8 displays as "0.800".
        /// </summary>
        [Display(
            Name = "ThermalEfficiencyCaption",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, "ThermalEfficiencyIsVisible")]
        public double? ThermalEfficiency
        {
            get { return _thermalEfficiency; }
            set { _thermalEfficiency = value; }
        }

        private bool ThermalEfficiencyIsVisible()
        {
            return ThermalEfficiency.HasValue;
        }

        private double? _thermalEfficiency;

        /// <summary>
        /// Yes/no flag that travels alongside ThermalEfficiency and has its own visibility
        /// predicate.
        /// </summary>
        [Display(
            Name = "EfficiencyContainsFanDissipationCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "EfficiencyContainsFanDissipationIsVisible")]
        [DisplayValue(ConversionMethodName = "ConvertEfficiencyContainsFanDissipationToText")]
        public bool? EfficiencyContainsFanDissipation
        {
            get { return _efficiencyContainsFanDissipation; }
            set { _efficiencyContainsFanDissipation = value; }
        }

        private bool EfficiencyContainsFanDissipationIsVisible()
        {
            return EfficiencyContainsFanDissipation.HasValue;
        }

        private string ConvertEfficiencyContainsFanDissipationToText()
        {
            return !EfficiencyContainsFanDissipation.HasValue ? null : ConvertBoolToYesNoText(EfficiencyContainsFanDissipation.Value);
        }

        private bool? _efficiencyContainsFanDissipation;

        /// <summary>
        /// Last of the flags; its backing field is declared after the shared text helpers.
        /// </summary>
        [Display(
            Name = "HasVentilationNightSetbackCaption",
            ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "HasVentilationNightSetbackIsVisible")]
        [DisplayValue(ConversionMethodName = "ConvertHasVentilationNightSetbackToText")]
        public bool? HasVentilationNightSetback
        {
            get { return _hasVentilationNightSetback; }
            set { _hasVentilationNightSetback = value; }
        }

        private bool HasVentilationNightSetbackIsVisible()
        {
            return HasVentilationNightSetback.HasValue;
        }

        private string ConvertHasVentilationNightSetbackToText()
        {
            return !HasVentilationNightSetback.HasValue ? null : ConvertBoolToYesNoText(HasVentilationNightSetback.Value);
        }

        /// <summary>
        /// Shared by both wording helpers, so only the pair of resource strings differs between
        /// them.
        /// </summary>
        private static string ConvertBoolToText(bool boolean, string trueText, string falseText)
        {
            return boolean ? trueText : falseText;
        }

        private static string ConvertBoolToPresenceText(bool boolean)
        {
            // Present and Absent come from the assembly's Resources class, so the text follows the
            // localized resource set.
            return ConvertBoolToText(boolean, Resources.Present, Resources.Absent);
        }

        private static string ConvertBoolToYesNoText(bool boolean)
        {
            // Picks the Yes or No resource for the thermal-efficiency, fan-dissipation and
            // night-setback flags.
            return ConvertBoolToText(boolean, Resources.Yes, Resources.No);
        }

        private bool? _hasVentilationNightSetback;
    }
}

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Result object holding one heat-loss-per-area value. It uses the same versioned serialization
    /// scheme as AhuData.
    /// </summary>
    [Serializable]
    public class HeatLossPerAreaResults2023 : ISerializable
    {
        private const int LatestVersion = 1;
        /// <summary>
        /// Holds the number read from the stream; it stays 0 for instances built with the
        /// parameterless constructor.
        /// </summary>
        private readonly int _version;

        public HeatLossPerAreaResults2023() {}

        /// <summary>
        /// Deserialization constructor; it reads "_version" before the single field.
        /// </summary>
        protected HeatLossPerAreaResults2023(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            LoadLatestVersion(info);
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // The value is read as PowerInWattPerMeter2, so a stream must hold that type under
            // this key.
            _heatLossPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>(nameof(_heatLossPerSquareMeter));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Always writes LatestVersion, never the stored _version.
            info.AddValue("_version", LatestVersion);

            info.AddBackingFieldValue(nameof(_heatLossPerSquareMeter), _heatLossPerSquareMeter);
        }

        /// <summary>
        /// The format string asks for no decimals, and null shows as "---", the same text AhuData
        /// uses.
        /// </summary>
        [Display(
            Name = "HeatLossPerSquareMeterCaption",
            ResourceType = typeof(PublicResources),
            GroupName = "HeatLoss2023")]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
        [Visible(false)]
        public PowerInWattPerMeter2 HeatLossPerSquareMeter 
        {
            get { return _heatLossPerSquareMeter; }
            set { _heatLossPerSquareMeter = value; }
        }

        private PowerInWattPerMeter2 _heatLossPerSquareMeter;
    }
}

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// KPI definition tied to HeatLossPerAreaResults2023. The base class receives the result type
    /// as its generic argument.
    /// </summary>
    public class HeatLossPerAreaResultsDefinition2023 : KpiDefinitionBase<HeatLossPerAreaResults2023>
    {
        public override Guid TypeId { get; } = new Guid("AEB51122-0D56-464D-843E-39BB4F3C517B");
        /// <summary>
        /// Coupled by room, as the import stores it on each room.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
        public override string Caption => Properties.Resources.Caption_HeatLossPerArea;
        public override string Theme => Properties.Resources.Installation;
        /// <summary>
        /// Casts the untyped result data to HeatLossPerAreaResults2023. Any other type throws
        /// InvalidCastException, and null passes the cast but fails when the property is read.
        /// </summary>
        public override double GetValue(object resultData) => GetValue((HeatLossPerAreaResults2023)resultData);
        public override string ValueUnit => Properties.Resources.HeatLossUnit;

        public override KpiAggregationType AggregationType => KpiAggregationType.Custom;

        /// <summary>
        /// The excellent default (150) lies below the acceptable default (300), both in the
        /// heat-loss unit.
        /// </summary>
        public override double DefaultValueForKpiMarkAcceptable => 300.0;
        public override double DefaultValueForKpiMarkExcellent => 150.0;

        /// <summary>
        /// Converts the power-per-area value to double through the type's explicit cast. For
        /// example, a stored 147.6 W/m² yields 147.6.
        /// </summary>
        private static double GetValue(HeatLossPerAreaResults2023 result)
        {
            return (double)result.HeatLossPerSquareMeter;
        }
    }
}
