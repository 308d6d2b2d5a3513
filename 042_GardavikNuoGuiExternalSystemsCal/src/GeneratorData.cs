/*
 * Holds the result values of one heat or cold generator from a building simulation and exposes
 * them as display-annotated properties. Their nullable getters return null whenever an entry does
 * not apply to the current generator kind. Every such decision starts from two flags:
 * IsHeatGenerator splits the heat branch from the cold branch, and EfficiencyType set to PartLoad
 * unlocks the detail entries. The heat or cold generator type and the heat pump or chiller source
 * narrow those entries further. Setters always store into the backing fields, so a hidden value
 * survives and reappears once the flags make it visible again. Serialization writes and reads
 * those backing fields under a version key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Elements.Common;
using System.Runtime.Serialization;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Serializable together with ISerializable means GetObjectData writes the object and the
    /// protected SerializationInfo constructor reads it back, so the two key lists below must stay
    /// in step.
    /// </summary>
    [Serializable]
    public class GeneratorData : ISerializable
    {
        // Note: Remember to increase version number, when the data model of any property is change to ensure backwards compability!
        private const int LatestVersion = 1;
        /// <summary>
        /// Receives the stored version during deserialization and is then overwritten with
        /// LatestVersion; GetObjectData writes the constant, not this field.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// The null text carried by every DisplayFormat and MemberDisplayFormat attribute below,
        /// and so the text tied to a getter that returns null, including a hidden entry.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// Selects the heat or cold branch; its default of false puts a freshly constructed
        /// instance on the cold generator side.
        /// </summary>
        private bool _isHeatGenerator;
        /// <summary>
        /// Only PartLoad unlocks the detailed entries; with any other value just the unfiltered
        /// properties and the heat or cold generator type remain visible.
        /// </summary>
        private ResultsEfficiencyType _efficiencyType;
        /// <summary>
        /// The conditionally visible properties use backing fields like this one, which keep
        /// whatever was set even while the matching getter returns null.
        /// </summary>
        private HeatGeneratorType? _heatGeneratorType;
        private ColdGeneratorType? _coldGeneratorType;
        private BoilerType? _boilerType;
        private ResultsGeneratorLocation? _boilerLocation;
        private ResultsHeatPumpType? _heatPumpType;
        private ResultsGeneratorSource? _heatPumpSource;
        private ResultsGeneratorSource? _chillerSource;
        private ResultsCondenserType? _chillerCondenser;
        private ResultsHeatExhaustType? _chillerHeatExhaust;
        private CompressorType? _chillerCompressor;
        private ResultsEnergyCarrier _energyCarrier;
        private bool _isPreferentGenerator;
        /// <summary>
        /// Efficiency and thermal power are plain doubles with no visibility filter, unlike the
        /// nullable fields after them.
        /// </summary>
        private double _efficiency;
        private double _thermalPower;
        private double? _nominalSourceTemperature;
        private double? _nominalSupplyTemperature;
        private double? _referenceSourceTemperature;
        private bool? _hasModulatingPowerControl;
        private double? _lowerLimitModulation;
        private double? _calculatedEfficiency;

        /// <summary>
        /// Visible(false, true) marks properties whose getters never filter; the conditional ones
        /// pass the name of their private predicate instead, the same predicate their getter uses.
        /// </summary>
        [Display(Name = nameof(PublicResources.IsHeatGeneratorCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsHeatGeneratorToText))]
        public bool IsHeatGenerator
        {
            get { return _isHeatGenerator; }
            set { _isHeatGenerator = value; }
        }

        [SuppressMessage(UnusedCodeAnalyzer.RuleCategory, UnusedCodeAnalyzer.Rules.UnusedMethod, Justification = "Used for display value.")]
        private string ConvertIsHeatGeneratorToText()
        {
            // Maps true to the heat generator text and false to the cold generator text, so a
            // chiller entry with IsHeatGenerator false shows the cold generator text.
            return ConvertBoolToText(IsHeatGenerator, Resources.HeatGenerator, Resources.ColdGenerator);
        }

        [Display(Name = nameof(PublicResources.EfficiencyTypeCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertEfficiencyTypeToText))]
        public ResultsEfficiencyType EfficiencyType
        {
            get { return _efficiencyType; }
            set { _efficiencyType = value; }
        }

        [SuppressMessage(UnusedCodeAnalyzer.RuleCategory, UnusedCodeAnalyzer.Rules.UnusedMethod, Justification = "Used for display value.")]
        private string ConvertEfficiencyTypeToText()
        {
            switch (EfficiencyType)
            {
                case ResultsEfficiencyType.PartLoad:
                    return Resources.PartLoadEfficiency;
                case ResultsEfficiencyType.YearlyAveraged:
                // The flat rate shares the yearly averaged display text.
                case ResultsEfficiencyType.FlatRate:
                    return Resources.YearlyAveragedEfficiency;
                default:
                    // Any EfficiencyType besides PartLoad, YearlyAveraged and FlatRate throws
                    // here, so adding a new enum member needs a matching case to be displayable.
                    throw new InvalidOperationException(string.Format(Resources.Exception_ValueNotHandledFormat, EfficiencyType));
            }
        }

        [Display(Name = nameof(PublicResources.HeatGeneratorTypeCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatGeneratorTypeIsVisible))]
        public HeatGeneratorType? HeatGeneratorType
        {
            // Yields null for a cold generator even if a heat generator type was stored earlier;
            // that stored value comes back once IsHeatGenerator is true again.
            get { return HeatGeneratorTypeIsVisible() ? _heatGeneratorType : null; }
            set { _heatGeneratorType = value; }
        }

        private bool HeatGeneratorTypeIsVisible()
        {
            return IsHeatGenerator;
        }

        [Display(Name = nameof(PublicResources.ColdGeneratorTypeCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(ColdGeneratorTypeIsVisible))]
        public ColdGeneratorType? ColdGeneratorType
        {
            // Mirror of the heat side: null whenever IsHeatGenerator is true, with the stored
            // value kept.
            get { return ColdGeneratorTypeIsVisible() ? _coldGeneratorType : null; }
            set { _coldGeneratorType = value; }
        }

        private bool ColdGeneratorTypeIsVisible()
        {
            return !IsHeatGenerator;
        }

        [Display(Name = nameof(PublicResources.BoilerTypeCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(BoilerTypeIsVisible))]
        public BoilerType? BoilerType
        {
            // Visible only for a part-load boiler, for example IsHeatGenerator true,
            // EfficiencyType PartLoad and HeatGeneratorType Boiler. Switching EfficiencyType to
            // FlatRate hides it without clearing _boilerType.
            get { return BoilerTypeIsVisible() ? _boilerType : null; }
            set { _boilerType = value; }
        }

        private bool BoilerTypeIsVisible()
        {
            return IsPartLoadBoiler();
        }

        private bool IsPartLoadBoiler()
        {
            // Reads HeatGeneratorType through its filtered getter, which already yields null for a
            // cold generator; the IsPartLoadHeatGenerator check runs first and short-circuits the
            // comparison.
            return IsPartLoadHeatGenerator() && HeatGeneratorType == DomainModel.ProjectModel.EmissionModel.HeatGeneratorType.Boiler;
        }

        private bool IsPartLoadHeatGenerator()
        {
            // Common gate for the heat-side detail entries: boiler, heat pump, modulation and
            // calculated efficiency all build on it.
            return IsHeatGenerator && HasPartLoadEfficiency();
        }

        private bool HasPartLoadEfficiency()
        {
            return EfficiencyType == ResultsEfficiencyType.PartLoad;
        }

        [Display(Name = nameof(PublicResources.BoilerLocationCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(BoilerLocationIsVisible))]
        public ResultsGeneratorLocation? BoilerLocation
        {
            get { return BoilerLocationIsVisible() ? _boilerLocation : null; }
            set { _boilerLocation = value; }
        }

        private bool BoilerLocationIsVisible()
        {
            return IsPartLoadBoiler();
        }

        [Display(Name = nameof(PublicResources.HeatPumpTypeCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatPumpTypeIsVisible))]
        public ResultsHeatPumpType? HeatPumpType
        {
            // Null unless the generator is a part-load heat pump; HeatPumpSource below uses the
            // identical gate.
            get { return HeatPumpTypeIsVisible() ? _heatPumpType : null; }
            set { _heatPumpType = value; }
        }

        private bool HeatPumpTypeIsVisible()
        {
            return IsPartLoadHeatPump();
        }

        private bool IsPartLoadHeatPump()
        {
            // Same gate as the boiler check but for HeatPump. A generator type cannot equal both
            // values, so boiler entries and heat pump entries never show together.
            return IsPartLoadHeatGenerator() && HeatGeneratorType == DomainModel.ProjectModel.EmissionModel.HeatGeneratorType.HeatPump;
        }

        [Display(Name = nameof(PublicResources.HeatPumpSourceCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatPumpSourceIsVisible))]
        public ResultsGeneratorSource? HeatPumpSource
        {
            get { return HeatPumpSourceIsVisible() ? _heatPumpSource : null; }
            set { _heatPumpSource = value; }
        }

        private bool HeatPumpSourceIsVisible()
        {
            return IsPartLoadHeatPump();
        }

        [Display(Name = nameof(PublicResources.ChillerSourceCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(ChillerSourceIsVisible))]
        public ResultsGeneratorSource? ChillerSource
        {
            // Chiller entries depend on IsPartLoadChiller, which reads ColdGeneratorType through
            // its filtered getter and is therefore false for any heat generator.
            get { return ChillerSourceIsVisible() ? _chillerSource : null; }
            set { _chillerSource = value; }
        }

        private bool ChillerSourceIsVisible()
        {
            return IsPartLoadChiller();
        }

        private bool IsPartLoadChiller()
        {
            // Compression and absorption chillers both qualify. A part-load cold generator of any
            // other type still shows CalculatedEfficiency but none of the chiller or nominal
            // temperature entries.
            return IsPartLoadColdGenerator() && (ColdGeneratorType == DomainModel.ProjectModel.EmissionModel.ColdGeneratorType.CompressionChiller || ColdGeneratorType == DomainModel.ProjectModel.EmissionModel.ColdGeneratorType.AbsorptionChiller);
        }

        private bool IsPartLoadColdGenerator()
        {
            // Cold-side counterpart of IsPartLoadHeatGenerator, used by the chiller check and by
            // CalculatedEfficiency.
            return !IsHeatGenerator && HasPartLoadEfficiency();
        }

        [Display(Name = nameof(PublicResources.ChillerCondenserCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(ChillerCondenserIsVisible))]
        public ResultsCondenserType? ChillerCondenser
        {
            get { return ChillerCondenserIsVisible() ? _chillerCondenser : null; }
            set { _chillerCondenser = value; }
        }

        private bool ChillerCondenserIsVisible()
        {
            return IsPartLoadChiller();
        }

        [Display(Name = nameof(PublicResources.ChillerHeatExhaustCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(ChillerHeatExhaustIsVisible))]
        public ResultsHeatExhaustType? ChillerHeatExhaust
        {
            get { return ChillerHeatExhaustIsVisible() ? _chillerHeatExhaust : null; }
            set { _chillerHeatExhaust = value; }
        }

        private bool ChillerHeatExhaustIsVisible()
        {
            // Unlike the other predicates this one also requires a stored value, so a part-load
            // chiller with no heat exhaust set hides the entry entirely.
            return IsPartLoadChiller() && _chillerHeatExhaust.HasValue;
        }

        [Display(Name = nameof(PublicResources.ChillerCompressorCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(ChillerCompressorIsVisible))]
        public CompressorType? ChillerCompressor
        {
            get { return ChillerCompressorIsVisible() ? _chillerCompressor : null; }
            set { _chillerCompressor = value; }
        }

        private bool ChillerCompressorIsVisible()
        {
            // Narrower than the chiller check: an absorption chiller shows source and condenser
            // but never a compressor.
            return IsPartLoadChiller() && ColdGeneratorType == DomainModel.ProjectModel.EmissionModel.ColdGeneratorType.CompressionChiller;
        }

        [Display(Name = nameof(PublicResources.EnergyCarrierCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public ResultsEnergyCarrier EnergyCarrier
        {
            get { return _energyCarrier; }
            set { _energyCarrier = value; }
        }

        [Display(Name = nameof(PublicResources.IsPreferentGeneratorCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsPreferentGeneratorToText))]
        public bool IsPreferentGenerator
        {
            get { return _isPreferentGenerator; }
            set { _isPreferentGenerator = value; }
        }

        [SuppressMessage(UnusedCodeAnalyzer.RuleCategory, UnusedCodeAnalyzer.Rules.UnusedMethod, Justification = "Used for display value.")]
        private string ConvertIsPreferentGeneratorToText()
        {
            // Shown as the resource Yes or No texts rather than as a raw boolean.
            return ConvertBoolToYesNo(IsPreferentGenerator);
        }

        [Display(Name = nameof(PublicResources.EfficiencyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double Efficiency
        {
            get { return _efficiency; }
            set { _efficiency = value; }
        }

        [Display(Name = nameof(PublicResources.ThermalPowerCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ThermalPower
        {
            get { return _thermalPower; }
            set { _thermalPower = value; }
        }

        [Display(Name = nameof(PublicResources.NominalSourceTemperatureCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(NominalSourceTemperatureIsVisible))]
        public double? NominalSourceTemperature
        {
            get { return NominalSourceTemperatureIsVisible() ? _nominalSourceTemperature : null; }
            set { _nominalSourceTemperature = value; }
        }

        private bool NominalSourceTemperatureIsVisible()
        {
            // Shared by part-load heat pumps and chillers; a boiler or any other generator type
            // gets null here.
            return IsPartLoadHeatPump() || IsPartLoadChiller();
        }

        [Display(Name = nameof(PublicResources.NominalSupplyTemperatureCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(NominalSupplyTemperatureIsVisible))]
        public double? NominalSupplyTemperature
        {
            get { return NominalSupplyTemperatureIsVisible() ? _nominalSupplyTemperature : null; }
            set { _nominalSupplyTemperature = value; }
        }

        private bool NominalSupplyTemperatureIsVisible()
        {
            return IsPartLoadHeatPump() || IsPartLoadChiller();
        }

        [Display(Name = nameof(PublicResources.ReferenceSourceTemperatureCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(ReferenceSourceTemperatureIsVisible))]
        public double? ReferenceSourceTemperature
        {
            get { return ReferenceSourceTemperatureIsVisible() ? _referenceSourceTemperature : null; }
            set { _referenceSourceTemperature = value; }
        }

        private bool ReferenceSourceTemperatureIsVisible()
        {
            // Requires both the part-load generator kind and the matching source. A part-load heat
            // pump with HeatPumpSource GroundSurfaceWater shows it. The same heat pump with
            // another source does not, and neither does a cold generator that is not a chiller,
            // since ChillerSource then reads as null.
            return (IsPartLoadHeatPump() && HeatPumpSource == ResultsGeneratorSource.GroundSurfaceWater) || (IsPartLoadChiller() && ChillerSource == ResultsGeneratorSource.GroundSurfaceWater);
        }

        [Display(Name = nameof(PublicResources.HasModulatingPowerControlCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HasModulatingPowerControlIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasModulatingPowerControlToText))]
        public bool? HasModulatingPowerControl
        {
            get { return HasModulatingPowerControlIsVisible() ? _hasModulatingPowerControl : null; }
            set { _hasModulatingPowerControl = value; }
        }

        private bool HasModulatingPowerControlIsVisible()
        {
            // Applies to every part-load heat generator, whatever its HeatGeneratorType.
            return IsPartLoadHeatGenerator();
        }

        [SuppressMessage(UnusedCodeAnalyzer.RuleCategory, UnusedCodeAnalyzer.Rules.UnusedMethod, Justification = "Used for display value.")]
        private string ConvertHasModulatingPowerControlToText()
        {
            // Returns null instead of Yes or No when the entry is hidden or was never set, leaving
            // the null case to the display attributes.
            return HasModulatingPowerControl == null ? null : ConvertBoolToYesNo((bool)HasModulatingPowerControl);
        }

        [Display(Name = nameof(PublicResources.LowerLimitModulationCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(LowerLimitModulationIsVisible))]
        public double? LowerLimitModulation
        {
            get { return LowerLimitModulationIsVisible() ? _lowerLimitModulation : null; }
            set { _lowerLimitModulation = value; }
        }

        private bool LowerLimitModulationIsVisible()
        {
            // Reads the filtered getter, so this is true only when a part-load heat generator has
            // modulation explicitly set to true; null or false hides the lower limit. A stored 0.3
            // would be rendered as 0.30 by the "0.00" format.
            return IsPartLoadHeatGenerator() && HasModulatingPowerControl != null && (bool)HasModulatingPowerControl;
        }

        [Display(Name = nameof(PublicResources.CalculatedEfficiencyCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(CalculatedEfficiencyIsVisible))]
        public double? CalculatedEfficiency
        {
            get { return CalculatedEfficiencyIsVisible() ? _calculatedEfficiency : null; }
            set { _calculatedEfficiency = value; }
        }

        private bool CalculatedEfficiencyIsVisible()
        {
            // Covers both branches, so any part-load generator shows its calculated efficiency
            // regardless of its type.
            return IsPartLoadHeatGenerator() || IsPartLoadColdGenerator();
        }

        private static string ConvertBoolToText(bool boolean, string trueText, string falseText)
        {
            return boolean ? trueText : falseText;
        }

        private static string ConvertBoolToYesNo(bool boolean)
        {
            return ConvertBoolToText(boolean, Resources.Yes, Resources.No);
        }

        /// <summary>
        /// Leaves every field at its default: IsHeatGenerator is false and all nullable entries are
        /// null until set.
        /// </summary>
        public GeneratorData()
        { }

        protected GeneratorData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws when no _version entry exists, so the data must
            // contain the version key that GetObjectData writes.
            _version = info.GetInt32("_version");
            // Only version 1 is read; for any other stored number nothing is loaded and all fields
            // stay at their defaults. Raising LatestVersion without adding a branch for the new
            // number would make newly written data load as defaults.
            if (_version == 1)
            {
                LoadLatestVersion(info);
            }
            // Normalises the in-memory version after loading, whatever number was read.
            _version = LatestVersion;
        }

        /// <summary>
        /// Each key mirrors one written in GetObjectData, in the same order, and the type argument
        /// matches the field it fills.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _isHeatGenerator = info.GetBackingFieldValue<bool>("_isHeatGenerator");
            _efficiencyType = info.GetBackingFieldValue<ResultsEfficiencyType>("_efficiencyType");
            _heatGeneratorType = info.GetBackingFieldValue<HeatGeneratorType?>("_heatGeneratorType");
            _coldGeneratorType = info.GetBackingFieldValue<ColdGeneratorType?>("_coldGeneratorType");
            _boilerType = info.GetBackingFieldValue<BoilerType?>("_boilerType");
            _boilerLocation = info.GetBackingFieldValue<ResultsGeneratorLocation?>("_boilerLocation");
            _heatPumpType = info.GetBackingFieldValue<ResultsHeatPumpType?>("_heatPumpType");
            _heatPumpSource = info.GetBackingFieldValue<ResultsGeneratorSource?>("_heatPumpSource");
            _chillerSource = info.GetBackingFieldValue<ResultsGeneratorSource?>("_chillerSource");
            _chillerCondenser = info.GetBackingFieldValue<ResultsCondenserType?>("_chillerCondenser");
            _chillerHeatExhaust = info.GetBackingFieldValue<ResultsHeatExhaustType?>("_chillerHeatExhaust");
            _chillerCompressor = info.GetBackingFieldValue<CompressorType?>("_chillerCompressor");
            _energyCarrier = info.GetBackingFieldValue<ResultsEnergyCarrier>("_energyCarrier");
            _isPreferentGenerator = info.GetBackingFieldValue<bool>("_isPreferentGenerator");
            _efficiency = info.GetBackingFieldValue<double>("_efficiency");
            _thermalPower = info.GetBackingFieldValue<double>("_thermalPower");
            _nominalSourceTemperature = info.GetBackingFieldValue<double?>("_nominalSourceTemperature");
            _nominalSupplyTemperature = info.GetBackingFieldValue<double?>("_nominalSupplyTemperature");
            _referenceSourceTemperature = info.GetBackingFieldValue<double?>("_referenceSourceTemperature");
            _hasModulatingPowerControl = info.GetBackingFieldValue<bool?>("_hasModulatingPowerControl");
            _lowerLimitModulation = info.GetBackingFieldValue<double?>("_lowerLimitModulation");
            _calculatedEfficiency = info.GetBackingFieldValue<double?>("_calculatedEfficiency");
        }

        /// <summary>
        /// Writes the version first and then every backing field rather than the filtered property
        /// values, so hidden entries survive a round trip. It is virtual, so a derived type can
        /// override it.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the constant rather than _version, so re-saving loaded data always tags it
            // with the current version.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_isHeatGenerator", _isHeatGenerator);
            info.AddBackingFieldValue("_efficiencyType", _efficiencyType);
            info.AddBackingFieldValue("_heatGeneratorType", _heatGeneratorType);
            info.AddBackingFieldValue("_coldGeneratorType", _coldGeneratorType);
            info.AddBackingFieldValue("_boilerType", _boilerType);
            info.AddBackingFieldValue("_boilerLocation", _boilerLocation);
            info.AddBackingFieldValue("_heatPumpType", _heatPumpType);
            info.AddBackingFieldValue("_heatPumpSource", _heatPumpSource);
            info.AddBackingFieldValue("_chillerSource", _chillerSource);
            info.AddBackingFieldValue("_chillerCondenser", _chillerCondenser);
            info.AddBackingFieldValue("_chillerHeatExhaust", _chillerHeatExhaust);
            info.AddBackingFieldValue("_chillerCompressor", _chillerCompressor);
            info.AddBackingFieldValue("_energyCarrier", _energyCarrier);
            info.AddBackingFieldValue("_isPreferentGenerator", _isPreferentGenerator);
            info.AddBackingFieldValue("_efficiency", _efficiency);
            info.AddBackingFieldValue("_thermalPower", _thermalPower);
            info.AddBackingFieldValue("_nominalSourceTemperature", _nominalSourceTemperature);
            info.AddBackingFieldValue("_nominalSupplyTemperature", _nominalSupplyTemperature);
            info.AddBackingFieldValue("_referenceSourceTemperature", _referenceSourceTemperature);
            info.AddBackingFieldValue("_hasModulatingPowerControl", _hasModulatingPowerControl);
            info.AddBackingFieldValue("_lowerLimitModulation", _lowerLimitModulation);
            info.AddBackingFieldValue("_calculatedEfficiency", _calculatedEfficiency);
        }
    }
}
