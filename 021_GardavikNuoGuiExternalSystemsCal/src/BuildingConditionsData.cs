/*
 * Holds the building-level inputs and results of a heat-loss calculation as a flat set of mostly
 * nullable values, and describes how each one is shown as a labelled row. Each public property
 * wraps one private field. Its attributes give a caption resource, a unit, a number format, the
 * placeholder text for null, and, by string, the private methods that decide whether the row
 * applies and, for flags, how the value becomes text. Those methods read only the properties, so
 * whether a row qualifies depends only on whether its value was set. The class also serializes
 * itself through ISerializable: it writes every field under a version number and reads older
 * versions through a chain of cumulative loaders.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// [Serializable] combined with ISerializable means the formatter calls GetObjectData to save
    /// and the protected (SerializationInfo, StreamingContext) constructor to restore. The
    /// automatic field-by-field path is therefore not used. Every new field must be added by hand
    /// to GetObjectData and to a loader, or it silently stays at its default after a round trip.
    /// </summary>
    [Serializable]
    public class BuildingConditionsData : ISerializable
    {
        /// <summary>
        /// Placeholder handed to every DisplayFormat and MemberDisplayFormat attribute below for a
        /// null value. It has to remain a const, because attribute arguments must be compile-time
        /// constants, and changing it changes the placeholder of every row at once.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// This is the only non-nullable field. It always holds an enum value: the type's default
        /// when never set, or when the stored version matches no loader. Its property has no
        /// presence test and no text converter.
        /// </summary>
        private ResultsBuildingType _buildingType;
        /// <summary>
        /// Every field name is also a serialization key, through nameof in GetObjectData and in the
        /// Load methods. Renaming a field therefore changes the key it is written and read under,
        /// and data saved before the rename would no longer line up with it.
        /// </summary>
        private bool? _isUnheated;
        private bool? _isUnheatedOutsideThermalEnvelope;
        private ResultsBuildingShapeType? _buildingShapeType;
        private FacadeType? _facadeType;
        private BuildingLocation? _buildingLocation;
        private bool? _isElderlyHome;
        /// <summary>
        /// Nullable doubles hold areas, factors and flow rates. They stay null until assigned, and
        /// that null is what makes the matching presence test return false.
        /// </summary>
        private double? _usageArea;
        private double? _averageUValue;
        private double? _habitableSpaceArea;
        private double? _habitableSpaceWithDecentralizedHeatRecoveryArea;
        private int? _numberOfFloors;
        private bool? _hasStandardOutsideTemperature;
        private bool? _hasDetailedHeatContentDetermination;
        private ThermalMassTypeBuilding? _thermalMassType;
        /// <summary>
        /// The volume and temperature fields use domain quantity types instead of double. Their
        /// display format still comes only from the MemberDisplayFormat on the property, the same
        /// as the doubles.
        /// </summary>
        private VolumeInMeter3? _grossBuildingVolume;
        private bool? _meetsBuildingDecree;
        private double? _buildingTimeConstant;
        private AirTemperature? _baseDesignOutsideTemperature;
        private AirTemperatureRise? _correctionTemperature;
        private AirTemperature? _outsideTemperature;
        private bool? _isNotStony;
        /// <summary>
        /// _systemUse is the single field that LoadVersionTwo adds on top of the version-1 set.
        /// Data saved as version 1 leaves it null.
        /// </summary>
        private SystemIntegrationType? _systemUse;
        private bool? _checkMinimumRequirementsBuildingDecree;
        private BuildingKind? _buildingKind;
        private bool? _hasSlabOnGround;
        private GroundWaterLevel? _groundWaterLevel;
        private double? _grossBuildingGroundArea;
        private double? _grossBuildingPerimeter;
        private double? _buildingLength;
        private double? _buildingWidth;
        private double? _buildingHeight;
        private Qv10Type? _qv10Type;
        private int? _yearOfConstruction;
        private double? _measuredQv10;
        private double? _specificQv10;
        private double? _windPressureCorrectionFactor;
        private double? _windPressureDistributionCorrectionFactor;
        private double? _influenceFactorLocation;
        private double? _influenceFactorConstructionYear;
        private IndustrialBuildingShape? _industrialBuildingShape;
        private bool? _hasOppositeDoors;
        /// <summary>
        /// Read from version 3 onwards in LoadVersionThree; earlier data leaves it null.
        /// </summary>
        private double? _specificQv10Calculated;
        /// <summary>
        /// This field and _fractionZInfiltrationNonResidential are read only by LoadVersionFour, so
        /// data saved as version 1 to 3 leaves both null.
        /// </summary>
        private double? _specificQv10CalculatedNonResidential;
        private double? _specificAirFlowRate;
        private double? _totalAirFlowRate;
        private bool? _hasSeparatedHeatGeneration;
        private double? _fractionZInfiltrationNonResidential;

        //  ===================================================================================================================

        [Display(Name = "BuildingTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, visibleInOutput: true)]
        public ResultsBuildingType BuildingType
        {
            // Plain storage with no validation or change notification. Any value, including an
            // enum value outside the declared members, is kept exactly as given.
            get { return _buildingType; }
            set { _buildingType = value; }
        }

        //  ===================================================================================================================

        [Display(Name = "IsUnheatedCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsUnheatedToText")]
        [Visible(false, "IsUnheatedIsVisible")]
        public bool? IsUnheated
        {
            get { return _isUnheated; }
            set { _isUnheated = value; }
        }

        /// <summary>
        /// Text converter named in the DisplayValue attribute above. It maps the three-state flag
        /// to the shared Yes/No resource text and keeps null as null. It is private and referenced
        /// only by that string, so a rename must also update the attribute.
        /// </summary>
        private string ConvertIsUnheatedToText()
        {
            // Guards the .Value read below, which would throw InvalidOperationException on an
            // empty Nullable.
            if (IsUnheated.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(IsUnheated.Value);
        }

        /// <summary>
        /// Presence rule for IsUnheated. It returns true only when the flag has a value and the
        /// thermal-envelope row does not qualify, so at most one of the two unheated rows qualifies
        /// at a time.
        /// </summary>
        private bool IsUnheatedIsVisible()
        {
            // Example: IsUnheated = true and IsUnheatedOutsideThermalEnvelope = true gives true &&
            // !true = false, so only the envelope row remains. With the envelope flag null or
            // false, IsUnheated = false still gives true.
            return IsUnheated != null && !IsUnheatedOutsideThermalEnvelopeIsVisible();
        }

        //  ===================================================================================================================

        [Display(Name = "IsUnheatedBuildingOutsideThermalEnvelopeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsUnheatedOutsideThermalEnvelopeToText")]
        [Visible(false, "IsUnheatedOutsideThermalEnvelopeIsVisible")]
        public bool? IsUnheatedOutsideThermalEnvelope
        {
            get { return _isUnheatedOutsideThermalEnvelope; }
            set { _isUnheatedOutsideThermalEnvelope = value; }
        }

        /// <summary>
        /// Converter for the envelope flag. It follows the same null-then-Yes/No pattern as the
        /// other flag converters and shares ConvertBoolToText with them.
        /// </summary>
        private string ConvertIsUnheatedOutsideThermalEnvelopeToText()
        {
            if (IsUnheatedOutsideThermalEnvelope.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(IsUnheatedOutsideThermalEnvelope.Value);
        }

        /// <summary>
        /// Unlike the other tests, this one checks the flag's value, not its presence.
        /// GetValueOrDefault(false) treats null and false alike, so null gives false, false gives
        /// false and only true gives true. IsUnheatedIsVisible calls this method directly, so
        /// changing it also changes which unheated row qualifies.
        /// </summary>
        private bool IsUnheatedOutsideThermalEnvelopeIsVisible()
        {
            return IsUnheatedOutsideThermalEnvelope.GetValueOrDefault(false);
        }

        //  ===================================================================================================================

        [Display(Name = "BuildingShapeTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingShapeTypeIsVisible")]
        public ResultsBuildingShapeType? BuildingShapeType
        {
            get { return _buildingShapeType; }
            set { _buildingShapeType = value; }
        }

        /// <summary>
        /// Presence test for an enum row. Enum properties carry no DisplayValue converter, so only
        /// this null check is tied to them by name.
        /// </summary>
        private bool BuildingShapeTypeIsVisible()
        {
            return BuildingShapeType != null;
        }

        //  ===================================================================================================================

        [Display(Name = "FacadeTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "FacadeTypeIsVisible")]
        public FacadeType? FacadeType
        {
            get { return _facadeType; }
            set { _facadeType = value; }
        }

        /// <summary>
        /// True once any FacadeType has been assigned; the actual enum value plays no part.
        /// </summary>
        private bool FacadeTypeIsVisible()
        {
            return FacadeType != null;
        }

        //  ===================================================================================================================

        [Display(Name = "BuildingLocationCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingLocationIsVisible")]
        public BuildingLocation? BuildingLocation
        {
            get { return _buildingLocation; }
            set { _buildingLocation = value; }
        }

        /// <summary>
        /// Same presence rule as the other enum rows; assigning null makes it false again.
        /// </summary>
        private bool BuildingLocationIsVisible()
        {
            return BuildingLocation != null;
        }

        //  ===================================================================================================================

        [Display(Name = "IsElderlyHomeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsElderlyHomeToText")]
        [Visible(false, "IsElderlyHomeIsVisible")]
        public bool? IsElderlyHome
        {
            get { return _isElderlyHome; }
            set { _isElderlyHome = value; }
        }

        /// <summary>
        /// Converts the elderly-home flag with the shared Yes/No text; an unset flag yields null
        /// instead of text.
        /// </summary>
        private string ConvertIsElderlyHomeToText()
        {
            if (IsElderlyHome.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(IsElderlyHome.Value);
        }

        /// <summary>
        /// Written with HasValue where most tests use != null. On a Nullable&lt;T&gt; both forms
        /// perform the same check, so the mixed styles behave identically.
        /// </summary>
        private bool IsElderlyHomeIsVisible()
        {
            return IsElderlyHome.HasValue;
        }

        //  ===================================================================================================================

        [Visible(false, "UsageAreaIsVisible")]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyBeforeUsageArea => Resources.EmptyValue;

        /// <summary>
        /// The spacer property declared just above uses the same UsageAreaIsVisible test. That ties
        /// the blank Resources.EmptyValue row to this area row: both qualify or neither does. The
        /// spacer is computed, has no field and is not written by GetObjectData.
        /// </summary>
        [Display(Name = "UsageAreaCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "UsageAreaIsVisible")]
        public double? UsageArea
        {
            get { return _usageArea; }
            set { _usageArea = value; }
        }

        /// <summary>
        /// Also named by EmptyBeforeUsageArea, so editing this test affects two rows.
        /// </summary>
        private bool UsageAreaIsVisible()
        {
            return UsageArea != null;
        }

        //  ===================================================================================================================

        [Display(Name = "AverageUValueCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "AverageUValueIsVisible")]
        public double? AverageUValue
        {
            // Stored as given; the unit W/(m².K) and the two-decimal format exist only in the
            // attributes and are never applied to the stored value.
            get { return _averageUValue; }
            set { _averageUValue = value; }
        }

        /// <summary>
        /// True as soon as AverageUValue holds any number, including zero or a negative value.
        /// </summary>
        private bool AverageUValueIsVisible()
        {
            return AverageUValue != null;
        }

        //  ===================================================================================================================

        [Display(Name = "HabitableSpaceAreaCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "HabitableSpaceAreaIsVisible")]
        public double? HabitableSpaceArea
        {
            get { return _habitableSpaceArea; }
            set { _habitableSpaceArea = value; }
        }

        /// <summary>
        /// Presence test for the habitable area. A value of 0.0 still counts as present, because
        /// the test checks only for null.
        /// </summary>
        private bool HabitableSpaceAreaIsVisible()
        {
            return HabitableSpaceArea != null;
        }

        //  ===================================================================================================================

        [Display(Name = "HabitableSpaceWithDecentralizedHeatRecoveryAreaCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "HabitableSpaceWithDecentralizedHeatRecoveryAreaIsVisible")]
        public double? HabitableSpaceWithDecentralizedHeatRecoveryArea
        {
            get { return _habitableSpaceWithDecentralizedHeatRecoveryArea; }
            set { _habitableSpaceWithDecentralizedHeatRecoveryArea = value; }
        }

        /// <summary>
        /// Presence test for the decentralized heat recovery area. It is independent of
        /// HabitableSpaceArea, so either can qualify without the other.
        /// </summary>
        private bool HabitableSpaceWithDecentralizedHeatRecoveryAreaIsVisible()
        {
            return HabitableSpaceWithDecentralizedHeatRecoveryArea != null;
        }

        //  ===================================================================================================================

        [Display(Name = "NumberOfFloorsCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "NumberOfFloorsIsVisible")]
        public int? NumberOfFloors
        {
            // Whole number with format "0" and no unit attribute, unlike the area rows above it.
            get { return _numberOfFloors; }
            set { _numberOfFloors = value; }
        }

        /// <summary>
        /// A stored zero or negative floor count still passes, because only null is rejected.
        /// </summary>
        private bool NumberOfFloorsIsVisible()
        {
            return NumberOfFloors != null;
        }

        //  ===================================================================================================================

        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, "HasStandardOutsideTemperatureIsVisible")]
        public string EmptyBeforeHasStandardOutsideTemperature => Resources.EmptyValue;

        /// <summary>
        /// The blank spacer property above shares HasStandardOutsideTemperatureIsVisible, so the
        /// gap before this flag appears only when the flag has a value.
        /// </summary>
        [Display(Name = "HasStandardOutsideTemperatureCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasStandardOutsideTemperatureToText")]
        [Visible(false, "HasStandardOutsideTemperatureIsVisible")]
        public bool? HasStandardOutsideTemperature
        {
            get { return _hasStandardOutsideTemperature; }
            set { _hasStandardOutsideTemperature = value; }
        }

        /// <summary>
        /// Same null-or-Yes/No conversion as the other flags. The guard keeps .Value from being
        /// read on an empty flag.
        /// </summary>
        private string ConvertHasStandardOutsideTemperatureToText()
        {
            if (HasStandardOutsideTemperature.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(HasStandardOutsideTemperature.Value);
        }

        /// <summary>
        /// Also drives the spacer before this row; both depend only on whether the flag was set.
        /// </summary>
        private bool HasStandardOutsideTemperatureIsVisible()
        {
            return HasStandardOutsideTemperature != null;
        }

        //  ===================================================================================================================

        [Display(Name = "HasDetailedHeatContentDeterminationCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasDetailedHeatContentDeterminationToText")]
        [Visible(false, "HasDetailedHeatContentDeterminationIsVisible")]
        public bool? HasDetailedHeatContentDetermination
        {
            get { return _hasDetailedHeatContentDetermination; }
            set { _hasDetailedHeatContentDetermination = value; }
        }

        /// <summary>
        /// Unlike the other flag converters, this one does not go through ConvertBoolToText. True
        /// maps to Resources.Detailed and false to Resources.Forfaitair, so the row reads as a
        /// choice of method rather than Yes/No.
        /// </summary>
        private string ConvertHasDetailedHeatContentDeterminationToText()
        {
            if (HasDetailedHeatContentDetermination.HasValue == false)
            {
                return null;
            }

            return HasDetailedHeatContentDetermination.Value ? Resources.Detailed : Resources.Forfaitair;
        }

        /// <summary>
        /// Presence check only. False is a valid, shown answer here because it maps to the
        /// forfaitair text.
        /// </summary>
        private bool HasDetailedHeatContentDeterminationIsVisible()
        {
            return HasDetailedHeatContentDetermination.HasValue;
        }

        //  ===================================================================================================================

        [Display(Name = "ThermalMassTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "ThermalMassTypeIsVisible")]
        public ThermalMassTypeBuilding? ThermalMassType
        {
            get { return _thermalMassType; }
            set { _thermalMassType = value; }
        }

        /// <summary>
        /// Enum presence test; no converter attribute is tied to this row.
        /// </summary>
        private bool ThermalMassTypeIsVisible()
        {
            return ThermalMassType != null;
        }

        //  ===================================================================================================================

        [Display(Name = "GrossBuildingVolumeCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "GrossBuildingVolumeIsVisible")]
        public VolumeInMeter3? GrossBuildingVolume
        {
            // Volume uses a quantity type with the "0.0" format and a cubic-metre unit attribute.
            // The getter returns whatever was stored, without conversion.
            get { return _grossBuildingVolume; }
            set { _grossBuildingVolume = value; }
        }

        /// <summary>
        /// False only when no volume was assigned.
        /// </summary>
        private bool GrossBuildingVolumeIsVisible()
        {
            return GrossBuildingVolume != null;
        }

        //  ===================================================================================================================

        [Display(Name = "MeetsBuildingDecreeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertMeetsBuildingDecreeToText")]
        [Visible(false, "MeetsBuildingDecreeIsVisible")]
        public bool? MeetsBuildingDecree
        {
            get { return _meetsBuildingDecree; }
            set { _meetsBuildingDecree = value; }
        }

        /// <summary>
        /// Yes/No text for the decree flag. A null flag produces null and is not turned into "No".
        /// </summary>
        private string ConvertMeetsBuildingDecreeToText()
        {
            if (MeetsBuildingDecree.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(MeetsBuildingDecree.Value);
        }

        /// <summary>
        /// HasValue form of the presence test; false is still shown as a real answer.
        /// </summary>
        private bool MeetsBuildingDecreeIsVisible()
        {
            return MeetsBuildingDecree.HasValue;
        }

        //  ===================================================================================================================

        [Display(Name = "BuildingTimeConstantCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "h")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingTimeConstantIsVisible")]
        public double? BuildingTimeConstant
        {
            // Stored as given; the hour unit is only a display attribute.
            get { return _buildingTimeConstant; }
            set { _buildingTimeConstant = value; }
        }

        /// <summary>
        /// Presence test for the time constant; zero counts as present.
        /// </summary>
        private bool BuildingTimeConstantIsVisible()
        {
            return BuildingTimeConstant != null;
        }

        //  ===================================================================================================================

        [Visible(false, "BaseDesignOutsideTemperatureIsVisible")]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyBeforeDesignOutsideTemperature => Resources.EmptyValue;

        /// <summary>
        /// The spacer property above is tied to BaseDesignOutsideTemperatureIsVisible, so the blank
        /// line before this temperature appears only when a base design temperature was set.
        /// </summary>
        [Display(Name = "BaseDesignOutsideTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "BaseDesignOutsideTemperatureIsVisible")]
        public AirTemperature? BaseDesignOutsideTemperature
        {
            get { return _baseDesignOutsideTemperature; }
            set { _baseDesignOutsideTemperature = value; }
        }

        /// <summary>
        /// Shared by this row and EmptyBeforeDesignOutsideTemperature; changing it moves both.
        /// </summary>
        private bool BaseDesignOutsideTemperatureIsVisible()
        {
            return BaseDesignOutsideTemperature != null;
        }

        //  ===================================================================================================================

        [Display(Name = "CorrectionTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "CorrectionTemperatureIsVisible")]
        public AirTemperatureRise? CorrectionTemperature
        {
            // Correction value typed as a temperature rise in kelvin rather than as a temperature.
            // No arithmetic links it to the base or the resulting outside temperature here: all
            // three are set independently.
            get { return _correctionTemperature; }
            set { _correctionTemperature = value; }
        }

        /// <summary>
        /// Presence test; independent of the two temperature rows around it.
        /// </summary>
        private bool CorrectionTemperatureIsVisible()
        {
            return CorrectionTemperature != null;
        }

        //  ===================================================================================================================

        [Display(Name = "OutsideTemperatureCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "OutsideTemperatureIsVisible")]
        public AirTemperature? OutsideTemperature
        {
            get { return _outsideTemperature; }
            set { _outsideTemperature = value; }
        }

        /// <summary>
        /// Also named by the EmptyAfterOutsideTemperature spacer declared further down, so this
        /// test controls two rows.
        /// </summary>
        private bool OutsideTemperatureIsVisible()
        {
            return OutsideTemperature != null;
        }

        //  ===================================================================================================================

        [Display(Name = "IsNotStonyCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsNotStonyToText")]
        [Visible(false, "IsNotStonyIsVisible")]
        public bool? IsNotStony
        {
            get { return _isNotStony; }
            set { _isNotStony = value; }
        }

        /// <summary>
        /// Yes/No text for the flag; the guard keeps .Value from being read on an empty value.
        /// </summary>
        private string ConvertIsNotStonyToText()
        {
            if (IsNotStony.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(IsNotStony.Value);
        }

        /// <summary>
        /// Presence only; a false value still qualifies.
        /// </summary>
        private bool IsNotStonyIsVisible()
        {
            return IsNotStony != null;
        }

        //  ===================================================================================================================

        [Display(Name = "SystemUseCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "SystemUseIsVisible")]
        public SystemIntegrationType? SystemUse
        {
            get { return _systemUse; }
            set { _systemUse = value; }
        }

        /// <summary>
        /// Also used by EmptyBeforeSystemUse, declared after this property, so that spacer follows
        /// the same presence rule as SystemUse.
        /// </summary>
        private bool SystemUseIsVisible()
        {
            return SystemUse != null;
        }

        //  ===================================================================================================================

        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, "SystemUseIsVisible")]
        public string EmptyBeforeSystemUse => Resources.EmptyValue;

        //  ===================================================================================================================

        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, "OutsideTemperatureIsVisible")]
        public string EmptyAfterOutsideTemperature => Resources.EmptyValue;

        //  ===================================================================================================================

        [Display(Name = "CheckMinimumRequirementsBuildingDecreeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertCheckMinimumRequirementsBuildingDecreeToText")]
        [Visible(false, "CheckMinimumRequirementsBuildingDecreeIsVisible")]
        public bool? CheckMinimumRequirementsBuildingDecree
        {
            // Plain storage; the flag is only displayed and serialized in this class and takes no
            // part in any calculation here.
            get { return _checkMinimumRequirementsBuildingDecree; }
            set { _checkMinimumRequirementsBuildingDecree = value; }
        }

        /// <summary>
        /// Uses == null where the sibling converters use HasValue == false. The result is the same:
        /// null for an unset flag, Yes/No text otherwise.
        /// </summary>
        private string ConvertCheckMinimumRequirementsBuildingDecreeToText()
        {
            if (CheckMinimumRequirementsBuildingDecree == null)
            {
                return null;
            }

            return ConvertBoolToText(CheckMinimumRequirementsBuildingDecree.Value);
        }

        /// <summary>
        /// Presence test; a stored false still qualifies.
        /// </summary>
        private bool CheckMinimumRequirementsBuildingDecreeIsVisible()
        {
            return CheckMinimumRequirementsBuildingDecree != null;
        }

        //  ===================================================================================================================

        [Display(Name = "BuildingKindCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingKindIsVisible")]
        public BuildingKind? BuildingKind
        {
            get { return _buildingKind; }
            set { _buildingKind = value; }
        }

        /// <summary>
        /// Also controls the EmptyAfterBuildingKind spacer declared below.
        /// </summary>
        private bool BuildingKindIsVisible()
        {
            return BuildingKind != null;
        }

        //  ===================================================================================================================

        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, "BuildingKindIsVisible")]
        public string EmptyAfterBuildingKind => Resources.EmptyValue;

        //  ===================================================================================================================

        [Display(Name = "HasSlabOnGroundCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasSlabOnGroundToText")]
        [Visible(false, "HasSlabOnGroundIsVisible")]
        public bool? HasSlabOnGround
        {
            get { return _hasSlabOnGround; }
            set { _hasSlabOnGround = value; }
        }

        /// <summary>
        /// Yes/No text for the slab flag; null stays null.
        /// </summary>
        private string ConvertHasSlabOnGroundToText()
        {
            if (HasSlabOnGround.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(HasSlabOnGround.Value);
        }

        /// <summary>
        /// Controls both this row and the EmptyAfterGroundData spacer further down. That spacer
        /// therefore depends on the slab flag alone, not on the ground-water or gross ground
        /// values. Example: with HasSlabOnGround null and GrossBuildingPerimeter = 40.0, the
        /// perimeter test gives true while the spacer's test gives false.
        /// </summary>
        private bool HasSlabOnGroundIsVisible()
        {
            return HasSlabOnGround.HasValue;
        }

        //  ===================================================================================================================

        [Display(Name = "GroundWaterLevelCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "GroundWaterLevelIsVisible")]
        public GroundWaterLevel? GroundWaterLevel
        {
            get { return _groundWaterLevel; }
            set { _groundWaterLevel = value; }
        }

        /// <summary>
        /// Enum presence test; it does not consult HasSlabOnGround.
        /// </summary>
        private bool GroundWaterLevelIsVisible()
        {
            return GroundWaterLevel != null;
        }

        //  ===================================================================================================================

        [Display(Name = "GrossBuildingGroundAreaCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "GrossBuildingGroundAreaIsVisible")]
        public double? GrossBuildingGroundArea
        {
            get { return _grossBuildingGroundArea; }
            set { _grossBuildingGroundArea = value; }
        }

        /// <summary>
        /// Presence test for the gross ground area; it is not tied to the slab flag.
        /// </summary>
        private bool GrossBuildingGroundAreaIsVisible()
        {
            return GrossBuildingGroundArea != null;
        }

        //  ===================================================================================================================

        [Display(Name = "GrossBuildingPerimeterCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "GrossBuildingPerimeterIsVisible")]
        public double? GrossBuildingPerimeter
        {
            get { return _grossBuildingPerimeter; }
            set { _grossBuildingPerimeter = value; }
        }

        /// <summary>
        /// Presence test for the perimeter, which is stored separately from the ground area, with
        /// no consistency check between them.
        /// </summary>
        private bool GrossBuildingPerimeterIsVisible()
        {
            return GrossBuildingPerimeter != null;
        }

        //  ===================================================================================================================

        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        [Visible(false, "HasSlabOnGroundIsVisible")]
        public string EmptyAfterGroundData => Resources.EmptyValue;

        //  ===================================================================================================================

        [Display(Name = "BuildingLengthCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingLengthIsVisible")]
        public double? BuildingLength
        {
            // The length, width and height properties are independent values: nothing here derives
            // the gross volume or ground area from them.
            get { return _buildingLength; }
            set { _buildingLength = value; }
        }

        /// <summary>
        /// True once a length is stored, whether or not width and height are.
        /// </summary>
        private bool BuildingLengthIsVisible()
        {
            return BuildingLength != null;
        }

        //  ===================================================================================================================

        [Display(Name = "BuildingWidthCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingWidthIsVisible")]
        public double? BuildingWidth
        {
            get { return _buildingWidth; }
            set { _buildingWidth = value; }
        }

        /// <summary>
        /// Presence test for the width; zero passes.
        /// </summary>
        private bool BuildingWidthIsVisible()
        {
            return BuildingWidth != null;
        }

        //  ===================================================================================================================

        [Display(Name = "BuildingHeightCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "BuildingHeightIsVisible")]
        public double? BuildingHeight
        {
            get { return _buildingHeight; }
            set { _buildingHeight = value; }
        }

        /// <summary>
        /// Presence test for the height; zero passes.
        /// </summary>
        private bool BuildingHeightIsVisible()
        {
            return BuildingHeight != null;
        }

        //  ===================================================================================================================

        [Display(Name = "Qv10TypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "Qv10TypeIsVisible")]
        public Qv10Type? Qv10Type
        {
            get { return _qv10Type; }
            set { _qv10Type = value; }
        }

        /// <summary>
        /// Enum presence test; it does not require MeasuredQv10 or SpecificQv10 to be set.
        /// </summary>
        private bool Qv10TypeIsVisible()
        {
            return Qv10Type != null;
        }

        //  ===================================================================================================================

        [Display(Name = "YearOfConstructionCaption", GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, "YearOfConstructionIsVisible")]
        public int? YearOfConstruction
        {
            // Year stored as int with format "0" and the unit "-". No range is enforced, so any
            // int is accepted.
            get { return _yearOfConstruction; }
            set { _yearOfConstruction = value; }
        }

        /// <summary>
        /// Presence test only; the value range is not checked.
        /// </summary>
        private bool YearOfConstructionIsVisible()
        {
            return YearOfConstruction != null;
        }

        //  ===================================================================================================================

        [Display(Name = "MeasuredQv10Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "MeasuredQv10IsVisible")]
        public double? MeasuredQv10
        {
            // Measured value in dm³/s. It is kept separately from the specific value per area
            // below, and neither is derived from the other here.
            get { return _measuredQv10; }
            set { _measuredQv10 = value; }
        }

        /// <summary>
        /// Presence test for the measured value.
        /// </summary>
        private bool MeasuredQv10IsVisible()
        {
            return MeasuredQv10 != null;
        }

        //  ===================================================================================================================

        [Display(Name = "SpecificQv10Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/(s.m² Ag)")]
        [MemberDisplayFormat(DataFormatString = "0.0000", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificQv10IsVisible")]
        public double? SpecificQv10
        {
            // Shown with four decimals in dm³/(s.m² Ag), the same unit and precision as
            // SpecificQv10Calculated, SpecificQv10CalculatedNonResidential and
            // SpecificAirFlowRate.
            get { return _specificQv10; }
            set { _specificQv10 = value; }
        }

        /// <summary>
        /// True once a specific value is stored, regardless of Qv10Type.
        /// </summary>
        private bool SpecificQv10IsVisible()
        {
            return SpecificQv10 != null;
        }

        //  ===================================================================================================================

        [Display(Name = "WindPressureCorrectionFactorCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "WindPressureCorrectionFactorIsVisible")]
        public double? WindPressureCorrectionFactor
        {
            // The dimensionless wind and influence factors that follow all use "0.0" and the unit
            // "-". Each is stored independently.
            get { return _windPressureCorrectionFactor; }
            set { _windPressureCorrectionFactor = value; }
        }

        private bool WindPressureCorrectionFactorIsVisible()
        {
            // Presence test for the wind pressure factor.
            return WindPressureCorrectionFactor != null;
        }

        //  ===================================================================================================================

        [Display(Name = "WindPressureDistributionCorrectionFactorCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "WindPressureDistributionCorrectionFactorIsVisible")]
        public double? WindPressureDistributionCorrectionFactor
        {
            get { return _windPressureDistributionCorrectionFactor; }
            set { _windPressureDistributionCorrectionFactor = value; }
        }

        private bool WindPressureDistributionCorrectionFactorIsVisible()
        {
            // Presence test for the distribution factor; independent of the factor above.
            return WindPressureDistributionCorrectionFactor != null;
        }

        //  ===================================================================================================================

        [Display(Name = "InfluenceFactorLocationCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "InfluenceFactorLocationIsVisible")]
        public double? InfluenceFactorLocation
        {
            get { return _influenceFactorLocation; }
            set { _influenceFactorLocation = value; }
        }

        private bool InfluenceFactorLocationIsVisible()
        {
            // Presence test for the location factor.
            return InfluenceFactorLocation != null;
        }

        //  ===================================================================================================================

        [Display(Name = "InfluenceFactorConstructionYearCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "InfluenceFactorConstructionYearIsVisible")]
        public double? InfluenceFactorConstructionYear
        {
            get { return _influenceFactorConstructionYear; }
            set { _influenceFactorConstructionYear = value; }
        }

        private bool InfluenceFactorConstructionYearIsVisible()
        {
            // Presence test for the construction-year factor. It does not depend on
            // YearOfConstruction being set.
            return InfluenceFactorConstructionYear != null;
        }

        //  ===================================================================================================================

        [Display(Name = "IndustrialBuildingShapeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, "IndustrialBuildingShapeIsVisible")]
        public IndustrialBuildingShape? IndustrialBuildingShape
        {
            get { return _industrialBuildingShape; }
            set { _industrialBuildingShape = value; }
        }

        private bool IndustrialBuildingShapeIsVisible()
        {
            // Enum presence test; it is not tied to BuildingKind.
            return IndustrialBuildingShape != null;
        }

        //  ===================================================================================================================

        [Display(Name = "HasOppositeDoorsCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasOppositeDoorsToText")]
        [Visible(false, "HasOppositeDoorsIsVisible")]
        public bool? HasOppositeDoors
        {
            get { return _hasOppositeDoors; }
            set { _hasOppositeDoors = value; }
        }

        /// <summary>
        /// Yes/No text for the door flag; an unset flag returns null.
        /// </summary>
        private string ConvertHasOppositeDoorsToText()
        {
            if (HasOppositeDoors.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(HasOppositeDoors.Value);
        }

        /// <summary>
        /// Presence test written with HasValue.
        /// </summary>
        private bool HasOppositeDoorsIsVisible()
        {
            return HasOppositeDoors.HasValue;
        }

        //  ===================================================================================================================

        [Display(Name = "SpecificQv10CalculatedCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/(s.m² Ag)")]
        [MemberDisplayFormat(DataFormatString = "0.0000", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificQv10CalculatedIsVisible")]
        public double? SpecificQv10Calculated
        {
            // Calculated counterpart of SpecificQv10, kept in its own field. Setting one never
            // changes the other.
            get { return _specificQv10Calculated; }
            set { _specificQv10Calculated = value; }
        }

        /// <summary>
        /// Presence test for the calculated value; it is read back from version 3 onwards.
        /// </summary>
        private bool SpecificQv10CalculatedIsVisible()
        {
            return SpecificQv10Calculated != null;
        }

        //  ===================================================================================================================

        [Display(Name = "SpecificQv10CalculatedNonResidentialCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/(s.m² Ag)")]
        [MemberDisplayFormat(DataFormatString = "0.0000", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificQv10CalculatedNonResidentialIsVisible")]
        public double? SpecificQv10CalculatedNonResidential
        {
            // Non-residential variant, stored separately and read back only from version 4 data.
            get { return _specificQv10CalculatedNonResidential; }
            set { _specificQv10CalculatedNonResidential = value; }
        }

        /// <summary>
        /// Null for objects loaded from version 1 to 3, so this test is false for them until a
        /// value is assigned.
        /// </summary>
        private bool SpecificQv10CalculatedNonResidentialIsVisible()
        {
            return SpecificQv10CalculatedNonResidential != null;
        }

        //  ===================================================================================================================

        [Display(Name = "SpecificAirFlowRateCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/(s.m² Ag)")]
        [MemberDisplayFormat(DataFormatString = "0.0000", NullDisplayText = NullDisplayText)]
        [Visible(false, "SpecificAirFlowRateIsVisible")]
        public double? SpecificAirFlowRate
        {
            // Per-area flow rate, shown with four decimals like the Qv10 values.
            get { return _specificAirFlowRate; }
            set { _specificAirFlowRate = value; }
        }

        /// <summary>
        /// Presence test; a zero flow rate still qualifies.
        /// </summary>
        private bool SpecificAirFlowRateIsVisible()
        {
            return SpecificAirFlowRate != null;
        }

        //  ===================================================================================================================

        [Display(Name = "TotalAirFlowRateCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, "TotalAirFlowRateIsVisible")]
        public double? TotalAirFlowRate
        {
            // Total flow rate in dm³/s with two decimals. It is not computed from
            // SpecificAirFlowRate here.
            get { return _totalAirFlowRate; }
            set { _totalAirFlowRate = value; }
        }

        /// <summary>
        /// Presence test for the total flow rate.
        /// </summary>
        private bool TotalAirFlowRateIsVisible()
        {
            return TotalAirFlowRate != null;
        }

        //  ===================================================================================================================

        [Display(Name = "HasSeparateGeneratorsPerZoneCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertHasSeparatedHeatGenerationToText")]
        [Visible(false, "HasSeparatedHeatGenerationIsVisible")]
        public bool? HasSeparatedHeatGeneration
        {
            // Its caption resource name differs from the property name, so searching for one will
            // not find the other.
            get { return _hasSeparatedHeatGeneration; }
            set { _hasSeparatedHeatGeneration = value; }
        }

        /// <summary>
        /// Yes/No text for the heat-generation flag; the guard prevents reading .Value on null.
        /// </summary>
        private string ConvertHasSeparatedHeatGenerationToText()
        {
            if (HasSeparatedHeatGeneration.HasValue == false)
            {
                return null;
            }

            return ConvertBoolToText(HasSeparatedHeatGeneration.Value);
        }

        /// <summary>
        /// Presence test written with HasValue.
        /// </summary>
        private bool HasSeparatedHeatGenerationIsVisible()
        {
            return HasSeparatedHeatGeneration.HasValue;
        }

        //  ===================================================================================================================

        [Display(Name = "FractionZInfiltrationNonResidentialCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, "FractionZInfiltrationNonResidentialIsVisible")]
        public double? FractionZInfiltrationNonResidential
        {
            // Declares its format through the standard DisplayFormat attribute rather than
            // MemberDisplayFormat, unlike the other numeric rows. Both attributes carry a
            // DataFormatString and a NullDisplayText.
            get { return _fractionZInfiltrationNonResidential; }
            set { _fractionZInfiltrationNonResidential = value; }
        }

        /// <summary>
        /// Null for data saved before version 4, so this test is false after loading such data.
        /// </summary>
        private bool FractionZInfiltrationNonResidentialIsVisible()
        {
            return FractionZInfiltrationNonResidential != null;
        }

        //  ===================================================================================================================

        private static string ConvertBoolToText(bool boolean)
        {
            // Shared by every Yes/No converter above. It is static because it reads only
            // resources: true yields Resources.Yes and false yields Resources.No. Changing these
            // resources changes every flag row except the heat-content one.
            return boolean ? Resources.Yes : Resources.No;
        }

        //  ===================================================================================================================

        #region ISerializable-members

        private const int LatestVersion = 4;
        /// <summary>
        /// LatestVersion is the layout that GetObjectData writes. Raising it requires a new
        /// LoadVersionN that first calls the previous loader, a matching case in the constructor's
        /// switch, and the new fields added to GetObjectData. _version is readonly, so only
        /// constructors assign it.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Constructor for new instances. Every nullable field starts null, so each presence test
        /// returns false until a value is assigned.
        /// </summary>
        public BuildingConditionsData()
        {
            _version = LatestVersion;
        }

        /// <summary>
        /// Deserialization constructor, called with the entries that GetObjectData wrote. It reads
        /// the stored version first and runs the loader for exactly that layout. Each loader reads
        /// its own additions after calling the one before, so a version-4 load reads all four
        /// groups.
        /// </summary>
        protected BuildingConditionsData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetInt32 throws when the '_version' entry is absent, so data
            // without it cannot be restored through this constructor.
            _version = info.GetInt32("_version");
            // A version outside 1 to 4 matches no case, so no field is read. The object keeps the
            // defaults: null in every nullable field and the enum default in _buildingType.
            switch (_version)
            {
                // Version-1 data lacks the later keys, so only its own loader runs, and the fields
                // added in versions 2 to 4 stay null.
                case 1:
                    LoadVersionOne(info);
                    break;
                case 2:
                    LoadVersionTwo(info);
                    break;
                case 3:
                    LoadVersionThree(info);
                    break;
                case 4:
                    LoadVersionFour(info);
                    break;
            }
            // Overwrites the stored version after loading, so an object read from version 1
            // reports version 4. GetObjectData writes the constant anyway, so the next save always
            // uses the current layout.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads the original field set. Each key is the field's own name through nameof, matching
        /// the name GetObjectData writes, and each type argument must match the field's type. Every
        /// later loader calls this first, so it runs for every supported version.
        /// </summary>
        private void LoadVersionOne(SerializationInfo info)
        {
            // Version 1
            _buildingType = info.GetBackingFieldValue<ResultsBuildingType>(nameof(_buildingType));
            // Fields such as _isUnheated, _usageArea or _systemUse are not requested here, because
            // version-1 data does not contain them.
            _buildingShapeType = info.GetBackingFieldValue<ResultsBuildingShapeType?>(nameof(_buildingShapeType));
            _facadeType = info.GetBackingFieldValue<FacadeType?>(nameof(_facadeType));
            _buildingLocation = info.GetBackingFieldValue<BuildingLocation?>(nameof(_buildingLocation));
            _isElderlyHome = info.GetBackingFieldValue<bool?>(nameof(_isElderlyHome));
            _hasStandardOutsideTemperature = info.GetBackingFieldValue<bool?>(nameof(_hasStandardOutsideTemperature));
            _hasDetailedHeatContentDetermination = info.GetBackingFieldValue<bool?>(nameof(_hasDetailedHeatContentDetermination));
            _thermalMassType = info.GetBackingFieldValue<ThermalMassTypeBuilding?>(nameof(_thermalMassType));
            _grossBuildingVolume = info.GetBackingFieldValue<VolumeInMeter3?>(nameof(_grossBuildingVolume));
            _meetsBuildingDecree = info.GetBackingFieldValue<bool?>(nameof(_meetsBuildingDecree));
            _buildingTimeConstant = info.GetBackingFieldValue<double?>(nameof(_buildingTimeConstant));
            _baseDesignOutsideTemperature = info.GetBackingFieldValue<AirTemperature?>(nameof(_baseDesignOutsideTemperature));
            _correctionTemperature = info.GetBackingFieldValue<AirTemperatureRise?>(nameof(_correctionTemperature));
            _outsideTemperature = info.GetBackingFieldValue<AirTemperature?>(nameof(_outsideTemperature));
            _checkMinimumRequirementsBuildingDecree = info.GetBackingFieldValue<bool?>(nameof(_checkMinimumRequirementsBuildingDecree));
            _buildingKind = info.GetBackingFieldValue<BuildingKind?>(nameof(_buildingKind));
            _hasSlabOnGround = info.GetBackingFieldValue<bool?>(nameof(_hasSlabOnGround));
            _groundWaterLevel = info.GetBackingFieldValue<GroundWaterLevel?>(nameof(_groundWaterLevel));
            _grossBuildingGroundArea = info.GetBackingFieldValue<double?>(nameof(_grossBuildingGroundArea));
            _grossBuildingPerimeter = info.GetBackingFieldValue<double?>(nameof(_grossBuildingPerimeter));
            _buildingLength = info.GetBackingFieldValue<double?>(nameof(_buildingLength));
            _buildingWidth = info.GetBackingFieldValue<double?>(nameof(_buildingWidth));
            _buildingHeight = info.GetBackingFieldValue<double?>(nameof(_buildingHeight));
            _qv10Type = info.GetBackingFieldValue<Qv10Type?>(nameof(_qv10Type));
            _yearOfConstruction = info.GetBackingFieldValue<int?>(nameof(_yearOfConstruction));
            _measuredQv10 = info.GetBackingFieldValue<double?>(nameof(_measuredQv10));
            _specificQv10 = info.GetBackingFieldValue<double?>(nameof(_specificQv10));
            _windPressureCorrectionFactor = info.GetBackingFieldValue<double?>(nameof(_windPressureCorrectionFactor));
            _windPressureDistributionCorrectionFactor = info.GetBackingFieldValue<double?>(nameof(_windPressureDistributionCorrectionFactor));
            _influenceFactorLocation = info.GetBackingFieldValue<double?>(nameof(_influenceFactorLocation));
            _influenceFactorConstructionYear = info.GetBackingFieldValue<double?>(nameof(_influenceFactorConstructionYear));
        }

        /// <summary>
        /// Version 2 adds only _systemUse to the version-1 set.
        /// </summary>
        private void LoadVersionTwo(SerializationInfo info)
        {
            // Calling the older loader first keeps the reads cumulative, so nothing from version 1
            // is skipped.
            LoadVersionOne(info);
            // Version 2
            _systemUse = info.GetBackingFieldValue<SystemIntegrationType?>(nameof(_systemUse));
        }

        /// <summary>
        /// Version 3 adds the unheated flags, the area and floor inputs, _isNotStony, and the group
        /// of industrial shape, door and airflow values. It runs LoadVersionTwo first, which in
        /// turn runs LoadVersionOne.
        /// </summary>
        private void LoadVersionThree(SerializationInfo info)
        {
            LoadVersionTwo(info);
            // Version 3
            _isUnheated = info.GetBackingFieldValue<bool?>(nameof(_isUnheated));
            _isUnheatedOutsideThermalEnvelope = info.GetBackingFieldValue<bool?>(nameof(_isUnheatedOutsideThermalEnvelope));
            _usageArea = info.GetBackingFieldValue<double?>(nameof(_usageArea));
            _averageUValue = info.GetBackingFieldValue<double?>(nameof(_averageUValue));
            _habitableSpaceArea = info.GetBackingFieldValue<double?>(nameof(_habitableSpaceArea));
            _habitableSpaceWithDecentralizedHeatRecoveryArea = info.GetBackingFieldValue<double?>(nameof(_habitableSpaceWithDecentralizedHeatRecoveryArea));
            _numberOfFloors = info.GetBackingFieldValue<int?>(nameof(_numberOfFloors));
            _isNotStony = info.GetBackingFieldValue<bool?>(nameof(_isNotStony));

            // Second group of version-3 reads. _specificQv10CalculatedNonResidential is written
            // next to these entries but is read only in LoadVersionFour.
            _industrialBuildingShape = info.GetBackingFieldValue<IndustrialBuildingShape?>(nameof(_industrialBuildingShape));
            _hasOppositeDoors = info.GetBackingFieldValue<bool?>(nameof(_hasOppositeDoors));
            _specificQv10Calculated = info.GetBackingFieldValue<double?>(nameof(_specificQv10Calculated));
            _specificAirFlowRate = info.GetBackingFieldValue<double?>(nameof(_specificAirFlowRate));
            _totalAirFlowRate = info.GetBackingFieldValue<double?>(nameof(_totalAirFlowRate));
            _hasSeparatedHeatGeneration = info.GetBackingFieldValue<bool?>(nameof(_hasSeparatedHeatGeneration));
        }

        /// <summary>
        /// Latest loader. After the whole version-3 chain it reads the two non-residential values,
        /// so a version-4 load restores every field that GetObjectData writes.
        /// </summary>
        private void LoadVersionFour(SerializationInfo info)
        {
            LoadVersionThree(info);

            // Version 4
            _specificQv10CalculatedNonResidential = info.GetBackingFieldValue<double?>(nameof(_specificQv10CalculatedNonResidential));
            _fractionZInfiltrationNonResidential = info.GetBackingFieldValue<double?>(nameof(_fractionZInfiltrationNonResidential));
        }

        /// <summary>
        /// Writes the version number and then every field under its nameof key, always in the
        /// current layout, whatever version the object was loaded from. It is virtual, so a derived
        /// class can add its own entries; an override that does not call this base method leaves
        /// out every key the loaders expect.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Written under the same '_version' key the deserialization constructor reads first.
            // The value is the constant, not the _version field.
            info.AddValue("_version", LatestVersion);
            // The entries are added in field declaration order. Each Add call is paired with a Get
            // call through the name passed to it, so the key and the type requested on load must
            // match.
            info.AddBackingFieldValue(nameof(_buildingType), _buildingType);
            info.AddBackingFieldValue(nameof(_isUnheated), _isUnheated);
            info.AddBackingFieldValue(nameof(_isUnheatedOutsideThermalEnvelope), _isUnheatedOutsideThermalEnvelope);
            info.AddBackingFieldValue(nameof(_buildingShapeType), _buildingShapeType);
            info.AddBackingFieldValue(nameof(_facadeType), _facadeType);
            info.AddBackingFieldValue(nameof(_buildingLocation), _buildingLocation);
            info.AddBackingFieldValue(nameof(_isElderlyHome), _isElderlyHome);
            info.AddBackingFieldValue(nameof(_usageArea), _usageArea);
            info.AddBackingFieldValue(nameof(_averageUValue), _averageUValue);
            info.AddBackingFieldValue(nameof(_habitableSpaceArea), _habitableSpaceArea);
            info.AddBackingFieldValue(nameof(_habitableSpaceWithDecentralizedHeatRecoveryArea), _habitableSpaceWithDecentralizedHeatRecoveryArea);
            info.AddBackingFieldValue(nameof(_numberOfFloors), _numberOfFloors);
            info.AddBackingFieldValue(nameof(_hasStandardOutsideTemperature), _hasStandardOutsideTemperature);
            info.AddBackingFieldValue(nameof(_hasDetailedHeatContentDetermination), _hasDetailedHeatContentDetermination);
            info.AddBackingFieldValue(nameof(_thermalMassType), _thermalMassType);
            info.AddBackingFieldValue(nameof(_grossBuildingVolume), _grossBuildingVolume);
            info.AddBackingFieldValue(nameof(_meetsBuildingDecree), _meetsBuildingDecree);
            info.AddBackingFieldValue(nameof(_buildingTimeConstant), _buildingTimeConstant);
            info.AddBackingFieldValue(nameof(_baseDesignOutsideTemperature), _baseDesignOutsideTemperature);
            info.AddBackingFieldValue(nameof(_correctionTemperature), _correctionTemperature);
            info.AddBackingFieldValue(nameof(_outsideTemperature), _outsideTemperature);
            info.AddBackingFieldValue(nameof(_isNotStony), _isNotStony);
            info.AddBackingFieldValue(nameof(_systemUse), _systemUse);
            info.AddBackingFieldValue(nameof(_checkMinimumRequirementsBuildingDecree), _checkMinimumRequirementsBuildingDecree);
            info.AddBackingFieldValue(nameof(_buildingKind), _buildingKind);
            info.AddBackingFieldValue(nameof(_hasSlabOnGround), _hasSlabOnGround);
            info.AddBackingFieldValue(nameof(_groundWaterLevel), _groundWaterLevel);
            info.AddBackingFieldValue(nameof(_grossBuildingGroundArea), _grossBuildingGroundArea);
            info.AddBackingFieldValue(nameof(_grossBuildingPerimeter), _grossBuildingPerimeter);
            info.AddBackingFieldValue(nameof(_buildingLength), _buildingLength);
            info.AddBackingFieldValue(nameof(_buildingWidth), _buildingWidth);
            info.AddBackingFieldValue(nameof(_buildingHeight), _buildingHeight);
            info.AddBackingFieldValue(nameof(_qv10Type), _qv10Type);
            info.AddBackingFieldValue(nameof(_yearOfConstruction), _yearOfConstruction);
            info.AddBackingFieldValue(nameof(_measuredQv10), _measuredQv10);
            info.AddBackingFieldValue(nameof(_specificQv10), _specificQv10);
            info.AddBackingFieldValue(nameof(_windPressureCorrectionFactor), _windPressureCorrectionFactor);
            info.AddBackingFieldValue(nameof(_windPressureDistributionCorrectionFactor), _windPressureDistributionCorrectionFactor);
            info.AddBackingFieldValue(nameof(_influenceFactorLocation), _influenceFactorLocation);
            info.AddBackingFieldValue(nameof(_influenceFactorConstructionYear), _influenceFactorConstructionYear);
            info.AddBackingFieldValue(nameof(_industrialBuildingShape), _industrialBuildingShape);
            info.AddBackingFieldValue(nameof(_hasOppositeDoors), _hasOppositeDoors);
            info.AddBackingFieldValue(nameof(_specificQv10Calculated), _specificQv10Calculated);

            // This version-4 entry sits among the version-3 ones. Its position has no effect,
            // because each value is paired with its name when read.
            info.AddBackingFieldValue(nameof(_specificQv10CalculatedNonResidential), _specificQv10CalculatedNonResidential);
            info.AddBackingFieldValue(nameof(_specificAirFlowRate), _specificAirFlowRate);
            info.AddBackingFieldValue(nameof(_totalAirFlowRate), _totalAirFlowRate);
            info.AddBackingFieldValue(nameof(_hasSeparatedHeatGeneration), _hasSeparatedHeatGeneration);
            // Final entry. A new field needs its own line here as well as a read in the newest
            // loader.
            info.AddBackingFieldValue(nameof(_fractionZInfiltrationNonResidential), _fractionZInfiltrationNonResidential);
        }
        #endregion
    }
}
