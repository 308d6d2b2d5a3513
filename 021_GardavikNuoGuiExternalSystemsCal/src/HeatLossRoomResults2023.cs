/*
 * Holds one room's heat loss calculation results as mostly nullable values. Each value is exposed
 * through a property whose attributes supply a resource caption, a unit, a number format, a column
 * width and, for most rows, a predicate method named for visibility. Most predicates only test
 * whether their own value is set, so a row appears when that value was filled in. A few rows
 * combine values: the two thermal envelope flags exclude each other, HasHeatingSystem is derived
 * from two heating types, and HasNoDesignPower masks the design power rows. Persistence uses
 * ISerializable: GetObjectData writes a version number and every backing field by name, and the
 * deserializing constructor reads that number and runs a chain of loaders, each adding the keys of
 * one version.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// A plain data holder with no calculation of its own: every setter stores its value unchecked.
    /// The only derived values are HasHeatingSystem, IssoPublicationShortDescription, the masking
    /// of the design power rows, and the fixed spacer and label texts. Because the class implements
    /// ISerializable, the formatter does not copy fields on its own. Only what GetObjectData writes
    /// and the loaders read survives a round trip, so a new stored field needs a key on both sides.
    /// </summary>
    [Serializable]
    public class HeatLossRoomResults2023 : ISerializable
    {
        #region Fields

        /// <summary>
        /// One placeholder text passed to every NullDisplayText setting in the class, so all unset
        /// values share it and changing it here changes each of them at once.
        /// </summary>
        private const string NullDisplayText = "---";

        /// <summary>
        /// Written by GetObjectData on every save, and also the highest case the deserializing
        /// constructor handles. Example: an object read from a version 2 stream keeps _version 2
        /// but is written back as 4, with the fields version 2 lacked saved at their defaults.
        /// Raising this number needs a new loader that first calls LoadVersionFour, a matching case
        /// in the constructor, and the new keys in GetObjectData.
        /// </summary>
        private const int LatestVersion = 4;
        /// <summary>
        /// Version of the stream this instance was read from. It is assigned only in the
        /// deserializing constructor, so it stays 0 for objects made with the parameterless
        /// constructor. It selects the loader and is never consulted when writing.
        /// </summary>
        private readonly int _version;

        #endregion

        #region Room

        /// <summary>
        /// Not nullable, unlike most fields here, and it has no visibility predicate or null
        /// placeholder of its own. LoadVersionOne reads it, so every supported stream version
        /// restores it.
        /// </summary>
        private RoomType _roomType;
        [Display(Name = "RoomTypeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public RoomType RoomType
        {
            get => _roomType;
            set => _roomType = value;
        }

        /// <summary>
        /// A three-state flag: null hides the row, while true or false shows it as the Yes or No
        /// resource text through ConvertIsUnheatedOutsideThermalEnvelopeToText. Whenever it is set,
        /// it also hides the IsOutsideThermalEnvelope row; see IsOutsideThermalEnvelopeIsVisible.
        /// Only LoadVersionThree and later read it, so it stays null for version 1 and 2 data.
        /// </summary>
        private bool? _isUnheatedOutsideThermalEnvelope;
        [Display(Name = "IsUnheatedRoomOutsideThermalEnvelopeCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsUnheatedOutsideThermalEnvelopeToText))]
        [Visible(false, nameof(IsUnheatedOutsideThermalEnvelopeIsVisible))]
        public bool? IsUnheatedOutsideThermalEnvelope
        {
            get => _isUnheatedOutsideThermalEnvelope;
            set => _isUnheatedOutsideThermalEnvelope = value;
        }

        /// <summary>
        /// Returns null for an unset flag instead of calling ConvertBoolToText, so the null
        /// placeholder can take effect. Otherwise it yields the Yes or No resource text.
        /// </summary>
        private string ConvertIsUnheatedOutsideThermalEnvelopeToText()
        {
            if (!IsUnheatedOutsideThermalEnvelope.HasValue)
            {
                return null;
            }
            return ConvertBoolToText(IsUnheatedOutsideThermalEnvelope.Value);
        }

        /// <summary>
        /// Named in the Visible attribute above. IsOutsideThermalEnvelopeIsVisible also calls it,
        /// so changing this condition changes which of the two envelope rows can appear.
        /// </summary>
        private bool IsUnheatedOutsideThermalEnvelopeIsVisible() => IsUnheatedOutsideThermalEnvelope.HasValue;
        #endregion

        /// <summary>
        /// Shown only when set. It is read from version 3 streams onward, so older data leaves it
        /// null and the row hidden. Unlike most rows, its Display attribute has no GroupName.
        /// </summary>
        private UsageFunction? _usageFunction;
        [Display(Name = "UsageFunctionCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(UsageFunctionIsVisible))]
        public UsageFunction? UsageFunction
        {
            get => _usageFunction;
            set => _usageFunction = value;
        }

        private bool UsageFunctionIsVisible()
        {
            return UsageFunction.HasValue;
        }

        /// <summary>
        /// Independent of UsageFunction: each predicate tests only its own value, so the detailed
        /// row can show while the general one is hidden, or the other way round.
        /// </summary>
        private DetailedUsageFunction? _detailedUsageFunction;
        [Display(Name = "DetailedUsageFunctionCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(DetailedUsageFunctionIsVisible))]
        public DetailedUsageFunction? DetailedUsageFunction
        {
            get => _detailedUsageFunction;
            set => _detailedUsageFunction = value;
        }

        private bool DetailedUsageFunctionIsVisible() => this.DetailedUsageFunction.HasValue;

        /// <summary>
        /// Free text rather than an enum. Its predicate uses string.IsNullOrEmpty, so an empty
        /// string hides the row just as null does.
        /// </summary>
        private string _ventilationSystem;
        [Display(Name = "VentilationSystemCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(VentilationSystemIsVisible))]
        public string VentilationSystem
        {
            get => _ventilationSystem;
            set => _ventilationSystem = value;
        }

        private bool VentilationSystemIsVisible() => !string.IsNullOrEmpty(VentilationSystem);

        /// <summary>
        /// Stored and shown separately from the VentilationSystem text; this row appears whenever
        /// the nullable enum has a value, whatever the text holds.
        /// </summary>
        private VentilationSystemType? _ventilationSystemType;
        [Display(Name = "VentilationSystemTypeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(VentilationSystemTypeIsVisible))]
        public VentilationSystemType? VentilationSystemType
        {
            get => _ventilationSystemType;
            set => _ventilationSystemType = value;
        }

        private bool VentilationSystemTypeIsVisible() => VentilationSystemType.HasValue;

        /// <summary>
        /// Backed by _heatingSystemType, which is declared further down next to the Isso57 field.
        /// Besides its own row, it feeds HasHeatingSystem, where the value None counts as no
        /// heating system even though the row itself still shows. It is read from version 2 streams
        /// onward.
        /// </summary>
        [Display(Name = "HeatingSystemTypeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatingSystemTypeIsVisible))]
        public ResultsHeatingSystemType2023? HeatingSystemType
        {
            get => _heatingSystemType;
            set => _heatingSystemType = value;
        }

        private bool HeatingSystemTypeIsVisible() => HeatingSystemType.HasValue;

        /// <summary>
        /// A second, separately typed heating system value that also feeds HasHeatingSystem. It is
        /// read only from version 3 streams onward, so in version 2 data only HeatingSystemType can
        /// make HasHeatingSystem true.
        /// </summary>
        [Display(Name = "HeatingSystemTypeIsso57Caption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatingSystemTypeIsso57IsVisible))]
        public ResultsHeatingSystemTypeIsso57? HeatingSystemTypeIsso57
        {
            get => _heatingSystemTypeIsso57;
            set => _heatingSystemTypeIsso57 = value;
        }

        private bool HeatingSystemTypeIsso57IsVisible() => HeatingSystemTypeIsso57.HasValue;

        /// <summary>
        /// Backing fields for the two heating system properties above. Their names are also the
        /// serialization keys, so the strings in GetObjectData and in the loaders must stay
        /// identical to each other.
        /// </summary>
        private ResultsHeatingSystemType2023? _heatingSystemType;
        private ResultsHeatingSystemTypeIsso57? _heatingSystemTypeIsso57;

        #region CorrectionFactor

        /// <summary>
        /// Part of version 1 data, so every supported stream restores it. It uses the
        /// AirTemperature type, shown with two decimals in a 1.25 cm column, and its row is hidden
        /// while unset.
        /// </summary>
        private AirTemperature? _designTemperature;
        [Display(Name = "DesignTemperatureCaption", ShortName = "DesignTemperatureShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.25, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        [Visible(false, nameof(DesignTemperatureIsVisible))]
        public AirTemperature? DesignTemperature
        {
            get => _designTemperature;
            set => _designTemperature = value;
        }

        private bool DesignTemperatureIsVisible() => DesignTemperature.HasValue;

        /// <summary>
        /// Dimensionless (unit "-") and formatted with one decimal. It is read from version 3
        /// onward, so objects loaded from version 1 or 2 streams keep it null and hide the row.
        /// </summary>
        private double? _correctionFactor;
        [Visible(false, nameof(CorrectionFactorIsVisible))]
        [Display(Name = "CorrectionFactorCaption", ShortName = "CorrectionFactorShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public double? CorrectionFactor
        {
            get => _correctionFactor;
            set => _correctionFactor = value;
        }

        private bool CorrectionFactorIsVisible() => CorrectionFactor.HasValue;
        #endregion

        /// <summary>
        /// Read from version 2 onward. Its row competes with the IsUnheatedOutsideThermalEnvelope
        /// row; the predicate below decides between them.
        /// </summary>
        private bool? _isOutsideThermalEnvelope;
        [Display(Name = "IsOutsideThermalEnvelopeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsOutsideThermalEnvelopeCaptionToText))]
        [Visible(false, nameof(IsOutsideThermalEnvelopeIsVisible))]
        public bool? IsOutsideThermalEnvelope
        {
            get => _isOutsideThermalEnvelope;
            set => _isOutsideThermalEnvelope = value;
        }

        /// <summary>
        /// Same pattern as the other nullable-flag converters: null passes through for the
        /// placeholder, and a value becomes the Yes or No resource text.
        /// </summary>
        private string ConvertIsOutsideThermalEnvelopeCaptionToText()
        {
            if (!IsOutsideThermalEnvelope.HasValue)
            {
                return null;
            }
            return ConvertBoolToText(IsOutsideThermalEnvelope.Value);
        }

        /// <summary>
        /// Shows this row only when the flag is set and the unheated flag is not. Example:
        /// IsOutsideThermalEnvelope = true with IsUnheatedOutsideThermalEnvelope = null gives true,
        /// and the row shows. With IsUnheatedOutsideThermalEnvelope = false the second test fails
        /// and this row is hidden, even though the unheated row then reads No. So at most one of
        /// the two envelope rows appears.
        /// </summary>
        private bool IsOutsideThermalEnvelopeIsVisible() => IsOutsideThermalEnvelope.HasValue && !IsUnheatedOutsideThermalEnvelopeIsVisible();

        #region HeatLossTransmission
        /// <summary>
        /// A spacer row with a fixed resource text and no backing field or setter, so it is neither
        /// stored nor serialized. All it carries is layout: a 7.4 cm column ahead of
        /// HeatLossTransmission.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(ColumnWidth = 7.4, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public string EmptyBeforeHeatLossTransmission
        {
            get => Properties.Resources.EmptyValue;
        }

        /// <summary>
        /// Unlike the design power values below, this getter is not masked by HasNoDesignPower, so
        /// the transmission loss is still returned when design power is suppressed.
        /// </summary>
        private PowerInWatt? _heatLossTransmission;
        [Display(Name = "HeatLossTransmissionCaption", ShortName = "HeatLossTransmissionShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public PowerInWatt? HeatLossTransmission
        {
            get => _heatLossTransmission;
            set => _heatLossTransmission = value;
        }
        #endregion

        /// <summary>
        /// Computed, not stored: true when either heating system type holds a value other than
        /// None. Example: HeatingSystemType = None with HeatingSystemTypeIsso57 = null gives false.
        /// HeatingSystemType = null with HeatingSystemTypeIsso57 set to any member other than None
        /// gives true. Because it has no field, GetObjectData does not write it; after loading it
        /// follows from the two restored types.
        /// </summary>
        [Display(Name = "HasHeatingSystemCaption", ShortName = "HasHeatingSystemShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.0, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatingSystemToText))]
        public bool HasHeatingSystem    // can not be null, so no need to check for HasValue
        {
            get => (HeatingSystemType.HasValue && (HeatingSystemType.Value != ResultsHeatingSystemType2023.None))
                || (HeatingSystemTypeIsso57.HasValue && (HeatingSystemTypeIsso57.Value != ResultsHeatingSystemTypeIsso57.None));
        }

        /// <summary>
        /// No HasValue branch is needed here because HasHeatingSystem is a plain bool, so this
        /// converter always yields the Yes or No text.
        /// </summary>
        private string ConvertHasHeatingSystemToText() => ConvertBoolToText(HasHeatingSystem);

        /// <summary>
        /// Drives the masking of the design power values through PowerIsNull, where null behaves
        /// like false. It is read from version 3 onward, so design power values loaded from version
        /// 1 or 2 data are never masked.
        /// </summary>
        private bool? _hasNoDesignPower;
        [Visible(false, false)]
        public bool? HasNoDesignPower
        {
            get => _hasNoDesignPower;
            set => _hasNoDesignPower = value;
        }

        /// <summary>
        /// The getter returns null whenever PowerIsNull is true, but the setter stores values
        /// regardless. GetObjectData saves the field, not the getter, so a masked value survives
        /// serialization and reappears once HasNoDesignPower is cleared. Example: after setting
        /// HeatLossBasic to 800 W and then HasNoDesignPower to true, the getter yields null while
        /// _heatLossBasic still holds 800 W.
        /// </summary>
        private PowerInWatt? _heatLossBasic;
        [Display(Name = "HeatLossBasicCaption", ShortName = "HeatLossBasicShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public PowerInWatt? HeatLossBasic
        {
            get => PowerIsNull() ? null : _heatLossBasic;
            set => _heatLossBasic = value;
        }

        /// <summary>
        /// Collapses the three-state flag: true only when HasNoDesignPower is true, while both null
        /// and false leave the values readable. It is shared by the getters of HeatLossBasic,
        /// HeatLossAdditional, HeatLossTotal, HeatLossPerSquareMeter and HeatLossPerCubicMeter.
        /// </summary>
        private bool PowerIsNull() => HasNoDesignPower ?? false;
        /// <summary>
        /// Masked the same way as HeatLossBasic. Nothing here checks that the basic and additional
        /// values add up to HeatLossTotal; each is stored exactly as given.
        /// </summary>
        private PowerInWatt? _heatLossAdditional;
        [Display(Name = "HeatLossAdditionalCaption", ShortName = "HeatLossAdditionalShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public PowerInWatt? HeatLossAdditional
        {
            get => PowerIsNull() ? null : _heatLossAdditional;
            set => _heatLossAdditional = value;
        }

        /// <summary>
        /// Stored as given rather than summed from the basic and additional values, and masked by
        /// PowerIsNull like the other design power rows. Its caption resource is the room's design
        /// power caption, not a heat loss caption.
        /// </summary>
        private PowerInWatt? _heatLossTotal;
        [Display(Name = "DesignPowerRoomCaption", ShortName = "DesignPowerRoomShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public PowerInWatt? HeatLossTotal
        {
            get => PowerIsNull() ? null : _heatLossTotal;
            set => _heatLossTotal = value;
        }

        /// <summary>
        /// Stored, not derived from HeatLossTotal and an area, so nothing here recomputes it when
        /// the total or BuildingPartArea changes. It is masked by PowerIsNull.
        /// </summary>
        private PowerInWattPerMeter2? _heatLossPerSquareMeter;
        [Display(Name = "DesignPowerRoomPerSquareMeterCaption", ShortName = "DesignPowerRoomPerSquareMeterShortCaption",
            GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public PowerInWattPerMeter2? HeatLossPerSquareMeter
        {
            get => PowerIsNull() ? null : _heatLossPerSquareMeter;
            set => _heatLossPerSquareMeter = value;
        }

        /// <summary>
        /// Stored independently like the per square meter value. No volume field is used to derive
        /// it, and it is masked by PowerIsNull.
        /// </summary>
        private PowerInWattPerMeter3? _heatLossPerCubicMeter;
        [Display(Name = "DesignPowerRoomPerCubicMeterCaption", ShortName = "DesignPowerRoomPerCubicMeterShortCaption",
            GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public PowerInWattPerMeter3? HeatLossPerCubicMeter
        {
            get => PowerIsNull() ? null : _heatLossPerCubicMeter;
            set => _heatLossPerCubicMeter = value;
        }

        #region BuildingPartArea
        /// <summary>
        /// A fixed label text from the resources placed before BuildingPartArea. It is read-only
        /// and has no field, so it is never serialized.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
        public string TextBeforeBuildingPartArea
        {
            get => Properties.Resources.TotalRowDescription;
        }

        /// <summary>
        /// A version 1 field using the Area type, shown in m² with two decimals. UsageArea is a
        /// separate plain double and is not kept in step with this value.
        /// </summary>
        private Area? _buildingPartArea;
        [Display(Name = "BuildingPartAreaCaption", ShortName = "BuildingPartAreaShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.8, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public Area? BuildingPartArea
        {
            get => _buildingPartArea;
            set => _buildingPartArea = value;
        }
        #endregion

        /// <summary>
        /// A non-nullable enum restored from version 1 data. IssoPublicationShortDescription reads
        /// it to produce the shortened value.
        /// </summary>
        private ResultsIssoPublication _issoPublication;
        [Display(Name = "IssoPublicationCaption", ShortName = "IssoPublicationShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 0.9, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public ResultsIssoPublication IssoPublication
        {
            get => _issoPublication;
            set => _issoPublication = value;
        }

        /// <summary>
        /// A derived view that folds Isso57Industry into Isso57 and passes every other value
        /// through unchanged. Example: Isso57Industry gives Isso57, and Isso57 stays Isso57. It
        /// reuses the caption and short caption of IssoPublication and has no field, so it is not
        /// serialized.
        /// </summary>
        [Display(Name = "IssoPublicationCaption", ShortName = "IssoPublicationShortCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 0.9, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
        public ResultsIssoPublication IssoPublicationShortDescription
        {
            get => IssoPublication != ResultsIssoPublication.Isso57Industry ? IssoPublication : ResultsIssoPublication.Isso57;
        }

        /// <summary>
        /// A temperature rise in kelvin with two decimals, read from version 3 onward and hidden
        /// while unset.
        /// </summary>
        private double? _personalInfluenceTemperatureRise;
        [Display(Name = "PersonalInfluenceTemperatureRiseCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "K")]
        [Visible(false, nameof(PersonalInfluenceTemperatureRiseIsVisible))]
        public double? PersonalInfluenceTemperatureRise
        {
            get => _personalInfluenceTemperatureRise;
            set => _personalInfluenceTemperatureRise = value;
        }

        private bool PersonalInfluenceTemperatureRiseIsVisible() => PersonalInfluenceTemperatureRise.HasValue;

        /// <summary>
        /// A plain double in °C, unlike DesignTemperature, which uses the AirTemperature type. It
        /// is restored from version 1 data.
        /// </summary>
        private double? _airTemperature;
        [Display(Name = "AirTemperatureCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [Visible(false, nameof(AirTemperatureIsVisible))]
        public double? AirTemperature
        {
            get => _airTemperature;
            set => _airTemperature = value;
        }

        private bool AirTemperatureIsVisible() => AirTemperature.HasValue;

        /// <summary>
        /// A dimensionless factor read from version 3 onward. Its row shows only when the
        /// calculation supplied it.
        /// </summary>
        private double? _airCirculationReductionFactor;
        [Display(Name = "AirCirculationReductionFactorCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [Visible(false, nameof(AirCirculationReductionFactorIsVisible))]
        public double? AirCirculationReductionFactor
        {
            get => _airCirculationReductionFactor;
            set => _airCirculationReductionFactor = value;
        }

        private bool AirCirculationReductionFactorIsVisible() => AirCirculationReductionFactor.HasValue;

        /// <summary>
        /// A three-state flag shown as Yes or No through its converter, hidden while null, and read
        /// from version 3 onward.
        /// </summary>
        private bool? _isBuiltInRoom;
        [Display(Name = "IsBuiltInRoomCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsBuiltInRoomCaptionToText))]
        [Visible(false, nameof(IsBuiltInRoomIsVisible))]
        public bool? IsBuiltInRoom
        {
            get => _isBuiltInRoom;
            set => _isBuiltInRoom = value;
        }

        private string ConvertIsBuiltInRoomCaptionToText()
        {
            if (!IsBuiltInRoom.HasValue)
            {
                return null;
            }
            return ConvertBoolToText(IsBuiltInRoom.Value);
        }

        private bool IsBuiltInRoomIsVisible() => IsBuiltInRoom.HasValue;

        /// <summary>
        /// A version 1 field, whereas InfiltrationFlowRate and NetVolumeForInfiltration are read
        /// only from versions 3 and 4. Data from earlier streams therefore shows this rate without
        /// those companion rows.
        /// </summary>
        private double? _infiltrationRate;
        [Display(Name = "InfiltrationRateCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(InfiltrationRateIsVisible))]
        public double? InfiltrationRate
        {
            get => _infiltrationRate;
            set => _infiltrationRate = value;
        }

        private bool InfiltrationRateIsVisible() => InfiltrationRate.HasValue;

        /// <summary>
        /// Read from version 3 onward. Its predicate hides the row while unset, independently of
        /// NetVolumeForInfiltration.
        /// </summary>
        private double? _netVolumeNen2580;
        [Display(Name = "NetVolumeNen2580Caption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(NetVolumeNen2580IsVisible))]
        public double? NetVolumeNen2580
        {
            get => _netVolumeNen2580;
            set => _netVolumeNen2580 = value;
        }

        private bool NetVolumeNen2580IsVisible() => NetVolumeNen2580.HasValue;

        /// <summary>
        /// The only field added by version 4. Only LoadVersionFour reads it, so objects from
        /// version 1 to 3 streams keep it null and hide its row.
        /// </summary>
        private double? _netVolumeForInfiltration;
        [Display(Name = "NetVolumeForInfiltrationCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(NetVolumeForInfiltrationIsVisible))]
        public double? NetVolumeForInfiltration
        {
            get => _netVolumeForInfiltration;
            set => _netVolumeForInfiltration = value;
        }

        private bool NetVolumeForInfiltrationIsVisible() => NetVolumeForInfiltration.HasValue;

        /// <summary>
        /// Restored from version 1 data, dimensionless with two decimals.
        /// </summary>
        private double? _ventilationCorrectionFactor;
        [Display(Name = "VentilationCorrectionFactorCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [Visible(false, nameof(VentilationCorrectionFactorIsVisible))]
        public double? VentilationCorrectionFactor
        {
            get => _ventilationCorrectionFactor;
            set => _ventilationCorrectionFactor = value;
        }

        private bool VentilationCorrectionFactorIsVisible() => VentilationCorrectionFactor.HasValue;

        /// <summary>
        /// A plain double in m², restored from version 1 data and kept apart from the Area-typed
        /// BuildingPartArea.
        /// </summary>
        private double? _usageArea;
        [Display(Name = "UsageAreaCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(UsageAreaIsVisible))]
        public double? UsageArea
        {
            get => _usageArea;
            set => _usageArea = value;
        }

        private bool UsageAreaIsVisible() => UsageArea.HasValue;

        /// <summary>
        /// A flow in dm³/s with one decimal, read from version 3 onward.
        /// </summary>
        private double? _infiltrationFlowRate;
        [Display(Name = "InfiltrationFlowRateCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/s")]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(InfiltrationFlowRateIsVisible))]
        public double? InfiltrationFlowRate
        {
            get => _infiltrationFlowRate;
            set => _infiltrationFlowRate = value;
        }

        private bool InfiltrationFlowRateIsVisible() => InfiltrationFlowRate.HasValue;

        #region Boundaries
        /// <summary>
        /// The boundary values form three parallel groups, for floor, wall and ceiling, each with
        /// an Rc value, a power fraction and an additional heating value, and only the floor has a
        /// type. Each row hides itself while unset, and every boundary field is read from version 3
        /// streams onward.
        /// </summary>
        private FloorType? _floorType;  // Only on floor
        [Display(Name = "FloorTypeCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(FloorTypeIsVisible))]
        public FloorType? FloorType
        {
            get => _floorType;
            set => _floorType = value;
        }

        private bool FloorTypeIsVisible() => this.FloorType.HasValue;

        private double? _rcValueFloor;  // Only on floor
        [Display(Name = "RcValueFloorCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(RcValueFloorIsVisible))]
        public double? RcValueFloor
        {
            get => _rcValueFloor;
            set => _rcValueFloor = value;
        }

        private bool RcValueFloorIsVisible() => RcValueFloor.HasValue;

        private double? _powerFractionFloor;        // Only on floor
        [Display(Name = "PowerFractionFloorCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(PowerFractionFloorIsVisible))]
        public double? PowerFractionFloor
        {
            get => _powerFractionFloor;
            set => _powerFractionFloor = value;
        }

        private bool PowerFractionFloorIsVisible() => PowerFractionFloor.HasValue;

        /// <summary>
        /// In watts with no decimals. The wall and ceiling counterparts below follow the same
        /// pattern.
        /// </summary>
        private double? _additionalFloorHeating;    // Only on floor
        [Display(Name = "AdditionalFloorHeatingCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(AdditionalFloorHeatingIsVisible))]
        public double? AdditionalFloorHeating
        {
            get => _additionalFloorHeating;
            set => _additionalFloorHeating = value;
        }

        private bool AdditionalFloorHeatingIsVisible() => AdditionalFloorHeating.HasValue;

        private double? _rcValueWall;    // Only on wall
        [Display(Name = "RcValueWallCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(RcValueWallIsVisible))]
        public double? RcValueWall
        {
            get => _rcValueWall;
            set => _rcValueWall = value;
        }

        private bool RcValueWallIsVisible() => RcValueWall.HasValue;

        private double? _powerFractionWall;    // Only on wall
        [Display(Name = "PowerFractionWallCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(PowerFractionWallIsVisible))]
        public double? PowerFractionWall
        {
            get => _powerFractionWall;
            set => _powerFractionWall = value;
        }

        private bool PowerFractionWallIsVisible() => PowerFractionWall.HasValue;

        private double? _additionalWallHeating;    // Only on wall
        [Display(Name = "AdditionalWallHeatingCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(AdditionalWallHeatingIsVisible))]
        public double? AdditionalWallHeating
        {
            get => _additionalWallHeating;
            set => _additionalWallHeating = value;
        }

        private bool AdditionalWallHeatingIsVisible() => AdditionalWallHeating.HasValue;


        /// <summary>
        /// A three-state flag for the ceiling group, shown as Yes or No through its converter and
        /// hidden while null.
        /// </summary>
        private bool? _hasLoweredCeiling;    // Only on ceiling
        [Display(Name = "HasLoweredCeilingCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasLoweredCeilingToText))]
        [Visible(false, nameof(HasLoweredCeilingIsVisible))]
        public bool? HasLoweredCeiling
        {
            get => _hasLoweredCeiling;
            set => _hasLoweredCeiling = value;
        }

        /// <summary>
        /// Returns null when unset so the placeholder applies; otherwise it returns the Yes or No
        /// resource text.
        /// </summary>
        private string ConvertHasLoweredCeilingToText()
        {
            if (!HasLoweredCeiling.HasValue)
            {
                return null;
            }
            return ConvertBoolToText(HasLoweredCeiling.Value);
        }

        private bool HasLoweredCeilingIsVisible() => HasLoweredCeiling.HasValue;

        private double? _rcValueCeiling;    // Only on ceiling
        [Display(Name = "RcValueCeilingCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(RcValueCeilingIsVisible))]
        public double? RcValueCeiling
        {
            get => _rcValueCeiling;
            set => _rcValueCeiling = value;
        }

        private bool RcValueCeilingIsVisible() => RcValueCeiling.HasValue;

        private double? _powerFractionCeiling;    // Only on ceiling
        [Display(Name = "PowerFractionCeilingCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(PowerFractionCeilingIsVisible))]
        public double? PowerFractionCeiling
        {
            get => _powerFractionCeiling;
            set => _powerFractionCeiling = value;
        }

        private bool PowerFractionCeilingIsVisible() => PowerFractionCeiling.HasValue;

        private double? _additionalCeilingHeating;    // Only on ceiling
        [Display(Name = "AdditionalCeilingHeatingCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(AdditionalCeilingHeatingIsVisible))]
        public double? AdditionalCeilingHeating
        {
            get => _additionalCeilingHeating;
            set => _additionalCeilingHeating = value;
        }

        private bool AdditionalCeilingHeatingIsVisible() => AdditionalCeilingHeating.HasValue;
        #endregion

        #region Preheating
        /// <summary>
        /// A spacer tied to VentilationSystemPreheatingIsVisible, so it appears exactly when the
        /// preheating ventilation system text does, heading that block. The other preheating rows
        /// have their own predicates and can show without this spacer.
        /// </summary>
        [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
        [Visible(false, nameof(VentilationSystemPreheatingIsVisible))]
        public string EmptyBeforeVentilationSystemPreheating
        {
            get => Properties.Resources.EmptyValue;
        }

        /// <summary>
        /// Free text whose predicate treats null and empty alike. Both this row and the spacer
        /// above depend on it.
        /// </summary>
        private string _ventilationSystemPreheating;
        [Display(Name = "VentilationSystemCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(VentilationSystemPreheatingIsVisible))]
        public string VentilationSystemPreheating
        {
            get => _ventilationSystemPreheating;
            set => _ventilationSystemPreheating = value;
        }

        private bool VentilationSystemPreheatingIsVisible() => !string.IsNullOrEmpty(VentilationSystemPreheating);

        private VentilationSystemType? _ventilationSystemTypePreheating;
        [Display(Name = "VentilationSystemTypeCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(VentilationSystemTypePreheatingIsVisible))]
        public VentilationSystemType? VentilationSystemTypePreheating
        {
            get => _ventilationSystemTypePreheating;
            set => _ventilationSystemTypePreheating = value;
        }

        private bool VentilationSystemTypePreheatingIsVisible() => VentilationSystemTypePreheating.HasValue;

        /// <summary>
        /// A three-state flag for the preheating block, converted to Yes or No and hidden while
        /// null.
        /// </summary>
        private bool? _hasHeatingCoilPreheating;
        [Display(Name = "HasHeatingCoilPreheatingCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatingCoilPreheatingToText))]
        [Visible(false, nameof(HasHeatingCoilPreheatingIsVisible))]
        public bool? HasHeatingCoilPreheating
        {
            get => _hasHeatingCoilPreheating;
            set => _hasHeatingCoilPreheating = value;
        }

        private string ConvertHasHeatingCoilPreheatingToText()
        {
            if (!HasHeatingCoilPreheating.HasValue)
            {
                return null;
            }
            return ConvertBoolToText(HasHeatingCoilPreheating.Value);
        }

        private bool HasHeatingCoilPreheatingIsVisible() => HasHeatingCoilPreheating.HasValue;

        /// <summary>
        /// A temperature in °C with one decimal. Its caption resource refers to the supply air
        /// after the heating coil.
        /// </summary>
        private double? _supplyAirTemperaturePreheating;
        [Display(Name = "SupplyAirTemperatureAfterHeatingCoilCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(SupplyAirTemperaturePreheatingIsVisible))]
        public double? SupplyAirTemperaturePreheating
        {
            get => _supplyAirTemperaturePreheating;
            set => _supplyAirTemperaturePreheating = value;
        }

        private bool SupplyAirTemperaturePreheatingIsVisible() => SupplyAirTemperaturePreheating.HasValue;

        /// <summary>
        /// A three-state flag converted to Yes or No. It is shown independently of
        /// HasHeatingCoilPreheating.
        /// </summary>
        private bool? _hasHeatRecoveryPreheating;
        [Display(Name = "HasHeatRecoveryCaption", ResourceType = typeof(Properties.PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatRecoveryPreheatingToText))]
        [Visible(false, nameof(HasHeatRecoveryPreheatingIsVisible))]
        public bool? HasHeatRecoveryPreheating
        {
            get => _hasHeatRecoveryPreheating;
            set => _hasHeatRecoveryPreheating = value;
        }
        private string ConvertHasHeatRecoveryPreheatingToText()
        {
            if (!HasHeatRecoveryPreheating.HasValue)
            {
                return null;
            }
            return ConvertBoolToText(HasHeatRecoveryPreheating.Value);
        }

        private bool HasHeatRecoveryPreheatingIsVisible() => HasHeatRecoveryPreheating.HasValue;

        private double? _airTemperatureAfterHeatRecoveryPreheating;
        [Display(Name = "AirTemperatureAfterHeatRecoveryCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(AirTemperatureAfterHeatRecoveryPreheatingIsVisible))]
        public double? AirTemperatureAfterHeatRecoveryPreheating
        {
            get => _airTemperatureAfterHeatRecoveryPreheating;
            set => _airTemperatureAfterHeatRecoveryPreheating = value;
        }

        private bool AirTemperatureAfterHeatRecoveryPreheatingIsVisible() => AirTemperatureAfterHeatRecoveryPreheating.HasValue;

        /// <summary>
        /// Note the spelling "PreHeating" in this name and its serialization key, unlike the other
        /// preheating members. The key string is matched exactly on load, so both spellings must
        /// stay as they are.
        /// </summary>
        private double? _additionalVentilationAirPreHeating;
        [Display(Name = "AdditionalVentilationAirPreHeatingCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(AdditionalVentilationAirPreHeatingIsVisible))]
        public double? AdditionalVentilationAirPreHeating
        {
            get => _additionalVentilationAirPreHeating;
            set => _additionalVentilationAirPreHeating = value;
        }

        private bool AdditionalVentilationAirPreHeatingIsVisible() => AdditionalVentilationAirPreHeating.HasValue;
        #endregion


        #region TransportHeatLoss
        /// <summary>
        /// Both spacers around TransportHeatLoss use its predicate, so the block of three rows
        /// appears or disappears together.
        /// </summary>
        [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
        [Visible(false, nameof(TransportHeatLossIsVisible))]
        public string EmptyBeforeTransportHeatLoss
        {
            get => Properties.Resources.EmptyValue;
        }

        /// <summary>
        /// In watts with no decimals, read from version 3 onward.
        /// </summary>
        private double? _transportHeatLoss;
        [Display(Name = "TransportLossCaption", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(TransportHeatLossIsVisible))]
        public double? TransportHeatLoss
        {
            get => _transportHeatLoss;
            set => _transportHeatLoss = value;
        }

        private bool TransportHeatLossIsVisible() => TransportHeatLoss.HasValue;

        [Display(Name = "EmptyCaption", ResourceType = typeof(Properties.PublicResources))]
        [Visible(false, nameof(TransportHeatLossIsVisible))]
        public string EmptyAfterTransportHeatLoss
        {
            get => Properties.Resources.EmptyValue;
        }
        #endregion

        #region SystemHeatLoss (only available on building level, is set but not visible on building part level).
        private double? _systemHeatLoss;

        /// <summary>
        /// The only member grouped under HeatLoss2023Building rather than HeatLoss2023. Its Visible
        /// attribute takes a literal rather than a predicate.
        /// </summary>
        [Display(Name = "SystemLossCaption", ShortName = "SystemLossShortCaption", GroupName = "HeatLoss2023Building", ResourceType = typeof(Properties.PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public double? SystemHeatLoss
        {
            get => _systemHeatLoss;
            set => _systemHeatLoss = value;
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// The single place that maps booleans to the localized Yes and No resource texts for every
        /// converter in the class. Callers with nullable flags check HasValue first and return null
        /// themselves.
        /// </summary>
        private static string ConvertBoolToText(bool boolean) => boolean ? Properties.Resources.Yes : Properties.Resources.No;
        #endregion

        #region Serialization
        /// <summary>
        /// Used for fresh results. It leaves every field at its default and _version at 0, which
        /// matters only for reading, because GetObjectData writes LatestVersion.
        /// </summary>
        public HeatLossRoomResults2023()
        {
        }

        /// <summary>
        /// The standard ISerializable constructor that the formatter calls. It reads the stored
        /// version and runs the matching loader; each loader calls the one for the previous version
        /// first, so version 4 restores the keys of versions 1 through 4. The switch has no default
        /// branch, so a version outside 1 to 4 leaves every field at its default.
        /// </summary>
        protected HeatLossRoomResults2023(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");
            switch (_version)
            {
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
        }

        /// <summary>
        /// Reads the keys present since version 1: room type, design temperature, transmission, the
        /// design power values, area, publication and four room values. Everything else stays at
        /// its default, so a version 1 object has no heating system type and HasHeatingSystem is
        /// false.
        /// </summary>
        private void LoadVersionOne(SerializationInfo info)
        {
            _roomType = info.GetBackingFieldValue<RoomType>("_roomType");
            _designTemperature = info.GetBackingFieldValue<AirTemperature?>("_designTemperature");
            _heatLossTransmission = info.GetBackingFieldValue<PowerInWatt?>("_heatLossTransmission");
            _heatLossBasic = info.GetBackingFieldValue<PowerInWatt?>("_heatLossBasic");
            _heatLossAdditional = info.GetBackingFieldValue<PowerInWatt?>("_heatLossAdditional");
            _heatLossTotal = info.GetBackingFieldValue<PowerInWatt?>("_heatLossTotal");
            _heatLossPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2?>("_heatLossPerSquareMeter");
            _heatLossPerCubicMeter = info.GetBackingFieldValue<PowerInWattPerMeter3?>("_heatLossPerCubicMeter");
            _buildingPartArea = info.GetBackingFieldValue<Area?>("_buildingPartArea");
            _issoPublication = info.GetBackingFieldValue<ResultsIssoPublication>("_issoPublication");
            _airTemperature = info.GetBackingFieldValue<double?>("_airTemperature");
            _ventilationCorrectionFactor = info.GetBackingFieldValue<double?>("_ventilationCorrectionFactor");
            _usageArea = info.GetBackingFieldValue<double?>("_usageArea");
            _infiltrationRate = info.GetBackingFieldValue<double?>("_infiltrationRate");
        }

        /// <summary>
        /// Delegates to version 1 and then adds only the main heating system type and the
        /// outside-envelope flag. No key is read twice anywhere in the chain.
        /// </summary>
        private void LoadVersionTwo(SerializationInfo info)
        {
            LoadVersionOne(info);
            _heatingSystemType = info.GetBackingFieldValue<ResultsHeatingSystemType2023?>("_heatingSystemType");
            _isOutsideThermalEnvelope = info.GetBackingFieldValue<bool?>("_isOutsideThermalEnvelope");
        }

        /// <summary>
        /// Adds the largest set of keys: usage functions, ventilation, the Isso57 heating type, the
        /// correction factor, HasNoDesignPower, the temperature and volume values, the boundaries,
        /// preheating, and transport and system loss.
        /// </summary>
        private void LoadVersionThree(SerializationInfo info)
        {
            LoadVersionTwo(info);
            _isUnheatedOutsideThermalEnvelope = info.GetBackingFieldValue<bool?>("_isUnheatedOutsideThermalEnvelope");
            _usageFunction = info.GetBackingFieldValue<UsageFunction?>("_usageFunction");
            _detailedUsageFunction = info.GetBackingFieldValue<DetailedUsageFunction?>("_detailedUsageFunction");
            _ventilationSystem = info.GetBackingFieldValue<string>("_ventilationSystem");
            _ventilationSystemType = info.GetBackingFieldValue<VentilationSystemType?>("_ventilationSystemType");
            _heatingSystemTypeIsso57 = info.GetBackingFieldValue<ResultsHeatingSystemTypeIsso57?>("_heatingSystemTypeIsso57");
            _correctionFactor = info.GetBackingFieldValue<double?>("_correctionFactor");
            _hasNoDesignPower = info.GetBackingFieldValue<bool?>("_hasNoDesignPower");
            _personalInfluenceTemperatureRise = info.GetBackingFieldValue<double?>("_personalInfluenceTemperatureRise");
            _airCirculationReductionFactor = info.GetBackingFieldValue<double?>("_airCirculationReductionFactor");
            _isBuiltInRoom = info.GetBackingFieldValue<bool?>("_isBuiltInRoom");
            _netVolumeNen2580 = info.GetBackingFieldValue<double?>("_netVolumeNen2580");
            _infiltrationFlowRate = info.GetBackingFieldValue<double?>("_infiltrationFlowRate");
            _floorType = info.GetBackingFieldValue<FloorType?>("_floorType");
            _rcValueFloor = info.GetBackingFieldValue<double?>("_rcValueFloor");
            _powerFractionFloor = info.GetBackingFieldValue<double?>("_powerFractionFloor");
            _additionalFloorHeating = info.GetBackingFieldValue<double?>("_additionalFloorHeating");
            _rcValueWall = info.GetBackingFieldValue<double?>("_rcValueWall");
            _powerFractionWall = info.GetBackingFieldValue<double?>("_powerFractionWall");
            _additionalWallHeating = info.GetBackingFieldValue<double?>("_additionalWallHeating");
            _hasLoweredCeiling = info.GetBackingFieldValue<bool?>("_hasLoweredCeiling");
            _rcValueCeiling = info.GetBackingFieldValue<double?>("_rcValueCeiling");
            _powerFractionCeiling = info.GetBackingFieldValue<double?>("_powerFractionCeiling");
            _additionalCeilingHeating = info.GetBackingFieldValue<double?>("_additionalCeilingHeating");
            _ventilationSystemPreheating = info.GetBackingFieldValue<string>("_ventilationSystemPreheating");
            _ventilationSystemTypePreheating = info.GetBackingFieldValue<VentilationSystemType?>("_ventilationSystemTypePreheating");
            _hasHeatingCoilPreheating = info.GetBackingFieldValue<bool?>("_hasHeatingCoilPreheating");
            _supplyAirTemperaturePreheating = info.GetBackingFieldValue<double?>("_supplyAirTemperaturePreheating");
            _hasHeatRecoveryPreheating = info.GetBackingFieldValue<bool?>("_hasHeatRecoveryPreheating");
            _airTemperatureAfterHeatRecoveryPreheating = info.GetBackingFieldValue<double?>("_airTemperatureAfterHeatRecoveryPreheating");
            _additionalVentilationAirPreHeating = info.GetBackingFieldValue<double?>("_additionalVentilationAirPreHeating");
            _transportHeatLoss = info.GetBackingFieldValue<double?>("_transportHeatLoss");
            _systemHeatLoss = info.GetBackingFieldValue<double?>("_systemHeatLoss");
        }

        /// <summary>
        /// Adds only the net volume used for infiltration, on top of everything LoadVersionThree
        /// restores.
        /// </summary>
        private void LoadVersionFour(SerializationInfo info)
        {
            LoadVersionThree(info);
            _netVolumeForInfiltration = info.GetBackingFieldValue<double?>("_netVolumeForInfiltration");
        }

        /// <summary>
        /// Writes the version number first and then every backing field under its field name. The
        /// order differs from the loaders', but SerializationInfo looks values up by name, so only
        /// the key strings must match. Computed members, such as HasHeatingSystem,
        /// IssoPublicationShortDescription and the spacer texts, are not written. It is virtual so
        /// a derived type can override it.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Always LatestVersion, never _version, so saving an object read from an older stream
            // upgrades it to the current layout.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue<RoomType>("_roomType", _roomType);
            info.AddBackingFieldValue<UsageFunction?>("_usageFunction", _usageFunction);
            info.AddBackingFieldValue<DetailedUsageFunction?>("_detailedUsageFunction", _detailedUsageFunction);
            info.AddBackingFieldValue<double?>("_correctionFactor", _correctionFactor);
            info.AddBackingFieldValue<bool?>("_isUnheatedOutsideThermalEnvelope", _isUnheatedOutsideThermalEnvelope);
            info.AddBackingFieldValue<string>("_ventilationSystem", _ventilationSystem);
            info.AddBackingFieldValue<VentilationSystemType?>("_ventilationSystemType", _ventilationSystemType);
            info.AddBackingFieldValue<ResultsHeatingSystemType2023?>("_heatingSystemType", _heatingSystemType);
            info.AddBackingFieldValue<ResultsHeatingSystemTypeIsso57?>("_heatingSystemTypeIsso57", _heatingSystemTypeIsso57);
            info.AddBackingFieldValue<AirTemperature?>("_designTemperature", _designTemperature);
            info.AddBackingFieldValue<bool?>("_isOutsideThermalEnvelope", _isOutsideThermalEnvelope);
            info.AddBackingFieldValue<PowerInWatt?>("_heatLossTransmission", _heatLossTransmission);
            info.AddBackingFieldValue<bool?>("_hasNoDesignPower", _hasNoDesignPower);
            // The raw fields are written, not the properties, so values hidden by HasNoDesignPower
            // are still saved and restored.
            info.AddBackingFieldValue<PowerInWatt?>("_heatLossBasic", _heatLossBasic);
            info.AddBackingFieldValue<PowerInWatt?>("_heatLossAdditional", _heatLossAdditional);
            info.AddBackingFieldValue<PowerInWatt?>("_heatLossTotal", _heatLossTotal);
            info.AddBackingFieldValue<PowerInWattPerMeter2?>("_heatLossPerSquareMeter", _heatLossPerSquareMeter);
            info.AddBackingFieldValue<PowerInWattPerMeter3?>("_heatLossPerCubicMeter", _heatLossPerCubicMeter);
            info.AddBackingFieldValue<Area?>("_buildingPartArea", _buildingPartArea);
            info.AddBackingFieldValue<ResultsIssoPublication>("_issoPublication", _issoPublication);
            info.AddBackingFieldValue<double?>("_airTemperature", _airTemperature);
            info.AddBackingFieldValue<double?>("_personalInfluenceTemperatureRise", _personalInfluenceTemperatureRise);
            info.AddBackingFieldValue<double?>("_airCirculationReductionFactor", _airCirculationReductionFactor);
            info.AddBackingFieldValue<bool?>("_isBuiltInRoom", _isBuiltInRoom);
            info.AddBackingFieldValue<double?>("_infiltrationRate", _infiltrationRate);
            info.AddBackingFieldValue<double?>("_netVolumeNen2580", _netVolumeNen2580);
            // Written on every save, although only LoadVersionFour reads it back.
            info.AddBackingFieldValue<double?>("_netVolumeForInfiltration", _netVolumeForInfiltration);
            info.AddBackingFieldValue<double?>("_ventilationCorrectionFactor", _ventilationCorrectionFactor);
            info.AddBackingFieldValue<double?>("_usageArea", _usageArea);
            info.AddBackingFieldValue<double?>("_infiltrationFlowRate", _infiltrationFlowRate);
            info.AddBackingFieldValue<FloorType?>("_floorType", _floorType);
            info.AddBackingFieldValue<double?>("_rcValueFloor", _rcValueFloor);
            info.AddBackingFieldValue<double?>("_powerFractionFloor", _powerFractionFloor);
            info.AddBackingFieldValue<double?>("_additionalFloorHeating", _additionalFloorHeating);
            info.AddBackingFieldValue<double?>("_rcValueWall", _rcValueWall);
            info.AddBackingFieldValue<double?>("_powerFractionWall", _powerFractionWall);
            info.AddBackingFieldValue<double?>("_additionalWallHeating", _additionalWallHeating);
            info.AddBackingFieldValue<bool?>("_hasLoweredCeiling", _hasLoweredCeiling);
            info.AddBackingFieldValue<double?>("_rcValueCeiling", _rcValueCeiling);
            info.AddBackingFieldValue<double?>("_powerFractionCeiling", _powerFractionCeiling);
            info.AddBackingFieldValue<double?>("_additionalCeilingHeating", _additionalCeilingHeating);
            info.AddBackingFieldValue<string>("_ventilationSystemPreheating", _ventilationSystemPreheating);
            info.AddBackingFieldValue<VentilationSystemType?>("_ventilationSystemTypePreheating", _ventilationSystemTypePreheating);
            info.AddBackingFieldValue<bool?>("_hasHeatingCoilPreheating", _hasHeatingCoilPreheating);
            info.AddBackingFieldValue<double?>("_supplyAirTemperaturePreheating", _supplyAirTemperaturePreheating);
            info.AddBackingFieldValue<bool?>("_hasHeatRecoveryPreheating", _hasHeatRecoveryPreheating);
            info.AddBackingFieldValue<double?>("_airTemperatureAfterHeatRecoveryPreheating", _airTemperatureAfterHeatRecoveryPreheating);
            info.AddBackingFieldValue<double?>("_additionalVentilationAirPreHeating", _additionalVentilationAirPreHeating);
            info.AddBackingFieldValue<double?>("_transportHeatLoss", _transportHeatLoss);
            info.AddBackingFieldValue<double?>("_systemHeatLoss", _systemHeatLoss);
        }
        #endregion
    }
}
