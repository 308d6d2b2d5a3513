/*
 * Holds one room's emission settings, infiltration and ventilation flow rates, and internal gains
 * for persons, equipment and lighting, and tells a display layer how to label, format and show
 * each value through data annotation attributes. Each public property only reads or writes its own
 * private field. When a value depends on a chosen unit or on being set, a private predicate named
 * in its Visible attribute tests a unit selector or HasValue. GetObjectData writes the same fields
 * under a version number and the protected constructor reads them back, so the field list, the
 * writer and the reader must change together.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using PublicResources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// [Serializable] with ISerializable makes formatters that honour the interface call
    /// GetObjectData to write and the protected constructor to read, instead of copying fields
    /// themselves, so a field survives a round trip only if both methods list it.
    /// </summary>
    [Serializable]
    public class RoomData : ISerializable
    {
        /// <summary>
        /// Placeholder passed to every DisplayFormat and MemberDisplayFormat attribute in the class
        /// as the text for a null value; it has to be a const because attribute arguments accept
        /// only compile-time constants.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// Each public property has one backing field, and its accessors add nothing to it, so
        /// reading or writing the field directly has the same effect as going through the property.
        /// </summary>
        private EmissionControlType _emissionControlType;
        private string _centralEmission;
        private bool _hasEmissionDevices;
        /// <summary>
        /// The infiltration and mechanical flow rates are plain doubles and start at 0 on a new
        /// instance; the window ventilation and internal gain values further down are nullable and
        /// start as null, the case NullDisplayText covers.
        /// </summary>
        private double _flowRateInfiltrationAtWindSpeed0;
        private double _flowRateInfiltrationAtWindSpeed3;
        private double _flowRateInfiltrationAtWindSpeed6;
        /// <summary>
        /// Day and night window rates at wind speeds 0, 3 and 6 are six separate nullable fields,
        /// so an unset rate stays distinguishable from a rate of zero.
        /// </summary>
        private double? _flowRateVentilationOpenableWindowsAtWindSpeed0Day;
        private double? _flowRateVentilationOpenableWindowsAtWindSpeed3Day;
        private double? _flowRateVentilationOpenableWindowsAtWindSpeed6Day;
        private double? _flowRateVentilationOpenableWindowsAtWindSpeed0Night;
        private double? _flowRateVentilationOpenableWindowsAtWindSpeed3Night;
        private double? _flowRateVentilationOpenableWindowsAtWindSpeed6Night;
        private double _supplyFlowRateMechanicalVentilationDay;
        private double _exhaustFlowRateMechanicalVentilationDay;
        private double _supplyFlowRateMechanicalVentilationNight;
        private double _exhaustFlowRateMechanicalVentilationNight;
        private double _supplyFlowRateMechanicalVentilationConditional;
        private double _exhaustFlowRateMechanicalVentilationConditional;
        /// <summary>
        /// Selector for which persons input applies; it is nullable, and when it is null every
        /// unit-based persons predicate returns false, because a lifted equality test against null
        /// is false.
        /// </summary>
        private IhgPowerPersonsUnit? _ihgPowerUnitPersons;
        private double? _ihgPowerPersons;
        private double? _ihgSpecificPowerPersons;
        private double? _ihgNumberOfPersons;
        private double? _ihgSpecificNumberOfPersons;
        private double? _ihgAreaPerPerson;
        private double? _cloValueSummer;
        private double? _cloValueWinter;
        private double? _metabolismValue;
        private double? _ihgLatentFractionPersons;
        private double? _ihgSensibleFractionPersons;
        /// <summary>
        /// Equipment and lighting each have their own selector, separate from the persons selector,
        /// so the three groups can use different units at the same time.
        /// </summary>
        private IhgPowerUnit? _ihgPowerUnitEquipment;
        private double? _ihgPowerEquipment;
        private double? _ihgSpecificPowerEquipment;
        private double? _ihgLatentFractionEquipment;
        private double? _ihgSensibleFractionEquipment;
        private double? _ihgConvectiveFractionEquipment;
        private IhgPowerUnit? _ihgPowerUnitLighting;
        private double? _ihgPowerLighting;
        private double? _ihgSpecificPowerLighting;
        private LightingControlType? _lightingControlType;
        private double? _daylightIntensityForLightingOn;
        private double? _daylightIntensityForLightingOff;
        private double? _ihgLatentFractionLighting;
        private double? _ihgSensibleFractionLighting;
        private double? _ihgConvectiveFractionLighting;

        /// <summary>
        /// For this member and the others marked Visible(false, true), the second argument is the
        /// constant true, not the name of a predicate method in this class.
        /// </summary>
        [Display(Name = "EmissionControlTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public EmissionControlType EmissionControlType
        {
            get => _emissionControlType;
            set => _emissionControlType = value;
        }

        /// <summary>
        /// Free text with no format string; as a reference type it can be null, and DisplayFormat's
        /// NullDisplayText then supplies the placeholder.
        /// </summary>
        [Display(Name = "CentralEmissionCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public string CentralEmission
        {
            get => _centralEmission;
            set => _centralEmission = value;
        }

        /// <summary>
        /// The Visible and DisplayValue attributes name their methods through nameof, so renaming
        /// either method updates the reference at compile time instead of leaving a stale string.
        /// </summary>
        [Display(Name = "HasEmissionDevicesCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HasEmissionDevicesIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasEmissionDevicesToText))]
        public bool HasEmissionDevices
        {
            get => _hasEmissionDevices;
            set => _hasEmissionDevices = value;
        }

        /// <summary>
        /// Returns the inverse of the flag, true when HasEmissionDevices is false. The Visible
        /// attribute on HasEmissionDevices refers to it by name, and no code in this class calls
        /// it.
        /// </summary>
        private bool HasEmissionDevicesIsVisible()
        {
            return !HasEmissionDevices;
        }

        /// <summary>
        /// Turns the flag into localized text through ConvertBoolToPresenceText: true yields
        /// Resources.Present and false yields Resources.Absent, not the bool's own ToString output.
        /// </summary>
        private string ConvertHasEmissionDevicesToText()
        {
            return ConvertBoolToPresenceText(HasEmissionDevices);
        }

        /// <summary>
        /// Air change rate in 1/h, shown with two decimals: a stored 0.4567 is formatted by "0.00"
        /// as 0.46 while the field keeps the full value. The wind speed 3 and 6 properties follow
        /// the same pattern.
        /// </summary>
        [Display(Name = "FlowRateInfiltrationAtWindSpeed0Caption", ShortName = "FlowRateInfiltrationAtWindSpeed0ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double FlowRateInfiltrationAtWindSpeed0
        {
            get => _flowRateInfiltrationAtWindSpeed0;
            set => _flowRateInfiltrationAtWindSpeed0 = value;
        }

        [Display(Name = "FlowRateInfiltrationAtWindSpeed3Caption", ShortName = "FlowRateInfiltrationAtWindSpeed3ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double FlowRateInfiltrationAtWindSpeed3
        {
            get => _flowRateInfiltrationAtWindSpeed3;
            set => _flowRateInfiltrationAtWindSpeed3 = value;
        }

        [Display(Name = "FlowRateInfiltrationAtWindSpeed6Caption", ShortName = "FlowRateInfiltrationAtWindSpeed6ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double FlowRateInfiltrationAtWindSpeed6
        {
            get => _flowRateInfiltrationAtWindSpeed6;
            set => _flowRateInfiltrationAtWindSpeed6 = value;
        }

        /// <summary>
        /// Nullable, so an unset window rate stays null rather than 0; when a value is present, the
        /// same 1/h unit and "0.00" format as the infiltration rates apply.
        /// </summary>
        [Display(Name = "FlowRateVentilationOpenableWindowsAtWindSpeed0Caption", ShortName = "FlowRateVentilationOpenableWindowsAtWindSpeed0ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? FlowRateVentilationOpenableWindowsAtWindSpeed0Day
        {
            get => _flowRateVentilationOpenableWindowsAtWindSpeed0Day;
            set => _flowRateVentilationOpenableWindowsAtWindSpeed0Day = value;
        }

        [Display(Name = "FlowRateVentilationOpenableWindowsAtWindSpeed3Caption", ShortName = "FlowRateVentilationOpenableWindowsAtWindSpeed3ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? FlowRateVentilationOpenableWindowsAtWindSpeed3Day
        {
            get => _flowRateVentilationOpenableWindowsAtWindSpeed3Day;
            set => _flowRateVentilationOpenableWindowsAtWindSpeed3Day = value;
        }

        [Display(Name = "FlowRateVentilationOpenableWindowsAtWindSpeed6Caption", ShortName = "FlowRateVentilationOpenableWindowsAtWindSpeed6ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? FlowRateVentilationOpenableWindowsAtWindSpeed6Day
        {
            get => _flowRateVentilationOpenableWindowsAtWindSpeed6Day;
            set => _flowRateVentilationOpenableWindowsAtWindSpeed6Day = value;
        }

        /// <summary>
        /// Reuses the Display and ShortName keys of the matching day property, but the night value
        /// has its own field and its own serialization key.
        /// </summary>
        [Display(Name = "FlowRateVentilationOpenableWindowsAtWindSpeed0Caption", ShortName = "FlowRateVentilationOpenableWindowsAtWindSpeed0ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? FlowRateVentilationOpenableWindowsAtWindSpeed0Night
        {
            get => _flowRateVentilationOpenableWindowsAtWindSpeed0Night;
            set => _flowRateVentilationOpenableWindowsAtWindSpeed0Night = value;
        }

        [Display(Name = "FlowRateVentilationOpenableWindowsAtWindSpeed3Caption", ShortName = "FlowRateVentilationOpenableWindowsAtWindSpeed3ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? FlowRateVentilationOpenableWindowsAtWindSpeed3Night
        {
            get => _flowRateVentilationOpenableWindowsAtWindSpeed3Night;
            set => _flowRateVentilationOpenableWindowsAtWindSpeed3Night = value;
        }

        [Display(Name = "FlowRateVentilationOpenableWindowsAtWindSpeed6Caption", ShortName = "FlowRateVentilationOpenableWindowsAtWindSpeed6ShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "1/h")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? FlowRateVentilationOpenableWindowsAtWindSpeed6Night
        {
            get => _flowRateVentilationOpenableWindowsAtWindSpeed6Night;
            set => _flowRateVentilationOpenableWindowsAtWindSpeed6Night = value;
        }

        /// <summary>
        /// Volume flow in m³/h formatted with "0", so the fraction is dropped only on display:
        /// 123.6 shows as 124 while 123.6 stays stored.
        /// </summary>
        [Display(Name = "SupplyFlowRateMechanicalVentilationDayCaption", ShortName = "SupplyFlowRateMechanicalVentilationDayShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double SupplyFlowRateMechanicalVentilationDay
        {
            get => _supplyFlowRateMechanicalVentilationDay;
            set => _supplyFlowRateMechanicalVentilationDay = value;
        }

        /// <summary>
        /// Exhaust is stored apart from supply, and nothing here links the two, so unequal supply
        /// and exhaust values are kept exactly as given.
        /// </summary>
        [Display(Name = "ExhaustFlowRateMechanicalVentilationDayCaption", ShortName = "ExhaustFlowRateMechanicalVentilationDayShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ExhaustFlowRateMechanicalVentilationDay
        {
            get => _exhaustFlowRateMechanicalVentilationDay;
            set => _exhaustFlowRateMechanicalVentilationDay = value;
        }

        [Display(Name = "SupplyFlowRateMechanicalVentilationNightCaption", ShortName = "SupplyFlowRateMechanicalVentilationNightShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double SupplyFlowRateMechanicalVentilationNight
        {
            get => _supplyFlowRateMechanicalVentilationNight;
            set => _supplyFlowRateMechanicalVentilationNight = value;
        }

        [Display(Name = "ExhaustFlowRateMechanicalVentilationNightCaption", ShortName = "ExhaustFlowRateMechanicalVentilationNightShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ExhaustFlowRateMechanicalVentilationNight
        {
            get => _exhaustFlowRateMechanicalVentilationNight;
            set => _exhaustFlowRateMechanicalVentilationNight = value;
        }

        /// <summary>
        /// The conditional supply and exhaust pair uses the same unit and format as the day and
        /// night pairs and, like them, is non-nullable with a default of 0.
        /// </summary>
        [Display(Name = "SupplyFlowRateMechanicalVentilationConditionalCaption", ShortName = "SupplyFlowRateMechanicalVentilationConditionalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double SupplyFlowRateMechanicalVentilationConditional
        {
            get => _supplyFlowRateMechanicalVentilationConditional;
            set => _supplyFlowRateMechanicalVentilationConditional = value;
        }

        [Display(Name = "ExhaustFlowRateMechanicalVentilationConditionalCaption", ShortName = "ExhaustFlowRateMechanicalVentilationConditionalShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double ExhaustFlowRateMechanicalVentilationConditional
        {
            get => _exhaustFlowRateMechanicalVentilationConditional;
            set => _exhaustFlowRateMechanicalVentilationConditional = value;
        }

        /// <summary>
        /// The second Visible argument is the constant false; the selector's value drives the
        /// predicates of IhgPowerPersons, IhgSpecificPowerPersons, IhgNumberOfPersons,
        /// IhgSpecificNumberOfPersons and IhgAreaPerPerson.
        /// </summary>
        [Visible(false, false)]
        public IhgPowerPersonsUnit? IhgPowerUnitPersons
        {
            get => _ihgPowerUnitPersons;
            set => _ihgPowerUnitPersons = value;
        }

        /// <summary>
        /// Absolute person gain in watts, one of several alternative persons inputs; whether it is
        /// shown depends on IhgPowerUnitPersons, not on whether this field holds a value.
        /// </summary>
        [Display(Name = "IhgPowerPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgPowerPersonsIsVisible))]
        public double? IhgPowerPersons
        {
            get => _ihgPowerPersons;
            set => _ihgPowerPersons = value;
        }

        /// <summary>
        /// True only for the Watt selector and false for WattPerMeter2, PersonsPerMeter2,
        /// Meter2PerPerson or null; a value stored here while another unit is selected stays in the
        /// field and is still serialized.
        /// </summary>
        private bool IhgPowerPersonsIsVisible()
        {
            return IhgPowerUnitPersons == IhgPowerPersonsUnit.Watt;
        }

        /// <summary>
        /// Shares IhgPowerPersonsCaption with IhgPowerPersons; their predicates test the different
        /// selector values Watt and WattPerMeter2, so at most one of the two is visible at a time.
        /// </summary>
        [Display(Name = "IhgPowerPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSpecificPowerPersonsIsVisible))]
        public double? IhgSpecificPowerPersons
        {
            get => _ihgSpecificPowerPersons;
            set => _ihgSpecificPowerPersons = value;
        }

        /// <summary>
        /// True only when the persons selector is WattPerMeter2; null and every other value return
        /// false.
        /// </summary>
        private bool IhgSpecificPowerPersonsIsVisible()
        {
            return IhgPowerUnitPersons == IhgPowerPersonsUnit.WattPerMeter2;
        }

        /// <summary>
        /// The unit text comes from the resource key IhgNumberOfPersonsUnit through ResourceType
        /// rather than a literal like W; the "0" format shows whole numbers, so 2.6 displays as 3.
        /// </summary>
        [Display(Name = "IhgNumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "IhgNumberOfPersonsUnit", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgNumberOfPersonsIsVisible))]
        public double? IhgNumberOfPersons
        {
            get => _ihgNumberOfPersons;
            set => _ihgNumberOfPersons = value;
        }

        /// <summary>
        /// True only when the persons selector is PersonsPerMeter2, the same test that
        /// IhgSpecificNumberOfPersonsIsVisible makes.
        /// </summary>
        private bool IhgNumberOfPersonsIsVisible()
        {
            return IhgPowerUnitPersons == IhgPowerPersonsUnit.PersonsPerMeter2;
        }

        /// <summary>
        /// Three decimals keep small densities readable: 0.05 is formatted as 0.050, where a "0"
        /// format would show 0.
        /// </summary>
        [Display(Name = "IhgNumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "IhgSpecificNumberOfPersonsUnit", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSpecificNumberOfPersonsIsVisible))]
        public double? IhgSpecificNumberOfPersons
        {
            get => _ihgSpecificNumberOfPersons;
            set => _ihgSpecificNumberOfPersons = value;
        }

        private bool IhgSpecificNumberOfPersonsIsVisible()
        {
            return IhgPowerUnitPersons == IhgPowerPersonsUnit.PersonsPerMeter2;
        }

        /// <summary>
        /// Area per person goes with the Meter2PerPerson selector value, and its unit text also
        /// comes from a resource key.
        /// </summary>
        [Display(Name = "IhgAreaPerPersonCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "IhgAreaPerPersonUnit", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgAreaPerPersonIsVisible))]
        public double? IhgAreaPerPerson
        {
            get => _ihgAreaPerPerson;
            set => _ihgAreaPerPerson = value;
        }

        /// <summary>
        /// True only for Meter2PerPerson; with a null selector, none of the five persons predicates
        /// returns true.
        /// </summary>
        private bool IhgAreaPerPersonIsVisible()
        {
            return IhgPowerUnitPersons == IhgPowerPersonsUnit.Meter2PerPerson;
        }

        /// <summary>
        /// Summer clothing value in CLO with one decimal; its visibility depends only on whether a
        /// value is set, not on any selector.
        /// </summary>
        [Display(Name = "CloValueSummerCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "CLO")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(CloValueSummerIsVisible))]
        public double? CloValueSummer
        {
            get => _cloValueSummer;
            set => _cloValueSummer = value;
        }

        /// <summary>
        /// Returns HasValue, so a value of 0 still counts as set and keeps the member visible; only
        /// null hides it.
        /// </summary>
        private bool CloValueSummerIsVisible()
        {
            return CloValueSummer.HasValue;
        }

        [Display(Name = "CloValueWinterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "CLO")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(CloValueWinterIsVisible))]
        public double? CloValueWinter
        {
            get => _cloValueWinter;
            set => _cloValueWinter = value;
        }

        private bool CloValueWinterIsVisible()
        {
            return CloValueWinter.HasValue;
        }

        /// <summary>
        /// Metabolic rate in MET with two decimals, so 1.2 is formatted as 1.20.
        /// </summary>
        [Display(Name = "MetabolismValueCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "MET")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(MetabolismValueIsVisible))]
        public double? MetabolismValue
        {
            get => _metabolismValue;
            set => _metabolismValue = value;
        }

        /// <summary>
        /// Same HasValue rule as the clothing values: null hides the member, and any number, 0
        /// included, shows it.
        /// </summary>
        private bool MetabolismValueIsVisible()
        {
            return MetabolismValue.HasValue;
        }

        /// <summary>
        /// The latent and sensible fractions are dimensionless ("-"), stored separately and taken
        /// as given; no range or sum check is made here.
        /// </summary>
        [Display(Name = "IhgLatentFractionPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgLatentFractionPersonsIsVisible))]
        public double? IhgLatentFractionPersons
        {
            get => _ihgLatentFractionPersons;
            set => _ihgLatentFractionPersons = value;
        }

        /// <summary>
        /// Depends only on this fraction's own HasValue, independent of IhgSensibleFractionPersons,
        /// so one fraction can be shown while the other is hidden.
        /// </summary>
        private bool IhgLatentFractionPersonsIsVisible()
        {
            return IhgLatentFractionPersons.HasValue;
        }

        [Display(Name = "IhgSensibleFractionPersonsCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSensibleFractionPersonsIsVisible))]
        public double? IhgSensibleFractionPersons
        {
            get => _ihgSensibleFractionPersons;
            set => _ihgSensibleFractionPersons = value;
        }

        private bool IhgSensibleFractionPersonsIsVisible()
        {
            return IhgSensibleFractionPersons.HasValue;
        }

        /// <summary>
        /// Equipment selector of type IhgPowerUnit, a different enum from IhgPowerPersonsUnit; the
        /// predicates below test only its Watt and WattPerMeter2 values.
        /// </summary>
        [Visible(false, false)]
        public IhgPowerUnit? IhgPowerUnitEquipment
        {
            get => _ihgPowerUnitEquipment;
            set => _ihgPowerUnitEquipment = value;
        }

        /// <summary>
        /// Absolute equipment power in watts; it shares IhgPowerEquipmentCaption with
        /// IhgSpecificPowerEquipment and is shown only for the Watt selector.
        /// </summary>
        [Display(Name = "IhgPowerEquipmentCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgPowerEquipmentIsVisible))]
        public double? IhgPowerEquipment
        {
            get => _ihgPowerEquipment;
            set => _ihgPowerEquipment = value;
        }

        /// <summary>
        /// Returns false when IhgPowerUnitEquipment is null or holds any value other than Watt.
        /// </summary>
        private bool IhgPowerEquipmentIsVisible()
        {
            return IhgPowerUnitEquipment == IhgPowerUnit.Watt;
        }

        [Display(Name = "IhgPowerEquipmentCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSpecificPowerEquipmentIsVisible))]
        public double? IhgSpecificPowerEquipment
        {
            get => _ihgSpecificPowerEquipment;
            set => _ihgSpecificPowerEquipment = value;
        }

        /// <summary>
        /// Excludes IhgPowerEquipmentIsVisible: WattPerMeter2 shows the specific value, Watt shows
        /// the absolute one, and null shows neither.
        /// </summary>
        private bool IhgSpecificPowerEquipmentIsVisible()
        {
            return IhgPowerUnitEquipment == IhgPowerUnit.WattPerMeter2;
        }

        /// <summary>
        /// Equipment carries latent, sensible and convective fractions, one more than the persons
        /// group, and each appears once it holds a value.
        /// </summary>
        [Display(Name = "IhgLatentFractionEquipmentCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgLatentFractionEquipmentIsVisible))]
        public double? IhgLatentFractionEquipment
        {
            get => _ihgLatentFractionEquipment;
            set => _ihgLatentFractionEquipment = value;
        }

        private bool IhgLatentFractionEquipmentIsVisible()
        {
            return IhgLatentFractionEquipment.HasValue;
        }

        [Display(Name = "IhgSensibleFractionEquipmentCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSensibleFractionEquipmentIsVisible))]
        public double? IhgSensibleFractionEquipment
        {
            get => _ihgSensibleFractionEquipment;
            set => _ihgSensibleFractionEquipment = value;
        }

        private bool IhgSensibleFractionEquipmentIsVisible()
        {
            return IhgSensibleFractionEquipment.HasValue;
        }

        /// <summary>
        /// Dimensionless convective fraction with two decimals, so 0.5 shows as 0.50.
        /// </summary>
        [Display(Name = "IhgConvectiveFractionEquipmentCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgConvectiveFractionEquipmentIsVisible))]
        public double? IhgConvectiveFractionEquipment
        {
            get => _ihgConvectiveFractionEquipment;
            set => _ihgConvectiveFractionEquipment = value;
        }

        private bool IhgConvectiveFractionEquipmentIsVisible()
        {
            return IhgConvectiveFractionEquipment.HasValue;
        }

        /// <summary>
        /// Lighting selector with the same enum and the same Watt / WattPerMeter2 split as the
        /// equipment selector, but stored in its own field.
        /// </summary>
        [Visible(false, false)]
        public IhgPowerUnit? IhgPowerUnitLighting
        {
            get => _ihgPowerUnitLighting;
            set => _ihgPowerUnitLighting = value;
        }

        [Display(Name = "IhgPowerLightingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgPowerLightingIsVisible))]
        public double? IhgPowerLighting
        {
            get => _ihgPowerLighting;
            set => _ihgPowerLighting = value;
        }

        /// <summary>
        /// True only for Watt, matching IhgPowerEquipmentIsVisible for the lighting group.
        /// </summary>
        private bool IhgPowerLightingIsVisible()
        {
            return IhgPowerUnitLighting == IhgPowerUnit.Watt;
        }

        [Display(Name = "IhgPowerLightingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSpecificPowerLightingIsVisible))]
        public double? IhgSpecificPowerLighting
        {
            get => _ihgSpecificPowerLighting;
            set => _ihgSpecificPowerLighting = value;
        }

        /// <summary>
        /// True only for WattPerMeter2; together with IhgPowerLightingIsVisible, at most one
        /// lighting power member is visible.
        /// </summary>
        private bool IhgSpecificPowerLightingIsVisible()
        {
            return IhgPowerUnitLighting == IhgPowerUnit.WattPerMeter2;
        }

        /// <summary>
        /// Like EmissionControlType and CentralEmission, it has only a DisplayFormat with the null
        /// placeholder and no numeric format string or unit.
        /// </summary>
        [Display(Name = "LightingControlTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(LightingControlTypeIsVisible))]
        public LightingControlType? LightingControlType
        {
            get => _lightingControlType;
            set => _lightingControlType = value;
        }

        /// <summary>
        /// Visible only after a control type has been set; null hides the member.
        /// </summary>
        private bool LightingControlTypeIsVisible()
        {
            return LightingControlType.HasValue;
        }

        /// <summary>
        /// Daylight threshold in lux with one decimal; its visibility follows its own HasValue, not
        /// LightingControlType.
        /// </summary>
        [Display(Name = "DaylightIntensityForLightingOnCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "lux")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(DaylightIntensityForLightingOnIsVisible))]
        public double? DaylightIntensityForLightingOn
        {
            get => _daylightIntensityForLightingOn;
            set => _daylightIntensityForLightingOn = value;
        }

        private bool DaylightIntensityForLightingOnIsVisible()
        {
            return DaylightIntensityForLightingOn.HasValue;
        }

        /// <summary>
        /// The switch-off threshold is stored apart from the switch-on one, and no order between
        /// the two is enforced here.
        /// </summary>
        [Display(Name = "DaylightIntensityForLightingOffCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "lux")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(DaylightIntensityForLightingOffIsVisible))]
        public double? DaylightIntensityForLightingOff
        {
            get => _daylightIntensityForLightingOff;
            set => _daylightIntensityForLightingOff = value;
        }

        private bool DaylightIntensityForLightingOffIsVisible()
        {
            return DaylightIntensityForLightingOff.HasValue;
        }

        [Display(Name = "IhgLatentFractionLightingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgLatentFractionLightingIsVisible))]
        public double? IhgLatentFractionLighting
        {
            get => _ihgLatentFractionLighting;
            set => _ihgLatentFractionLighting = value;
        }

        /// <summary>
        /// Same HasValue rule as the other fraction predicates: only null hides the member.
        /// </summary>
        private bool IhgLatentFractionLightingIsVisible()
        {
            return IhgLatentFractionLighting.HasValue;
        }

        [Display(Name = "IhgSensibleFractionLightingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgSensibleFractionLightingIsVisible))]
        public double? IhgSensibleFractionLighting
        {
            get => _ihgSensibleFractionLighting;
            set => _ihgSensibleFractionLighting = value;
        }

        private bool IhgSensibleFractionLightingIsVisible()
        {
            return IhgSensibleFractionLighting.HasValue;
        }

        /// <summary>
        /// Last field in the class; like every other field, it must appear in both
        /// LoadLatestVersion and GetObjectData to survive serialization.
        /// </summary>
        [Display(Name = "IhgConvectiveFractionLightingCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(IhgConvectiveFractionLightingIsVisible))]
        public double? IhgConvectiveFractionLighting
        {
            get => _ihgConvectiveFractionLighting;
            set => _ihgConvectiveFractionLighting = value;
        }

        private bool IhgConvectiveFractionLightingIsVisible()
        {
            return IhgConvectiveFractionLighting.HasValue;
        }

        /// <summary>
        /// Returns trueText for true and falseText for false, passing either text through
        /// unchanged.
        /// </summary>
        private static string ConvertBoolToText(bool boolean, string trueText, string falseText)
        {
            if (!boolean)
            {
                return falseText;
            }
            return trueText;
        }

        /// <summary>
        /// Present and Absent come from Resources, not from the aliased PublicResources that the
        /// Display attributes use.
        /// </summary>
        private static string ConvertBoolToPresenceText(bool boolean)
        {
            return ConvertBoolToText(boolean, Resources.Present, Resources.Absent);
        }

        #region Serializable Implementation

        /// <summary>
        /// The version GetObjectData writes and the only number the constructor's switch handles;
        /// raising it without adding a matching case leaves data written under the new number with
        /// none of its fields loaded.
        /// </summary>
        private const int LatestVersion = 1;

        /// <summary>
        /// Set only in the deserialization constructor, where it ends up equal to LatestVersion; an
        /// instance made with the public constructor keeps 0.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Normal creation path; the fields keep their defaults: 0 for the doubles, false for the
        /// flag, null for the nullable values and the string, and the zero value for
        /// EmissionControlType.
        /// </summary>
        public RoomData()
        {
        }

        /// <summary>
        /// Deserialization constructor; it is protected so a derived class can chain to it from its
        /// own. It reads the stored version first and then loads fields for that version.
        /// </summary>
        protected RoomData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws a SerializationException when there is no
            // "_version" entry, so data without one cannot be loaded here.
            _version = info.GetInt32("_version");

            // Only version 1 has a case; any other number falls through with no field read, so
            // stored version 2, for example, yields an object with all default values.
            switch (_version)
            {
                case 1: LoadLatestVersion(info); break;
            }

            // Overwrites the number read above, so after loading, the instance holds the current
            // version whatever the stored one was.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads each backing field under the same nameof key that GetObjectData writes it with,
        /// and the type argument matches the field's declared type, nullable wrappers included.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // The reads follow the field declaration order and match GetObjectData line for line,
            // which makes a missing or extra entry easy to spot when fields change.
            _emissionControlType = info.GetBackingFieldValue<EmissionControlType>(nameof(_emissionControlType));
            _centralEmission = info.GetBackingFieldValue<string>(nameof(_centralEmission));
            _hasEmissionDevices = info.GetBackingFieldValue<bool>(nameof(_hasEmissionDevices));
            _flowRateInfiltrationAtWindSpeed0 = info.GetBackingFieldValue<double>(nameof(_flowRateInfiltrationAtWindSpeed0));
            _flowRateInfiltrationAtWindSpeed3 = info.GetBackingFieldValue<double>(nameof(_flowRateInfiltrationAtWindSpeed3));
            _flowRateInfiltrationAtWindSpeed6 = info.GetBackingFieldValue<double>(nameof(_flowRateInfiltrationAtWindSpeed6));
            _flowRateVentilationOpenableWindowsAtWindSpeed0Day = info.GetBackingFieldValue<double?>(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed0Day));
            _flowRateVentilationOpenableWindowsAtWindSpeed3Day = info.GetBackingFieldValue<double?>(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed3Day));
            _flowRateVentilationOpenableWindowsAtWindSpeed6Day = info.GetBackingFieldValue<double?>(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed6Day));
            _flowRateVentilationOpenableWindowsAtWindSpeed0Night = info.GetBackingFieldValue<double?>(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed0Night));
            _flowRateVentilationOpenableWindowsAtWindSpeed3Night = info.GetBackingFieldValue<double?>(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed3Night));
            _flowRateVentilationOpenableWindowsAtWindSpeed6Night = info.GetBackingFieldValue<double?>(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed6Night));
            _supplyFlowRateMechanicalVentilationDay = info.GetBackingFieldValue<double>(nameof(_supplyFlowRateMechanicalVentilationDay));
            _exhaustFlowRateMechanicalVentilationDay = info.GetBackingFieldValue<double>(nameof(_exhaustFlowRateMechanicalVentilationDay));
            _supplyFlowRateMechanicalVentilationNight = info.GetBackingFieldValue<double>(nameof(_supplyFlowRateMechanicalVentilationNight));
            _exhaustFlowRateMechanicalVentilationNight = info.GetBackingFieldValue<double>(nameof(_exhaustFlowRateMechanicalVentilationNight));
            _supplyFlowRateMechanicalVentilationConditional = info.GetBackingFieldValue<double>(nameof(_supplyFlowRateMechanicalVentilationConditional));
            _exhaustFlowRateMechanicalVentilationConditional = info.GetBackingFieldValue<double>(nameof(_exhaustFlowRateMechanicalVentilationConditional));
            _ihgPowerUnitPersons = info.GetBackingFieldValue<IhgPowerPersonsUnit?>(nameof(_ihgPowerUnitPersons));
            _ihgPowerPersons = info.GetBackingFieldValue<double?>(nameof(_ihgPowerPersons));
            _ihgSpecificPowerPersons = info.GetBackingFieldValue<double?>(nameof(_ihgSpecificPowerPersons));
            _ihgNumberOfPersons = info.GetBackingFieldValue<double?>(nameof(_ihgNumberOfPersons));
            _ihgSpecificNumberOfPersons = info.GetBackingFieldValue<double?>(nameof(_ihgSpecificNumberOfPersons));
            _ihgAreaPerPerson = info.GetBackingFieldValue<double?>(nameof(_ihgAreaPerPerson));
            _cloValueSummer = info.GetBackingFieldValue<double?>(nameof(_cloValueSummer));
            _cloValueWinter = info.GetBackingFieldValue<double?>(nameof(_cloValueWinter));
            _metabolismValue = info.GetBackingFieldValue<double?>(nameof(_metabolismValue));
            _ihgLatentFractionPersons = info.GetBackingFieldValue<double?>(nameof(_ihgLatentFractionPersons));
            _ihgSensibleFractionPersons = info.GetBackingFieldValue<double?>(nameof(_ihgSensibleFractionPersons));
            _ihgPowerUnitEquipment = info.GetBackingFieldValue<IhgPowerUnit?>(nameof(_ihgPowerUnitEquipment));
            _ihgPowerEquipment = info.GetBackingFieldValue<double?>(nameof(_ihgPowerEquipment));
            _ihgSpecificPowerEquipment = info.GetBackingFieldValue<double?>(nameof(_ihgSpecificPowerEquipment));
            _ihgLatentFractionEquipment = info.GetBackingFieldValue<double?>(nameof(_ihgLatentFractionEquipment));
            _ihgSensibleFractionEquipment = info.GetBackingFieldValue<double?>(nameof(_ihgSensibleFractionEquipment));
            _ihgConvectiveFractionEquipment = info.GetBackingFieldValue<double?>(nameof(_ihgConvectiveFractionEquipment));
            _ihgPowerUnitLighting = info.GetBackingFieldValue<IhgPowerUnit?>(nameof(_ihgPowerUnitLighting));
            _ihgPowerLighting = info.GetBackingFieldValue<double?>(nameof(_ihgPowerLighting));
            _ihgSpecificPowerLighting = info.GetBackingFieldValue<double?>(nameof(_ihgSpecificPowerLighting));
            _lightingControlType = info.GetBackingFieldValue<LightingControlType?>(nameof(_lightingControlType));
            _daylightIntensityForLightingOn = info.GetBackingFieldValue<double?>(nameof(_daylightIntensityForLightingOn));
            _daylightIntensityForLightingOff = info.GetBackingFieldValue<double?>(nameof(_daylightIntensityForLightingOff));
            _ihgLatentFractionLighting = info.GetBackingFieldValue<double?>(nameof(_ihgLatentFractionLighting));
            _ihgSensibleFractionLighting = info.GetBackingFieldValue<double?>(nameof(_ihgSensibleFractionLighting));
            _ihgConvectiveFractionLighting = info.GetBackingFieldValue<double?>(nameof(_ihgConvectiveFractionLighting));

        }

        /// <summary>
        /// Writes the version and then one entry per backing field; it is virtual, and an override
        /// that does not call this base method writes none of these entries.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Written with AddValue under the literal key "_version", the key the constructor's
            // GetInt32 reads; the fields go through AddBackingFieldValue instead.
            info.AddValue("_version", LatestVersion);
            // The keys are nameof strings, so renaming a field updates the writer and the reader
            // together, but the new key no longer matches data stored under the old name.
            info.AddBackingFieldValue(nameof(_emissionControlType), _emissionControlType);
            info.AddBackingFieldValue(nameof(_centralEmission), _centralEmission);
            info.AddBackingFieldValue(nameof(_hasEmissionDevices), _hasEmissionDevices);
            info.AddBackingFieldValue(nameof(_flowRateInfiltrationAtWindSpeed0), _flowRateInfiltrationAtWindSpeed0);
            info.AddBackingFieldValue(nameof(_flowRateInfiltrationAtWindSpeed3), _flowRateInfiltrationAtWindSpeed3);
            info.AddBackingFieldValue(nameof(_flowRateInfiltrationAtWindSpeed6), _flowRateInfiltrationAtWindSpeed6);
            info.AddBackingFieldValue(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed0Day), _flowRateVentilationOpenableWindowsAtWindSpeed0Day);
            info.AddBackingFieldValue(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed3Day), _flowRateVentilationOpenableWindowsAtWindSpeed3Day);
            info.AddBackingFieldValue(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed6Day), _flowRateVentilationOpenableWindowsAtWindSpeed6Day);
            info.AddBackingFieldValue(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed0Night), _flowRateVentilationOpenableWindowsAtWindSpeed0Night);
            info.AddBackingFieldValue(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed3Night), _flowRateVentilationOpenableWindowsAtWindSpeed3Night);
            info.AddBackingFieldValue(nameof(_flowRateVentilationOpenableWindowsAtWindSpeed6Night), _flowRateVentilationOpenableWindowsAtWindSpeed6Night);
            info.AddBackingFieldValue(nameof(_supplyFlowRateMechanicalVentilationDay), _supplyFlowRateMechanicalVentilationDay);
            info.AddBackingFieldValue(nameof(_exhaustFlowRateMechanicalVentilationDay), _exhaustFlowRateMechanicalVentilationDay);
            info.AddBackingFieldValue(nameof(_supplyFlowRateMechanicalVentilationNight), _supplyFlowRateMechanicalVentilationNight);
            info.AddBackingFieldValue(nameof(_exhaustFlowRateMechanicalVentilationNight), _exhaustFlowRateMechanicalVentilationNight);
            info.AddBackingFieldValue(nameof(_supplyFlowRateMechanicalVentilationConditional), _supplyFlowRateMechanicalVentilationConditional);
            info.AddBackingFieldValue(nameof(_exhaustFlowRateMechanicalVentilationConditional), _exhaustFlowRateMechanicalVentilationConditional);
            info.AddBackingFieldValue(nameof(_ihgPowerUnitPersons), _ihgPowerUnitPersons);
            info.AddBackingFieldValue(nameof(_ihgPowerPersons), _ihgPowerPersons);
            info.AddBackingFieldValue(nameof(_ihgSpecificPowerPersons), _ihgSpecificPowerPersons);
            info.AddBackingFieldValue(nameof(_ihgNumberOfPersons), _ihgNumberOfPersons);
            info.AddBackingFieldValue(nameof(_ihgSpecificNumberOfPersons), _ihgSpecificNumberOfPersons);
            info.AddBackingFieldValue(nameof(_ihgAreaPerPerson), _ihgAreaPerPerson);
            info.AddBackingFieldValue(nameof(_cloValueSummer), _cloValueSummer);
            info.AddBackingFieldValue(nameof(_cloValueWinter), _cloValueWinter);
            info.AddBackingFieldValue(nameof(_metabolismValue), _metabolismValue);
            info.AddBackingFieldValue(nameof(_ihgLatentFractionPersons), _ihgLatentFractionPersons);
            info.AddBackingFieldValue(nameof(_ihgSensibleFractionPersons), _ihgSensibleFractionPersons);
            info.AddBackingFieldValue(nameof(_ihgPowerUnitEquipment), _ihgPowerUnitEquipment);
            info.AddBackingFieldValue(nameof(_ihgPowerEquipment), _ihgPowerEquipment);
            info.AddBackingFieldValue(nameof(_ihgSpecificPowerEquipment), _ihgSpecificPowerEquipment);
            info.AddBackingFieldValue(nameof(_ihgLatentFractionEquipment), _ihgLatentFractionEquipment);
            info.AddBackingFieldValue(nameof(_ihgSensibleFractionEquipment), _ihgSensibleFractionEquipment);
            info.AddBackingFieldValue(nameof(_ihgConvectiveFractionEquipment), _ihgConvectiveFractionEquipment);
            info.AddBackingFieldValue(nameof(_ihgPowerUnitLighting), _ihgPowerUnitLighting);
            info.AddBackingFieldValue(nameof(_ihgPowerLighting), _ihgPowerLighting);
            info.AddBackingFieldValue(nameof(_ihgSpecificPowerLighting), _ihgSpecificPowerLighting);
            info.AddBackingFieldValue(nameof(_lightingControlType), _lightingControlType);
            info.AddBackingFieldValue(nameof(_daylightIntensityForLightingOn), _daylightIntensityForLightingOn);
            info.AddBackingFieldValue(nameof(_daylightIntensityForLightingOff), _daylightIntensityForLightingOff);
            info.AddBackingFieldValue(nameof(_ihgLatentFractionLighting), _ihgLatentFractionLighting);
            info.AddBackingFieldValue(nameof(_ihgSensibleFractionLighting), _ihgSensibleFractionLighting);
            info.AddBackingFieldValue(nameof(_ihgConvectiveFractionLighting), _ihgConvectiveFractionLighting);
        }

        #endregion
    }
}
