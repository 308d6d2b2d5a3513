/*
 * Holds the air handling unit settings for the building simulation and exposes them as annotated
 * properties for a property display. HasAirHandling is the root switch. Most value properties read
 * through a private visibility predicate and return null while their parent flag is not true, so
 * whole groups collapse in chains such as air handling, supply fan, fan control, control type.
 * Setters always store into the backing field, so hidden values are kept and come back when the
 * parent flag is set again. The Empty* properties are separator entries whose predicates look at
 * the neighbouring groups. The Convert*ToText methods, named in DisplayValue attributes, turn
 * flags into resource texts. Serialization writes every backing field under its nameof key with a
 * version number, and reading version 1 data restores only the three non-nullable flags.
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
    /// With [Serializable] plus ISerializable, the formatter calls GetObjectData to write and the
    /// protected (SerializationInfo, StreamingContext) constructor to read, instead of copying
    /// fields automatically. A new field is therefore persisted only if it is added both to
    /// GetObjectData and to LoadLatestVersion.
    /// </summary>
    [Serializable]
    public class AhuData : ISerializable
    {
        /// <summary>
        /// A constant, so it can appear in attribute arguments. It is passed as NullDisplayText to
        /// every DisplayFormat and MemberDisplayFormat attribute in this class, which is the text
        /// given for a null value.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// These three non-nullable flags are the only fields read back from version 1 data. In a
        /// default-constructed instance all three are false, and with all nullable fields null as
        /// well, every gated property below reads null.
        /// </summary>
        private bool _hasAirHandling;
        private bool _isVavSystem;
        private bool _hasMechanicalUnbalance;
        /// <summary>
        /// Nullable fields: null means no value was given. Only the getters are gated, so each
        /// field keeps what was stored regardless of visibility. GetObjectData writes these fields
        /// and not the gated property values, so settings hidden by a predicate are persisted too.
        /// </summary>
        private double? _atmosphericPressure;
        private bool? _hasMechanicalSupply;
        private double? _supplyFanTemperatureRise;
        private double? _mechanicalSupplyFlowRate;
        private bool? _hasSupplyFanControl;
        private FanControlType? _supplyFanControlType;
        private double? _airFlowReductionPercentage;
        private double? _minimumRoomFlowReductionPercentage;
        private bool? _hasMechanicalExhaust;
        private double? _exhaustFanTemperatureRise;
        private double? _mechanicalExhaustFlowRate;
        private bool? _hasHeatingCoil;
        private string _heatingCoilDistributionNetName;
        private double? _heatingCoilPower;
        private double? _heatingCoilWaterSupplyTemperature;
        private double? _heatingCoilWaterReturnTemperature;
        private double? _heatingCoilAirInletTemperature;
        private double? _heatingCoilAirOutletTemperature;
        private bool? _hasCoolingCoil;
        private string _coolingCoilDistributionNetName;
        private double? _coolingCoilPower;
        private double? _coolingCoilWaterSupplyTemperature;
        private double? _coolingCoilWaterReturnTemperature;
        private double? _coolingCoilAirInletTemperature;
        private double? _coolingCoilAirInletRelativeHumidity;
        private double? _coolingCoilAirOutletTemperature;
        private double? _coolingCoilAirOutletRelativeHumidity;
        private bool? _hasAdiabaticCooling;
        private bool? _hasHeatRecovery;
        private HeatRecoveryType? _heatRecoveryType;
        private double? _heatRecoveryEfficiency;
        private double? _heatRecoveryHeatExchangeRate;
        private HeatRecoveryBypassBuildingSimulationType? _heatRecoveryBypassType;
        private double? _heatRecoveryBypassLowerOutdoorTemperature;
        private double? _heatRecoveryBypassUpperOutdoorTemperature;
        private bool? _hasHumidityRecovery;
        private double? _humidityRecoveryEfficiency;
        private bool? _hasRecirculation;
        private double? _recirculationMinimumOutsideAirPercentage;
        private double? _recirculationMaximumOutsideAirTemperature;
        private HumidificationType? _humidificationType;
        private double? _humidificationRelativeHumiditySetpoint;
        private bool? _hasDehumidification;
        private double? _dehumidificationRelativeHumiditySetpoint;
        private string _nightVentilationControlRoomName;
        private bool? _hasNightCooling;
        private bool? _hasNightCoolingChiller;
        private double? _indoorTemperatureForNightCoolingOn;
        private double? _indoorTemperatureForNightCoolingOff;
        private double? _differenceBetweenOutsideAndIndoorTemperatureForNightCooling;
        private double? _minimumOutsideTemperatureForNightCooling;
        private bool? _hasNightHeating;
        private double? _indoorTemperatureForNightHeatingOn;
        private double? _indoorTemperatureForNightHeatingOff;
        private AhuOutletTemperatureType? _ahuOutletAirTemperatureType;

        /// <summary>
        /// Written by GetObjectData under the "_version" key. The deserialization constructor sends
        /// any stored number below 2 to the version 1 reader and every other number to
        /// LoadLatestVersion. Raising this constant therefore needs a new branch there.
        /// </summary>
        private const int LatestVersion = 2;
        /// <summary>
        /// Holds the version number read from the stream. It stays 0 for instances made with the
        /// public constructor, and nothing in this class reads it after construction.
        /// </summary>
        private readonly int _version;

        #region Air Handling Unit

        /// <summary>
        /// Root of the whole display. The predicates of AtmosphericPressure and of the stored group
        /// flags (supply, exhaust, heating coil, cooling coil, heat recovery, recirculation,
        /// dehumidification, night cooling, night heating) return this value. Setting it false
        /// makes those getters return null, and through them every getter that depends on them.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasAirHandlingCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, isReadOnly: true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasAirHandlingToText))]
        public bool HasAirHandling
        {
            get { return _hasAirHandling; }
            set { _hasAirHandling = value; }
        }

        /// <summary>
        /// Named by the DisplayValue attribute above rather than called directly. The flag is
        /// non-nullable, so no null check is needed, unlike the bool? converters further down.
        /// </summary>
        private string ConvertHasAirHandlingToText()
        {
            return ConvertBoolToPresenceText(HasAirHandling);
        }

        /// <summary>
        /// A plain stored flag with no predicate. Nothing in this class ties it to
        /// HasSupplyFanControl, whose converter also uses the VAV and COV resource texts; the two
        /// are stored and serialized separately.
        /// </summary>
        [Display(Name = nameof(PublicResources.IsVavSystemCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, isReadOnly: true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsVavSystemToText))]
        public bool IsVavSystem
        {
            get { return _isVavSystem; }
            set { _isVavSystem = value; }
        }

        private string ConvertIsVavSystemToText()
        {
            return ConvertBoolToPresenceText(IsVavSystem);
        }

        /// <summary>
        /// Shown as balanced or unbalanced text rather than presence text; see its converter below.
        /// It has no predicate, so its getter returns the stored value even when HasAirHandling is
        /// false.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasMechanicalUnbalanceCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, isReadOnly: true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasMechanicalUnbalanceToText))]
        public bool HasMechanicalUnbalance
        {
            get { return _hasMechanicalUnbalance; }
            set { _hasMechanicalUnbalance = value; }
        }

        private string ConvertHasMechanicalUnbalanceToText()
        {
            // true maps to the Unbalanced resource and false to Balanced, so a default-constructed
            // unit shows as balanced.
            return ConvertBoolToText(HasMechanicalUnbalance, Properties.Resources.Unbalanced, Properties.Resources.Balanced);
        }

        /// <summary>
        /// Pressure in Pa with format "0", meaning no decimals; a stored 101325.4 would be
        /// formatted as 101325. It is the only value property gated directly by HasAirHandling
        /// rather than by a group flag.
        /// </summary>
        [Display(Name = nameof(PublicResources.AtmosphericPressureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "Pa")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(AtmosphericPressureIsVisible))]
        public double? AtmosphericPressure
        {
            // Returns null while HasAirHandling is false, but the field survives. For example,
            // store 101325, switch HasAirHandling off and the getter gives null; switch it on
            // again and the getter gives 101325 back.
            get { return AtmosphericPressureIsVisible() ? _atmosphericPressure : null; }
            set { _atmosphericPressure = value; }
        }

        private bool AtmosphericPressureIsVisible()
        {
            return HasAirHandling;
        }

        /// <summary>
        /// A separator entry with no backing field. It returns the EmptyValue resource under the
        /// EmptyCaption label and is never serialized. Its predicate makes it appear only while the
        /// supply group is open.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyBeforeMechanicalSupplyIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyBeforeMechanicalSupply
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyBeforeMechanicalSupplyIsVisible()
        {
            // HasMechanicalSupply is already null whenever HasAirHandling is false, and null ==
            // true is false. So this predicate, like the other group predicates below, needs no
            // separate HasAirHandling check.
            return HasMechanicalSupply == true;
        }

        /// <summary>
        /// Tri-state. Null means either HasAirHandling is false or no choice was stored. True opens
        /// the supply fan group and the separator entries around it.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasMechanicalSupplyCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasMechanicalSupplyIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasMechanicalSupplyToText))]
        public bool? HasMechanicalSupply
        {
            // The stored _hasMechanicalSupply is returned only while HasAirHandling is true. Every
            // supply fan predicate reads this property rather than the field, which is what makes
            // hiding cascade down the chain.
            get { return HasMechanicalSupplyIsVisible() ? _hasMechanicalSupply : null; }
            set { _hasMechanicalSupply = value; }
        }

        private bool HasMechanicalSupplyIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasMechanicalSupplyToText()
        {
            // The null check comes before the cast because casting a null bool? to bool throws
            // InvalidOperationException. A hidden or unset flag therefore yields null here instead
            // of an exception. The other bool? converters below follow the same pattern.
            return HasMechanicalSupply != null ? ConvertBoolToPresenceText((bool)HasMechanicalSupply) : null;
        }

        /// <summary>
        /// Temperature rise in K with one decimal. It is visible only through the chain
        /// HasAirHandling true, then HasMechanicalSupply true.
        /// </summary>
        [Display(Name = nameof(PublicResources.SupplyFanTemperatureRiseCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(SupplyFanDataAreVisible))]
        public double? SupplyFanTemperatureRise
        {
            get { return SupplyFanDataAreVisible() ? _supplyFanTemperatureRise : null; }
            set { _supplyFanTemperatureRise = value; }
        }

        /// <summary>
        /// Shared by the supply temperature rise, the flow rate and HasSupplyFanControl, so these
        /// three appear and disappear together. Trace: with HasAirHandling true and the stored
        /// supply flag true it returns true. With HasAirHandling false, HasMechanicalSupply is null
        /// and this returns false, whatever the field holds.
        /// </summary>
        private bool SupplyFanDataAreVisible()
        {
            return HasMechanicalSupply == true;
        }

        /// <summary>
        /// Same gate as the temperature rise. The value stays in _mechanicalSupplyFlowRate while
        /// hidden and is serialized from that field.
        /// </summary>
        [Display(Name = nameof(PublicResources.MechanicalSupplyFlowRateCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(SupplyFanDataAreVisible))]
        public double? MechanicalSupplyFlowRate
        {
            get { return SupplyFanDataAreVisible() ? _mechanicalSupplyFlowRate : null; }
            set { _mechanicalSupplyFlowRate = value; }
        }

        /// <summary>
        /// Shown with the VAV and COV resource texts rather than presence texts. Its true value
        /// opens the fan control type and the minimum room flow reduction.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasSupplyFanControlCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(SupplyFanDataAreVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasSupplyFanControlToText))]
        public bool? HasSupplyFanControl
        {
            get { return SupplyFanDataAreVisible() ? _hasSupplyFanControl : null; }
            set { _hasSupplyFanControl = value; }
        }

        private string ConvertHasSupplyFanControlToText()
        {
            // true maps to VavSystem and false to CovSystem. A null flag, from a hidden group or
            // an unset value, is returned as null before the cast is reached.
            return HasSupplyFanControl != null ? ConvertBoolToText((bool)HasSupplyFanControl, Properties.Resources.VavSystem, Properties.Resources.CovSystem) : null;
        }

        /// <summary>
        /// Third level of the supply chain. It is hidden unless HasSupplyFanControl is true, which
        /// in turn needs HasMechanicalSupply true and HasAirHandling true.
        /// </summary>
        [Display(Name = nameof(PublicResources.SupplyFanControlTypeCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(SupplyFanControlTypeIsVisible))]
        public FanControlType? SupplyFanControlType
        {
            get { return SupplyFanControlTypeIsVisible() ? _supplyFanControlType : null; }
            set { _supplyFanControlType = value; }
        }

        /// <summary>
        /// Also gates MinimumRoomFlowReductionPercentage. That value therefore depends on fan
        /// control being on, but not on which control type is chosen.
        /// </summary>
        private bool SupplyFanControlTypeIsVisible()
        {
            return HasSupplyFanControl == true;
        }

        /// <summary>
        /// A percentage with format "0", shown only for the HighLowControl fan control type.
        /// </summary>
        [Display(Name = nameof(PublicResources.AirFlowReductionPercentageCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(AirFlowReductionPercentageIsVisible))]
        public double? AirFlowReductionPercentage
        {
            get { return AirFlowReductionPercentageIsVisible() ? _airFlowReductionPercentage : null; }
            set { _airFlowReductionPercentage = value; }
        }

        private bool AirFlowReductionPercentageIsVisible()
        {
            // Comparing the nullable SupplyFanControlType with an enum constant gives false when
            // it is null. A hidden level above (no air handling, no supply, no fan control)
            // therefore also hides this value. Example: all three flags true and type
            // HighLowControl gives true; any other type, or no type, gives false.
            return SupplyFanControlType == FanControlType.HighLowControl;
        }

        /// <summary>
        /// Stays visible for every control type, HighLowControl included, as long as
        /// HasSupplyFanControl is true.
        /// </summary>
        [Display(Name = nameof(PublicResources.MinimumRoomFlowReductionPercentageCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(SupplyFanControlTypeIsVisible))]
        public double? MinimumRoomFlowReductionPercentage
        {
            get { return SupplyFanControlTypeIsVisible() ? _minimumRoomFlowReductionPercentage : null; }
            set { _minimumRoomFlowReductionPercentage = value; }
        }

        /// <summary>
        /// Separator between the supply and exhaust groups, with no backing field and no
        /// serialization.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterMechanicalSupplyIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterMechanicalSupply
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterMechanicalSupplyIsVisible()
        {
            // Either neighbour being true is enough to show it. It is hidden only when neither
            // flag is true, which includes both being null because air handling is off.
            return HasMechanicalSupply == true || HasMechanicalExhaust == true;
        }

        /// <summary>
        /// Independent of the supply flag: both read only HasAirHandling, so a unit can have
        /// exhaust without supply or supply without exhaust.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasMechanicalExhaustCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasMechanicalExhaustIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasMechanicalExhaustToText))]
        public bool? HasMechanicalExhaust
        {
            get { return HasMechanicalExhaustIsVisible() ? _hasMechanicalExhaust : null; }
            set { _hasMechanicalExhaust = value; }
        }

        private bool HasMechanicalExhaustIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasMechanicalExhaustToText()
        {
            // Same null guard as the supply converter; a true or false flag maps to the Present or
            // Absent resource text.
            return HasMechanicalExhaust != null ? ConvertBoolToPresenceText((bool)HasMechanicalExhaust) : null;
        }

        /// <summary>
        /// Exhaust counterpart of SupplyFanTemperatureRise, in K with one decimal, gated by
        /// HasMechanicalExhaust == true instead.
        /// </summary>
        [Display(Name = nameof(PublicResources.ExhaustFanTemperatureRiseCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(ExhaustFanDataAreVisible))]
        public double? ExhaustFanTemperatureRise
        {
            get { return ExhaustFanDataAreVisible() ? _exhaustFanTemperatureRise : null; }
            set { _exhaustFanTemperatureRise = value; }
        }

        /// <summary>
        /// Shared only by the exhaust temperature rise and the exhaust flow rate; the exhaust group
        /// has no fan control settings.
        /// </summary>
        private bool ExhaustFanDataAreVisible()
        {
            return HasMechanicalExhaust == true;
        }

        [Display(Name = nameof(PublicResources.MechanicalExhaustFlowRateCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(ExhaustFanDataAreVisible))]
        public double? MechanicalExhaustFlowRate
        {
            get { return ExhaustFanDataAreVisible() ? _mechanicalExhaustFlowRate : null; }
            set { _mechanicalExhaustFlowRate = value; }
        }

        /// <summary>
        /// Separator between the exhaust and heating coil groups, shown when either of them is
        /// open.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterMechanicalExhaustIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterMechanicalExhaust
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterMechanicalExhaustIsVisible()
        {
            return HasMechanicalExhaust == true || HasHeatingCoil == true;
        }

        /// <summary>
        /// Opens the heating coil group: distribution net name, power and four temperatures. It
        /// also counts toward showing AhuOutletAirTemperatureType.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasHeatingCoilCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasHeatingCoilIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatingCoilToText))]
        public bool? HasHeatingCoil
        {
            get { return HasHeatingCoilIsVisible() ? _hasHeatingCoil : null; }
            set { _hasHeatingCoil = value; }
        }

        private bool HasHeatingCoilIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasHeatingCoilToText()
        {
            return HasHeatingCoil != null ? ConvertBoolToPresenceText((bool)HasHeatingCoil) : null;
        }

        /// <summary>
        /// The getter returns the stored name directly, whatever HasHeatingCoil holds. The Visible
        /// attribute is its only link to HeatingCoilDataAreVisible, so code reading this property
        /// gets the name even for a unit whose heating coil flag is off.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatingCoilDistributionNetNameCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatingCoilDataAreVisible))]
        public string HeatingCoilDistributionNetName
        {
            get { return _heatingCoilDistributionNetName; }
            set { _heatingCoilDistributionNetName = value; }
        }

        /// <summary>
        /// Power in W with no decimals. Unlike the four heating coil temperatures below, its getter
        /// applies HeatingCoilDataAreVisible and returns null when the coil flag is not true.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatingCoilPowerCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatingCoilDataAreVisible))]
        public double? HeatingCoilPower
        {
            get { return HeatingCoilDataAreVisible() ? _heatingCoilPower : null; }
            set { _heatingCoilPower = value; }
        }

        /// <summary>
        /// HasHeatingCoil is null without air handling, so this returns true only when
        /// HasAirHandling is true and the stored coil flag is true.
        /// </summary>
        private bool HeatingCoilDataAreVisible()
        {
            return HasHeatingCoil == true;
        }

        /// <summary>
        /// A pass-through getter, like the other three heating coil temperatures. These values stay
        /// readable from code while the coil is hidden, whereas the cooling coil temperatures
        /// further down have gated getters.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatingCoilWaterSupplyTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatingCoilDataAreVisible))]
        public double? HeatingCoilWaterSupplyTemperature
        {
            get { return _heatingCoilWaterSupplyTemperature; }
            set { _heatingCoilWaterSupplyTemperature = value; }
        }

        [Display(Name = nameof(PublicResources.HeatingCoilWaterReturnTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatingCoilDataAreVisible))]
        public double? HeatingCoilWaterReturnTemperature
        {
            get { return _heatingCoilWaterReturnTemperature; }
            set { _heatingCoilWaterReturnTemperature = value; }
        }

        [Display(Name = nameof(PublicResources.HeatingCoilAirInletTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatingCoilDataAreVisible))]
        public double? HeatingCoilAirInletTemperature
        {
            get { return _heatingCoilAirInletTemperature; }
            set { _heatingCoilAirInletTemperature = value; }
        }

        [Display(Name = nameof(PublicResources.HeatingCoilAirOutletTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatingCoilDataAreVisible))]
        public double? HeatingCoilAirOutletTemperature
        {
            get { return _heatingCoilAirOutletTemperature; }
            set { _heatingCoilAirOutletTemperature = value; }
        }

        /// <summary>
        /// Separator between the heating and cooling coil groups, shown when either coil flag is
        /// true.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterHeatingCoilIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterHeatingCoil
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterHeatingCoilIsVisible()
        {
            return HasHeatingCoil == true || HasCoolingCoil == true;
        }

        /// <summary>
        /// Opens the cooling coil group and, like the heating coil, counts toward showing
        /// AhuOutletAirTemperatureType.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasCoolingCoilCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasCoolingCoilIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasCoolingCoilToText))]
        public bool? HasCoolingCoil
        {
            get { return HasCoolingCoilIsVisible() ? _hasCoolingCoil : null; }
            set { _hasCoolingCoil = value; }
        }

        private bool HasCoolingCoilIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasCoolingCoilToText()
        {
            return HasCoolingCoil != null ? ConvertBoolToPresenceText((bool)HasCoolingCoil) : null;
        }

        /// <summary>
        /// Like the heating coil net name, this getter is not gated. Every other cooling coil value
        /// below returns null unless HasCoolingCoil is true.
        /// </summary>
        [Display(Name = nameof(PublicResources.CoolingCoilDistributionNetNameCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public string CoolingCoilDistributionNetName
        {
            get { return _coolingCoilDistributionNetName; }
            set { _coolingCoilDistributionNetName = value; }
        }

        /// <summary>
        /// Power in W with no decimals, kept in _coolingCoilPower while hidden.
        /// </summary>
        [Display(Name = nameof(PublicResources.CoolingCoilPowerCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilPower
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilPower : null; }
            set { _coolingCoilPower = value; }
        }

        /// <summary>
        /// Gates seven cooling coil values and HasAdiabaticCooling. Adiabatic cooling therefore
        /// only appears as part of a cooling coil.
        /// </summary>
        private bool CoolingCoilDataAreVisible()
        {
            return HasCoolingCoil == true;
        }

        [Display(Name = nameof(PublicResources.CoolingCoilWaterSupplyTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilWaterSupplyTemperature
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilWaterSupplyTemperature : null; }
            set { _coolingCoilWaterSupplyTemperature = value; }
        }

        [Display(Name = nameof(PublicResources.CoolingCoilWaterReturnTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilWaterReturnTemperature
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilWaterReturnTemperature : null; }
            set { _coolingCoilWaterReturnTemperature = value; }
        }

        [Display(Name = nameof(PublicResources.CoolingCoilAirInletTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilAirInletTemperature
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilAirInletTemperature : null; }
            set { _coolingCoilAirInletTemperature = value; }
        }

        /// <summary>
        /// Relative humidity in percent with one decimal, not a 0 to 1 fraction. The efficiency
        /// properties further down use "-" with three decimals instead.
        /// </summary>
        [Display(Name = nameof(PublicResources.CoolingCoilAirInletRelativeHumidityCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilAirInletRelativeHumidity
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilAirInletRelativeHumidity : null; }
            set { _coolingCoilAirInletRelativeHumidity = value; }
        }

        [Display(Name = nameof(PublicResources.CoolingCoilAirOutletTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilAirOutletTemperature
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilAirOutletTemperature : null; }
            set { _coolingCoilAirOutletTemperature = value; }
        }

        [Display(Name = nameof(PublicResources.CoolingCoilAirOutletRelativeHumidityCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        public double? CoolingCoilAirOutletRelativeHumidity
        {
            get { return CoolingCoilDataAreVisible() ? _coolingCoilAirOutletRelativeHumidity : null; }
            set { _coolingCoilAirOutletRelativeHumidity = value; }
        }

        /// <summary>
        /// Displayed with Yes and No texts instead of presence texts, as are HasHumidityRecovery
        /// and HasNightCoolingChiller.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasAdiabaticCoolingCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(CoolingCoilDataAreVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasAdiabaticCoolingToText))]
        public bool? HasAdiabaticCooling
        {
            get { return CoolingCoilDataAreVisible() ? _hasAdiabaticCooling : null; }
            set { _hasAdiabaticCooling = value; }
        }

        private string ConvertHasAdiabaticCoolingToText()
        {
            // Same null guard as the other converters, but it maps through ConvertBoolToYesNoText.
            return HasAdiabaticCooling != null ? ConvertBoolToYesNoText((bool)HasAdiabaticCooling) : null;
        }

        /// <summary>
        /// Separator between the cooling coil and heat recovery groups.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterCoolingCoilIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterCoolingCoil
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterCoolingCoilIsVisible()
        {
            return HasCoolingCoil == true || HasHeatRecovery == true;
        }

        /// <summary>
        /// Opens the heat recovery group. The bypass limits and the humidity recovery efficiency
        /// sit one level deeper.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasHeatRecoveryCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasHeatRecoveryIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatRecoveryToText))]
        public bool? HasHeatRecovery
        {
            get { return HasHeatRecoveryIsVisible() ? _hasHeatRecovery : null; }
            set { _hasHeatRecovery = value; }
        }

        private bool HasHeatRecoveryIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasHeatRecoveryToText()
        {
            return HasHeatRecovery != null ? ConvertBoolToPresenceText((bool)HasHeatRecovery) : null;
        }

        /// <summary>
        /// Its predicate HeatRecoveryTypeIsVisible tests the same condition as
        /// HeatRecoveryDataAreVisible. They are separate methods, so changing one leaves the other
        /// as it is.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatRecoveryTypeCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryTypeIsVisible))]
        public HeatRecoveryType? HeatRecoveryType
        {
            get { return HeatRecoveryTypeIsVisible() ? _heatRecoveryType : null; }
            set { _heatRecoveryType = value; }
        }

        private bool HeatRecoveryTypeIsVisible()
        {
            return HasHeatRecovery == true;
        }

        /// <summary>
        /// Dimensionless ("-") with three decimals; a stored 0.8 formatted with "0.000" reads
        /// 0.800.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatRecoveryEfficiencyCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryDataAreVisible))]
        public double? HeatRecoveryEfficiency
        {
            get { return HeatRecoveryDataAreVisible() ? _heatRecoveryEfficiency : null; }
            set { _heatRecoveryEfficiency = value; }
        }

        private bool HeatRecoveryDataAreVisible()
        {
            return HasHeatRecovery == true;
        }

        /// <summary>
        /// Heat exchange rate in W/K with no decimals, under the same gate as the efficiency.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatRecoveryHeatExchangeRateCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/K")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryDataAreVisible))]
        public double? HeatRecoveryHeatExchangeRate
        {
            get { return HeatRecoveryDataAreVisible() ? _heatRecoveryHeatExchangeRate : null; }
            set { _heatRecoveryHeatExchangeRate = value; }
        }

        /// <summary>
        /// Choosing OutdoorTemperatureControlledBypass reveals the lower and upper outdoor
        /// temperature limits. This property is itself null without heat recovery, which hides
        /// those limits as well.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatRecoveryBypassTypeCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryDataAreVisible))]
        public HeatRecoveryBypassBuildingSimulationType? HeatRecoveryBypassType
        {
            get { return HeatRecoveryDataAreVisible() ? _heatRecoveryBypassType : null; }
            set { _heatRecoveryBypassType = value; }
        }

        /// <summary>
        /// Gated two levels deep. It needs HasHeatRecovery true, so that HeatRecoveryBypassType is
        /// readable, and that type equal to OutdoorTemperatureControlledBypass.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatRecoveryBypassLowerOutdoorTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryBypassDataAreVisible))]
        public double? HeatRecoveryBypassLowerOutdoorTemperature
        {
            get { return HeatRecoveryBypassDataAreVisible() ? _heatRecoveryBypassLowerOutdoorTemperature : null; }
            set { _heatRecoveryBypassLowerOutdoorTemperature = value; }
        }

        /// <summary>
        /// Only the outdoor temperature controlled bypass shows the lower and upper outdoor temperature limits.
        /// Any other type, or null, hides them.
        /// </summary>
        private bool HeatRecoveryBypassDataAreVisible()
        {
            return HeatRecoveryBypassType == HeatRecoveryBypassBuildingSimulationType.OutdoorTemperatureControlledBypass;
        }

        /// <summary>
        /// Same two-level gate as the lower limit. Both limits are stored independently as given.
        /// </summary>
        [Display(Name = nameof(PublicResources.HeatRecoveryBypassUpperOutdoorTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryBypassDataAreVisible))]
        public double? HeatRecoveryBypassUpperOutdoorTemperature
        {
            get { return HeatRecoveryBypassDataAreVisible() ? _heatRecoveryBypassUpperOutdoorTemperature : null; }
            set { _heatRecoveryBypassUpperOutdoorTemperature = value; }
        }

        /// <summary>
        /// Humidity recovery belongs to the heat recovery group. This flag is null without heat
        /// recovery, and its own true value reveals HumidityRecoveryEfficiency.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasHumidityRecoveryCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HeatRecoveryDataAreVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHumidityRecoveryToText))]
        public bool? HasHumidityRecovery
        {
            get { return HeatRecoveryDataAreVisible() ? _hasHumidityRecovery : null; }
            set { _hasHumidityRecovery = value; }
        }

        private string ConvertHasHumidityRecoveryToText()
        {
            // Yes and No texts, with the usual null guard before the cast.
            return HasHumidityRecovery != null ? ConvertBoolToYesNoText((bool)HasHumidityRecovery) : null;
        }

        /// <summary>
        /// Dimensionless with three decimals, like the heat recovery efficiency.
        /// </summary>
        [Display(Name = nameof(PublicResources.HumidityRecoveryEfficiencyCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HumidityRecoveryEfficiencyIsVisible))]
        public double? HumidityRecoveryEfficiency
        {
            get { return HumidityRecoveryEfficiencyIsVisible() ? _humidityRecoveryEfficiency : null; }
            set { _humidityRecoveryEfficiency = value; }
        }

        private bool HumidityRecoveryEfficiencyIsVisible()
        {
            // Trace: HasHeatRecovery false makes HasHumidityRecovery null, so this returns false
            // even when _hasHumidityRecovery is stored as true.
            return HasHumidityRecovery == true;
        }

        /// <summary>
        /// Separator between the heat recovery and recirculation groups.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterHeatRecoveryIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterHeatRecovery
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterHeatRecoveryIsVisible()
        {
            return HasHeatRecovery == true || HasRecirculation == true;
        }

        /// <summary>
        /// Opens the recirculation group. It also counts toward showing
        /// AhuOutletAirTemperatureType.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasRecirculationCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasRecirculationIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasRecirculationToText))]
        public bool? HasRecirculation
        {
            get { return HasRecirculationIsVisible() ? _hasRecirculation : null; }
            set { _hasRecirculation = value; }
        }

        private bool HasRecirculationIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasRecirculationToText()
        {
            return HasRecirculation != null ? ConvertBoolToPresenceText((bool)HasRecirculation) : null;
        }

        /// <summary>
        /// Minimum outside air share in percent with no decimals.
        /// </summary>
        [Display(Name = nameof(PublicResources.RecirculationMinimumOutsideAirPercentageCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(RecirculationDataAreVisible))]
        public double? RecirculationMinimumOutsideAirPercentage
        {
            get { return RecirculationDataAreVisible() ? _recirculationMinimumOutsideAirPercentage : null; }
            set { _recirculationMinimumOutsideAirPercentage = value; }
        }

        /// <summary>
        /// Shared by both recirculation values, so they appear and disappear together.
        /// </summary>
        private bool RecirculationDataAreVisible()
        {
            return HasRecirculation == true;
        }

        [Display(Name = nameof(PublicResources.RecirculationMaximumOutsideAirTemperatureCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(RecirculationDataAreVisible))]
        public double? RecirculationMaximumOutsideAirTemperature
        {
            get { return RecirculationDataAreVisible() ? _recirculationMaximumOutsideAirTemperature : null; }
            set { _recirculationMaximumOutsideAirTemperature = value; }
        }

        /// <summary>
        /// Separator between the recirculation and humidification groups. It reads the derived
        /// HasHumidification.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterRecirculationIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterRecirculation
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterRecirculationIsVisible()
        {
            return HasRecirculation == true || HasHumidification == true;
        }

        /// <summary>
        /// Derived, not stored: it has no field or setter and is not serialized. It is true exactly
        /// when HumidificationType holds a value. It reads the ungated HumidificationType, so it
        /// does not check HasAirHandling. It is never null, so its converter always reaches the
        /// cast.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasHumidificationCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasHumidificationIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHumidificationToText))]
        public bool? HasHumidification
        {
            get { return HumidificationType != null; }
        }

        private bool HasHumidificationIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasHumidificationToText()
        {
            return HasHumidification != null ? ConvertBoolToPresenceText((bool)HasHumidification) : null;
        }

        /// <summary>
        /// Setting a type is the only way to turn humidification on, and setting null turns it off.
        /// The getter is not gated and returns the stored type directly.
        /// </summary>
        [Display(Name = nameof(PublicResources.HumidificationTypeCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HumidificationDataAreVisible))]
        public HumidificationType? HumidificationType
        {
            get { return _humidificationType; }
            set { _humidificationType = value; }
        }

        /// <summary>
        /// Gated by HasHumidification, so it shows only while a humidification type is set.
        /// </summary>
        [Display(Name = nameof(PublicResources.HumidificationRelativeHumiditySetpointCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HumidificationDataAreVisible))]
        public double? HumidificationRelativeHumiditySetpoint
        {
            get { return HumidificationDataAreVisible() ? _humidificationRelativeHumiditySetpoint : null; }
            set { _humidificationRelativeHumiditySetpoint = value; }
        }

        private bool HumidificationDataAreVisible()
        {
            return HasHumidification == true;
        }

        /// <summary>
        /// Separator between the humidification and dehumidification groups.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterHumidificationIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterHumidification
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterHumidificationIsVisible()
        {
            return HasHumidification == true || HasDehumidification == true;
        }

        /// <summary>
        /// A stored flag, unlike HasHumidification, and independent of the humidification type.
        /// Both can be on at once.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasDehumidificationCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasDehumidificationIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasDehumidificationToText))]
        public bool? HasDehumidification
        {
            get { return HasDehumidificationIsVisible() ? _hasDehumidification : null; }
            set { _hasDehumidification = value; }
        }

        private bool HasDehumidificationIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasDehumidificationToText()
        {
            return HasDehumidification != null ? ConvertBoolToPresenceText((bool)HasDehumidification) : null;
        }

        /// <summary>
        /// Setpoint in percent with no decimals, gated by HasDehumidification == true.
        /// </summary>
        [Display(Name = nameof(PublicResources.DehumidificationRelativeHumiditySetpointCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "%")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(DehumidificationDataAreVisible))]
        public double? DehumidificationRelativeHumiditySetpoint
        {
            get { return DehumidificationDataAreVisible() ? _dehumidificationRelativeHumiditySetpoint : null; }
            set { _dehumidificationRelativeHumiditySetpoint = value; }
        }

        private bool DehumidificationDataAreVisible()
        {
            return HasDehumidification == true;
        }

        /// <summary>
        /// Reads the derived HasNightVentilation, so it also appears when only night heating or
        /// only night cooling is on.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterDehumidificationIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterDehumidification
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterDehumidificationIsVisible()
        {
            return HasDehumidification == true || HasNightVentilation == true;
        }

        /// <summary>
        /// Derived from the night heating and night cooling flags, with no field, no setter and no
        /// serialization. Both inputs are null without air handling, so it is false then; it is
        /// never null. Example: air handling on, night cooling false, night heating true gives
        /// true.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasNightVentilationCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasNightVentilationIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasNightVentilationToText))]
        public bool? HasNightVentilation
        {
            get { return HasNightHeating == true || HasNightCooling == true; }
        }

        private bool HasNightVentilationIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasNightVentilationToText()
        {
            return HasNightVentilation != null ? ConvertBoolToPresenceText((bool)HasNightVentilation) : null;
        }

        /// <summary>
        /// Shared by night heating and night cooling. The control room name shows as soon as either
        /// of them is true and is kept in its field while hidden.
        /// </summary>
        [Display(Name = nameof(PublicResources.NightVentilationControlRoomNameCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightVentilationControlRoomNameIsVisible))]
        public string NightVentilationControlRoomName
        {
            get { return NightVentilationControlRoomNameIsVisible() ? _nightVentilationControlRoomName : null; }
            set { _nightVentilationControlRoomName = value; }
        }

        private bool NightVentilationControlRoomNameIsVisible()
        {
            return HasNightVentilation == true;
        }

        /// <summary>
        /// Separator after the night ventilation entries.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterNightVentilationIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterNightVentilation
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterNightVentilationIsVisible()
        {
            return HasNightVentilation == true || HasNightCooling == true;
        }

        /// <summary>
        /// Opens the night cooling group: chiller flag and four temperature thresholds.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasNightCoolingCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasNightCoolingIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasNightCoolingToText))]
        public bool? HasNightCooling
        {
            get { return HasNightCoolingIsVisible() ? _hasNightCooling : null; }
            set { _hasNightCooling = value; }
        }

        private bool HasNightCoolingIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasNightCoolingToText()
        {
            return HasNightCooling != null ? ConvertBoolToPresenceText((bool)HasNightCooling) : null;
        }

        [Display(Name = nameof(PublicResources.HasNightCoolingChillerCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightCoolingDataAreVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasNightCoolingChillerToText))]
        public bool? HasNightCoolingChiller
        {
            get { return NightCoolingDataAreVisible() ? _hasNightCoolingChiller : null; }
            set { _hasNightCoolingChiller = value; }
        }

        /// <summary>
        /// Gates the chiller flag and the four night cooling temperatures. The shared control room
        /// name is gated through HasNightVentilation instead.
        /// </summary>
        private bool NightCoolingDataAreVisible()
        {
            return HasNightCooling == true;
        }

        private string ConvertHasNightCoolingChillerToText()
        {
            return HasNightCoolingChiller != null ? ConvertBoolToYesNoText((bool)HasNightCoolingChiller) : null;
        }

        /// <summary>
        /// Indoor temperature in °C with one decimal, stored separately from the off threshold
        /// below.
        /// </summary>
        [Display(Name = nameof(PublicResources.IndoorTemperatureForNightCoolingOnCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightCoolingDataAreVisible))]
        public double? IndoorTemperatureForNightCoolingOn
        {
            get { return NightCoolingDataAreVisible() ? _indoorTemperatureForNightCoolingOn : null; }
            set { _indoorTemperatureForNightCoolingOn = value; }
        }

        [Display(Name = nameof(PublicResources.IndoorTemperatureForNightCoolingOffCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightCoolingDataAreVisible))]
        public double? IndoorTemperatureForNightCoolingOff
        {
            get { return NightCoolingDataAreVisible() ? _indoorTemperatureForNightCoolingOff : null; }
            set { _indoorTemperatureForNightCoolingOff = value; }
        }

        [Display(Name = nameof(PublicResources.DifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightCoolingDataAreVisible))]
        public double? DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling
        {
            get { return NightCoolingDataAreVisible() ? _differenceBetweenOutsideAndIndoorTemperatureForNightCooling : null; }
            set { _differenceBetweenOutsideAndIndoorTemperatureForNightCooling = value; }
        }

        [Display(Name = nameof(PublicResources.MinimumOutsideTemperatureForNightCoolingCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightCoolingDataAreVisible))]
        public double? MinimumOutsideTemperatureForNightCooling
        {
            get { return NightCoolingDataAreVisible() ? _minimumOutsideTemperatureForNightCooling : null; }
            set { _minimumOutsideTemperatureForNightCooling = value; }
        }

        /// <summary>
        /// Separator between the night cooling and night heating groups.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(EmptyAfterNightCoolingIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyAfterNightCooling
        {
            get { return Properties.Resources.EmptyValue; }
        }

        private bool EmptyAfterNightCoolingIsVisible()
        {
            return HasNightCooling == true || HasNightHeating == true;
        }

        /// <summary>
        /// Opens the night heating group. Together with HasNightCooling it feeds the derived
        /// HasNightVentilation.
        /// </summary>
        [Display(Name = nameof(PublicResources.HasNightHeatingCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(HasNightHeatingIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasNightHeatingToText))]
        public bool? HasNightHeating
        {
            get { return HasNightHeatingIsVisible() ? _hasNightHeating : null; }
            set { _hasNightHeating = value; }
        }

        private bool HasNightHeatingIsVisible()
        {
            return HasAirHandling;
        }

        private string ConvertHasNightHeatingToText()
        {
            return HasNightHeating != null ? ConvertBoolToPresenceText((bool)HasNightHeating) : null;
        }

        [Display(Name = nameof(PublicResources.IndoorTemperatureForNightHeatingOnCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightHeatingDataAreVisible))]
        public double? IndoorTemperatureForNightHeatingOn
        {
            get { return NightHeatingDataAreVisible() ? _indoorTemperatureForNightHeatingOn : null; }
            set { _indoorTemperatureForNightHeatingOn = value; }
        }

        private bool NightHeatingDataAreVisible()
        {
            // Gates only the on and off indoor temperatures for night heating.
            return HasNightHeating == true;
        }

        [Display(Name = nameof(PublicResources.IndoorTemperatureForNightHeatingOffCaption), ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(NightHeatingDataAreVisible))]
        public double? IndoorTemperatureForNightHeatingOff
        {
            get { return NightHeatingDataAreVisible() ? _indoorTemperatureForNightHeatingOff : null; }
            set { _indoorTemperatureForNightHeatingOff = value; }
        }

        /// <summary>
        /// Uses the outlet temperature type's own predicate, so this separator and the type appear
        /// together.
        /// </summary>
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(AhuOutletAirTemperatureTypeIsVisible))]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(Properties.PublicResources))]
        public string EmptyBeforeOutletAir
        {
            get { return Properties.Resources.EmptyValue; }
        }

        /// <summary>
        /// Kept in its field while hidden and serialized from there like every other nullable
        /// field.
        /// </summary>
        [Display(Name = nameof(PublicResources.AhuOutletAirTemperatureTypeCaption), ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Gardavik.ComponentModel.DataAnnotations.Visible(false, nameof(AhuOutletAirTemperatureTypeIsVisible))]
        public AhuOutletTemperatureType? AhuOutletAirTemperatureType
        {
            get { return AhuOutletAirTemperatureTypeIsVisible() ? _ahuOutletAirTemperatureType : null; }
            set { _ahuOutletAirTemperatureType = value; }
        }

        private bool AhuOutletAirTemperatureTypeIsVisible()
        {
            // Any one of the four flags being true is enough; humidification, dehumidification,
            // fans and night modes do not count. Example: with air handling on and only
            // HasRecirculation true, it shows. All four flags are null when HasAirHandling is
            // false, which hides it.
            return HasHeatingCoil == true || HasCoolingCoil == true || HasHeatRecovery == true || HasRecirculation == true;
        }

        /// <summary>
        /// Common helper behind every converter. The two helpers below fix the true and false
        /// resource pair.
        /// </summary>
        private static string ConvertBoolToText(bool boolean, string trueText, string falseText)
        {
            return boolean ? trueText : falseText;
        }

        /// <summary>
        /// Maps true to the Present resource and false to Absent; used by most group flag
        /// converters.
        /// </summary>
        private static string ConvertBoolToPresenceText(bool boolean)
        {
            return ConvertBoolToText(boolean, Properties.Resources.Present, Properties.Resources.Absent);
        }

        /// <summary>
        /// Maps true to Yes and false to No; used for adiabatic cooling, humidity recovery and the
        /// night cooling chiller.
        /// </summary>
        private static string ConvertBoolToYesNoText(bool boolean)
        {
            return ConvertBoolToText(boolean, Properties.Resources.Yes, Properties.Resources.No);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Leaves every flag false, every nullable field null and _version at 0, so every gated
        /// property reads null until HasAirHandling and the group flags are set.
        /// </summary>
        public AhuData()
        {
        }

        /// <summary>
        /// The deserialization constructor of this ISerializable type. It reads the version first
        /// because the version decides which reader runs.
        /// </summary>
        protected AhuData(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            // Any number below 2, including 0 or a negative value, takes the version 1 path. Every
            // number from 2 up, even one above LatestVersion, is read as the latest layout.
            if (_version < 2)
                ConvertFromVersionOneToLatestVersion(info);
            else
                LoadLatestVersion(info);
        }

        /// <summary>
        /// Reads the three non-nullable flags that both layouts share. Every nullable field stays
        /// null, so a unit read from version 1 data has all gated properties null until its groups
        /// are filled in again.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _hasAirHandling = info.GetBackingFieldValue<bool>(nameof(_hasAirHandling));
            _isVavSystem = info.GetBackingFieldValue<bool>(nameof(_isVavSystem));
            _hasMechanicalUnbalance = info.GetBackingFieldValue<bool>(nameof(_hasMechanicalUnbalance));
        }

        /// <summary>
        /// Starts with the version 1 reader for the three shared flags, then reads each nullable
        /// field by the same nameof key that GetObjectData writes. Renaming a field changes its
        /// key, so data saved under the old name would no longer match.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionOneToLatestVersion(info);
            // HasHumidification and HasNightVentilation have no fields. After loading, they follow
            // from _humidificationType and the two night flags.
            _atmosphericPressure = info.GetBackingFieldValue<double?>(nameof(_atmosphericPressure));
            _hasMechanicalSupply = info.GetBackingFieldValue<bool?>(nameof(_hasMechanicalSupply));
            _supplyFanTemperatureRise = info.GetBackingFieldValue<double?>(nameof(_supplyFanTemperatureRise));
            _mechanicalSupplyFlowRate = info.GetBackingFieldValue<double?>(nameof(_mechanicalSupplyFlowRate));
            _hasSupplyFanControl = info.GetBackingFieldValue<bool?>(nameof(_hasSupplyFanControl));
            _supplyFanControlType = info.GetBackingFieldValue<FanControlType?>(nameof(_supplyFanControlType));
            _airFlowReductionPercentage = info.GetBackingFieldValue<double?>(nameof(_airFlowReductionPercentage));
            _minimumRoomFlowReductionPercentage = info.GetBackingFieldValue<double?>(nameof(_minimumRoomFlowReductionPercentage));
            _hasMechanicalExhaust = info.GetBackingFieldValue<bool?>(nameof(_hasMechanicalExhaust));
            _exhaustFanTemperatureRise = info.GetBackingFieldValue<double?>(nameof(_exhaustFanTemperatureRise));
            _mechanicalExhaustFlowRate = info.GetBackingFieldValue<double?>(nameof(_mechanicalExhaustFlowRate));
            _hasHeatingCoil = info.GetBackingFieldValue<bool?>(nameof(_hasHeatingCoil));
            _heatingCoilDistributionNetName = info.GetBackingFieldValue<string>(nameof(_heatingCoilDistributionNetName));
            _heatingCoilPower = info.GetBackingFieldValue<double?>(nameof(_heatingCoilPower));
            _heatingCoilWaterSupplyTemperature = info.GetBackingFieldValue<double?>(nameof(_heatingCoilWaterSupplyTemperature));
            _heatingCoilWaterReturnTemperature = info.GetBackingFieldValue<double?>(nameof(_heatingCoilWaterReturnTemperature));
            _heatingCoilAirInletTemperature = info.GetBackingFieldValue<double?>(nameof(_heatingCoilAirInletTemperature));
            _heatingCoilAirOutletTemperature = info.GetBackingFieldValue<double?>(nameof(_heatingCoilAirOutletTemperature));
            _hasCoolingCoil = info.GetBackingFieldValue<bool?>(nameof(_hasCoolingCoil));
            _coolingCoilDistributionNetName = info.GetBackingFieldValue<string>(nameof(_coolingCoilDistributionNetName));
            _coolingCoilPower = info.GetBackingFieldValue<double?>(nameof(_coolingCoilPower));
            _coolingCoilWaterSupplyTemperature = info.GetBackingFieldValue<double?>(nameof(_coolingCoilWaterSupplyTemperature));
            _coolingCoilWaterReturnTemperature = info.GetBackingFieldValue<double?>(nameof(_coolingCoilWaterReturnTemperature));
            _coolingCoilAirInletTemperature = info.GetBackingFieldValue<double?>(nameof(_coolingCoilAirInletTemperature));
            _coolingCoilAirInletRelativeHumidity = info.GetBackingFieldValue<double?>(nameof(_coolingCoilAirInletRelativeHumidity));
            _coolingCoilAirOutletTemperature = info.GetBackingFieldValue<double?>(nameof(_coolingCoilAirOutletTemperature));
            _coolingCoilAirOutletRelativeHumidity = info.GetBackingFieldValue<double?>(nameof(_coolingCoilAirOutletRelativeHumidity));
            _hasAdiabaticCooling = info.GetBackingFieldValue<bool?>(nameof(_hasAdiabaticCooling));
            _hasHeatRecovery = info.GetBackingFieldValue<bool?>(nameof(_hasHeatRecovery));
            _heatRecoveryType = info.GetBackingFieldValue<HeatRecoveryType?>(nameof(_heatRecoveryType));
            _heatRecoveryEfficiency = info.GetBackingFieldValue<double?>(nameof(_heatRecoveryEfficiency));
            _heatRecoveryHeatExchangeRate = info.GetBackingFieldValue<double?>(nameof(_heatRecoveryHeatExchangeRate));
            _heatRecoveryBypassType = info.GetBackingFieldValue<HeatRecoveryBypassBuildingSimulationType?>(nameof(_heatRecoveryBypassType));
            _heatRecoveryBypassLowerOutdoorTemperature = info.GetBackingFieldValue<double?>(nameof(_heatRecoveryBypassLowerOutdoorTemperature));
            _heatRecoveryBypassUpperOutdoorTemperature = info.GetBackingFieldValue<double?>(nameof(_heatRecoveryBypassUpperOutdoorTemperature));
            _hasHumidityRecovery = info.GetBackingFieldValue<bool?>(nameof(_hasHumidityRecovery));
            _humidityRecoveryEfficiency = info.GetBackingFieldValue<double?>(nameof(_humidityRecoveryEfficiency));
            _hasRecirculation = info.GetBackingFieldValue<bool?>(nameof(_hasRecirculation));
            _recirculationMinimumOutsideAirPercentage = info.GetBackingFieldValue<double?>(nameof(_recirculationMinimumOutsideAirPercentage));
            _recirculationMaximumOutsideAirTemperature = info.GetBackingFieldValue<double?>(nameof(_recirculationMaximumOutsideAirTemperature));
            _humidificationType = info.GetBackingFieldValue<HumidificationType?>(nameof(_humidificationType));
            _humidificationRelativeHumiditySetpoint = info.GetBackingFieldValue<double?>(nameof(_humidificationRelativeHumiditySetpoint));
            _hasDehumidification = info.GetBackingFieldValue<bool?>(nameof(_hasDehumidification));
            _dehumidificationRelativeHumiditySetpoint = info.GetBackingFieldValue<double?>(nameof(_dehumidificationRelativeHumiditySetpoint));
            _nightVentilationControlRoomName = info.GetBackingFieldValue<string>(nameof(_nightVentilationControlRoomName));
            _hasNightCooling = info.GetBackingFieldValue<bool?>(nameof(_hasNightCooling));
            _hasNightCoolingChiller = info.GetBackingFieldValue<bool?>(nameof(_hasNightCoolingChiller));
            _indoorTemperatureForNightCoolingOn = info.GetBackingFieldValue<double?>(nameof(_indoorTemperatureForNightCoolingOn));
            _indoorTemperatureForNightCoolingOff = info.GetBackingFieldValue<double?>(nameof(_indoorTemperatureForNightCoolingOff));
            _differenceBetweenOutsideAndIndoorTemperatureForNightCooling = info.GetBackingFieldValue<double?>(nameof(_differenceBetweenOutsideAndIndoorTemperatureForNightCooling));
            _minimumOutsideTemperatureForNightCooling = info.GetBackingFieldValue<double?>(nameof(_minimumOutsideTemperatureForNightCooling));
            _hasNightHeating = info.GetBackingFieldValue<bool?>(nameof(_hasNightHeating));
            _indoorTemperatureForNightHeatingOn = info.GetBackingFieldValue<double?>(nameof(_indoorTemperatureForNightHeatingOn));
            _indoorTemperatureForNightHeatingOff = info.GetBackingFieldValue<double?>(nameof(_indoorTemperatureForNightHeatingOff));
            _ahuOutletAirTemperatureType = info.GetBackingFieldValue<AhuOutletTemperatureType?>(nameof(_ahuOutletAirTemperatureType));
        }

        /// <summary>
        /// Writes LatestVersion rather than _version, so a unit read from version 1 data is saved
        /// back as version 2 with its nullable fields written as null. It writes backing fields,
        /// not properties, so values hidden by a predicate are saved too. It is virtual, so a
        /// derived class can add its own entries.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Must stay under the same "_version" key that the deserialization constructor reads
            // first.
            info.AddValue("_version", LatestVersion);

            // Each key here must match the one LoadLatestVersion reads. Both use nameof of the
            // same field, which keeps them matched as long as the field keeps its name.
            info.AddBackingFieldValue(nameof(_hasAirHandling), _hasAirHandling);
            info.AddBackingFieldValue(nameof(_isVavSystem), _isVavSystem);
            info.AddBackingFieldValue(nameof(_hasMechanicalUnbalance), _hasMechanicalUnbalance);
            info.AddBackingFieldValue(nameof(_atmosphericPressure), _atmosphericPressure);
            info.AddBackingFieldValue(nameof(_hasMechanicalSupply), _hasMechanicalSupply);
            info.AddBackingFieldValue(nameof(_supplyFanTemperatureRise), _supplyFanTemperatureRise);
            info.AddBackingFieldValue(nameof(_mechanicalSupplyFlowRate), _mechanicalSupplyFlowRate);
            info.AddBackingFieldValue(nameof(_hasSupplyFanControl), _hasSupplyFanControl);
            info.AddBackingFieldValue(nameof(_supplyFanControlType), _supplyFanControlType);
            info.AddBackingFieldValue(nameof(_airFlowReductionPercentage), _airFlowReductionPercentage);
            info.AddBackingFieldValue(nameof(_minimumRoomFlowReductionPercentage), _minimumRoomFlowReductionPercentage);
            info.AddBackingFieldValue(nameof(_hasMechanicalExhaust), _hasMechanicalExhaust);
            info.AddBackingFieldValue(nameof(_exhaustFanTemperatureRise), _exhaustFanTemperatureRise);
            info.AddBackingFieldValue(nameof(_mechanicalExhaustFlowRate), _mechanicalExhaustFlowRate);
            info.AddBackingFieldValue(nameof(_hasHeatingCoil), _hasHeatingCoil);
            info.AddBackingFieldValue(nameof(_heatingCoilDistributionNetName), _heatingCoilDistributionNetName);
            info.AddBackingFieldValue(nameof(_heatingCoilPower), _heatingCoilPower);
            info.AddBackingFieldValue(nameof(_heatingCoilWaterSupplyTemperature), _heatingCoilWaterSupplyTemperature);
            info.AddBackingFieldValue(nameof(_heatingCoilWaterReturnTemperature), _heatingCoilWaterReturnTemperature);
            info.AddBackingFieldValue(nameof(_heatingCoilAirInletTemperature), _heatingCoilAirInletTemperature);
            info.AddBackingFieldValue(nameof(_heatingCoilAirOutletTemperature), _heatingCoilAirOutletTemperature);
            info.AddBackingFieldValue(nameof(_hasCoolingCoil), _hasCoolingCoil);
            info.AddBackingFieldValue(nameof(_coolingCoilDistributionNetName), _coolingCoilDistributionNetName);
            info.AddBackingFieldValue(nameof(_coolingCoilPower), _coolingCoilPower);
            info.AddBackingFieldValue(nameof(_coolingCoilWaterSupplyTemperature), _coolingCoilWaterSupplyTemperature);
            info.AddBackingFieldValue(nameof(_coolingCoilWaterReturnTemperature), _coolingCoilWaterReturnTemperature);
            info.AddBackingFieldValue(nameof(_coolingCoilAirInletTemperature), _coolingCoilAirInletTemperature);
            info.AddBackingFieldValue(nameof(_coolingCoilAirInletRelativeHumidity), _coolingCoilAirInletRelativeHumidity);
            info.AddBackingFieldValue(nameof(_coolingCoilAirOutletTemperature), _coolingCoilAirOutletTemperature);
            info.AddBackingFieldValue(nameof(_coolingCoilAirOutletRelativeHumidity), _coolingCoilAirOutletRelativeHumidity);
            info.AddBackingFieldValue(nameof(_hasAdiabaticCooling), _hasAdiabaticCooling);
            info.AddBackingFieldValue(nameof(_hasHeatRecovery), _hasHeatRecovery);
            info.AddBackingFieldValue(nameof(_heatRecoveryType), _heatRecoveryType);
            info.AddBackingFieldValue(nameof(_heatRecoveryEfficiency), _heatRecoveryEfficiency);
            info.AddBackingFieldValue(nameof(_heatRecoveryHeatExchangeRate), _heatRecoveryHeatExchangeRate);
            info.AddBackingFieldValue(nameof(_heatRecoveryBypassType), _heatRecoveryBypassType);
            info.AddBackingFieldValue(nameof(_heatRecoveryBypassLowerOutdoorTemperature), _heatRecoveryBypassLowerOutdoorTemperature);
            info.AddBackingFieldValue(nameof(_heatRecoveryBypassUpperOutdoorTemperature), _heatRecoveryBypassUpperOutdoorTemperature);
            info.AddBackingFieldValue(nameof(_hasHumidityRecovery), _hasHumidityRecovery);
            info.AddBackingFieldValue(nameof(_humidityRecoveryEfficiency), _humidityRecoveryEfficiency);
            info.AddBackingFieldValue(nameof(_hasRecirculation), _hasRecirculation);
            info.AddBackingFieldValue(nameof(_recirculationMinimumOutsideAirPercentage), _recirculationMinimumOutsideAirPercentage);
            info.AddBackingFieldValue(nameof(_recirculationMaximumOutsideAirTemperature), _recirculationMaximumOutsideAirTemperature);
            info.AddBackingFieldValue(nameof(_humidificationType), _humidificationType);
            info.AddBackingFieldValue(nameof(_humidificationRelativeHumiditySetpoint), _humidificationRelativeHumiditySetpoint);
            info.AddBackingFieldValue(nameof(_hasDehumidification), _hasDehumidification);
            info.AddBackingFieldValue(nameof(_dehumidificationRelativeHumiditySetpoint), _dehumidificationRelativeHumiditySetpoint);
            info.AddBackingFieldValue(nameof(_nightVentilationControlRoomName), _nightVentilationControlRoomName);
            info.AddBackingFieldValue(nameof(_hasNightCooling), _hasNightCooling);
            info.AddBackingFieldValue(nameof(_hasNightCoolingChiller), _hasNightCoolingChiller);
            info.AddBackingFieldValue(nameof(_indoorTemperatureForNightCoolingOn), _indoorTemperatureForNightCoolingOn);
            info.AddBackingFieldValue(nameof(_indoorTemperatureForNightCoolingOff), _indoorTemperatureForNightCoolingOff);
            info.AddBackingFieldValue(nameof(_differenceBetweenOutsideAndIndoorTemperatureForNightCooling), _differenceBetweenOutsideAndIndoorTemperatureForNightCooling);
            info.AddBackingFieldValue(nameof(_minimumOutsideTemperatureForNightCooling), _minimumOutsideTemperatureForNightCooling);
            info.AddBackingFieldValue(nameof(_hasNightHeating), _hasNightHeating);
            info.AddBackingFieldValue(nameof(_indoorTemperatureForNightHeatingOn), _indoorTemperatureForNightHeatingOn);
            info.AddBackingFieldValue(nameof(_indoorTemperatureForNightHeatingOff), _indoorTemperatureForNightHeatingOff);
            // Last entry. A new field must be added here and in LoadLatestVersion, or it will not
            // survive a save and reload.
            info.AddBackingFieldValue(nameof(_ahuOutletAirTemperatureType), _ahuOutletAirTemperatureType);
        }

        #endregion
    }
}
