/*
 * Stores one room's heat loss calculation results and exposes each value as a property whose
 * attributes set its caption, unit, number format and visibility in a results document. The
 * serialization constructor reads a stored version number and runs a chain of loaders, in which
 * each version's loader calls the one before it and then reads the fields added since;
 * GetObjectData always writes the latest layout. Init binds the results to a Room and a Variant,
 * which UsageFunction needs when the ventilation text is built. Private predicates named in
 * Visible attributes decide which rows appear, including empty spacer rows.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using LengthInMeter = Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMeter;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Calculation results of the Heat Loss Calculation for a room.
    /// </summary>
    [Serializable]
    public class HeatLossRoomResults : ISerializable, INativeAccess
    {
        #region Serialization

        /// <summary>
        /// Version written by GetObjectData; each lower number has its own case in the
        /// serialization constructor and its own converter in the chain below.
        /// </summary>
        private const int LatestVersion = 5;
        /// <summary>
        /// Set only by the serialization constructor, which always leaves it at LatestVersion
        /// whatever version was read; the public constructor leaves it at zero.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Leaves every field at its type's default (nullable fields null, bools false) until the
        /// setters are used.
        /// </summary>
        public HeatLossRoomResults()
        {
        }

        /// <summary>
        /// Runs when a serialized instance is read back; the version number picks the loader, and
        /// fields introduced after that version keep their defaults.
        /// </summary>
        protected HeatLossRoomResults(SerializationInfo info, StreamingContext context)
        {
            // Data written without a _version entry makes GetInt32 throw SerializationException,
            // and that case is treated as version 1.
            try
            {
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                _version = 1;
            }

            // Example: stored version 3 calls ConvertFromVersionThreeToLatestVersion, which reads
            // the nine version-2 fields plus _buildingPartArea and leaves _issoPublication and
            // every version-5 field at default. A version number with no case here reads no field
            // at all.
            switch (_version)
            {
                case 1:
                    ConvertFromVersionOneToLatestVersion(info);
                    break;
                case 2:
                    ConvertFromVersionTwoToLatestVersion(info);
                    break;
                case 3:
                    ConvertFromVersionThreeToLatestVersion(info);
                    break;
                case 4:
                    ConvertFromVersionFourToLatestVersion(info);
                    break;
                case LatestVersion:
                    LoadLatestVersion(info);
                    break;
            }

            // Recorded as latest because any newer fields absent from the stream now hold
            // defaults, and the next GetObjectData writes the latest keys.
            _version = LatestVersion;
        }

        /// <summary>
        /// Version 1 data is read by property name through GetAutoPropertyFieldValue, while later
        /// versions are read by field name through GetBackingFieldValue; it holds the same nine
        /// values as version 2.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            _volume = info.GetAutoPropertyFieldValue<VolumeInMeter3>("Volume");
            _designTemperature = info.GetAutoPropertyFieldValue<AirTemperature>("DesignTemperature");
            _area = info.GetAutoPropertyFieldValue<Area>("Area");
            _reheatFactor = info.GetAutoPropertyFieldValue<PowerInWatt>("ReheatFactor");
            _heatLossTransmission = info.GetAutoPropertyFieldValue<PowerInWatt>("HeatLossTransmission");
            _heatLossVentilation = info.GetAutoPropertyFieldValue<PowerInWatt>("HeatLossVentilation");
            _heatLossTotal = info.GetAutoPropertyFieldValue<PowerInWatt>("HeatLossTotal");
            _heatLossPerSquareMeter = info.GetAutoPropertyFieldValue<PowerInWattPerMeter2>("HeatLossPerSquareMeter");
            _heatLossPerCubicMeter = info.GetAutoPropertyFieldValue<PowerInWattPerMeter3>("HeatLossPerCubicMeter");
        }

        /// <summary>
        /// Base of the chain for versions 2 to 5: reads the nine result values that every later
        /// layout also contains.
        /// </summary>
        private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
        {
            _volume = info.GetBackingFieldValue<VolumeInMeter3>("_volume");
            _designTemperature = info.GetBackingFieldValue<AirTemperature>("_designTemperature");
            _area = info.GetBackingFieldValue<Area>("_area");
            _reheatFactor = info.GetBackingFieldValue<PowerInWatt>("_reheatFactor");
            _heatLossTransmission = info.GetBackingFieldValue<PowerInWatt>("_heatLossTransmission");
            _heatLossVentilation = info.GetBackingFieldValue<PowerInWatt>("_heatLossVentilation");
            _heatLossTotal = info.GetBackingFieldValue<PowerInWatt>("_heatLossTotal");
            _heatLossPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>("_heatLossPerSquareMeter");
            _heatLossPerCubicMeter = info.GetBackingFieldValue<PowerInWattPerMeter3>("_heatLossPerCubicMeter");
        }

        /// <summary>
        /// Version 3 layout is the version 2 layout plus the building part area.
        /// </summary>
        private void ConvertFromVersionThreeToLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionTwoToLatestVersion(info);
            _buildingPartArea = info.GetBackingFieldValue<Area>("_buildingPartArea");
        }

        /// <summary>
        /// Version 4 layout is the version 3 layout plus _issoPublication.
        /// </summary>
        private void ConvertFromVersionFourToLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionThreeToLatestVersion(info);
            _issoPublication = info.GetBackingFieldValue<ResultsIssoPublication>("_issoPublication");
        }

        /// <summary>
        /// Reads the full current layout by extending the version 4 chain with the settings fields;
        /// every key read here must match a key written in GetObjectData, or loading fails for that
        /// key.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionFourToLatestVersion(info);
            _calculationMethod = info.GetBackingFieldValue<HeatLossCalculationMethod>("_calculationMethod");
            _complianceToBuildingDecree =
                info.GetBackingFieldValue<YearOfBuildingDecreeType?>("_complianceToBuildingDecree");
            _occupancyLevel = info.GetBackingFieldValue<OccupancyLevel?>("_occupancyLevel");
            _hasNumberOfPersons = info.GetBackingFieldValue<bool>("_hasNumberOfPersons");
            _numberOfPersons = info.GetBackingFieldValue<double?>("_numberOfPersons");
            _numberOfPersonsPerSquareMeter = info.GetBackingFieldValue<double?>("_numberOfPersonsPerSquareMeter");
            _squareMeterPerPerson = info.GetBackingFieldValue<double?>("_squareMeterPerPerson");
            _hasDecentralExhaust = info.GetBackingFieldValue<bool>("_hasDecentralExhaust");
            _ventilationSystemType = info.GetBackingFieldValue<VentilationSystemType>("_ventilationSystemType");
            _heatingSystemType = info.GetBackingFieldValue<ResultsHeatingSystemType>("_heatingSystemType");
            _airCirculationReductionFactor =
                info.GetBackingFieldValue<AirCirculationReductionFactor?>("_airCirculationReductionFactor");
            _airTemperature = info.GetBackingFieldValue<AirTemperature?>("_airTemperature");
            _hasHeatingCoil = info.GetBackingFieldValue<bool?>("_hasHeatingCoil");
            _hasHeatRecovery = info.GetBackingFieldValue<bool?>("_hasHeatRecovery");
            _heatRecoveryType = info.GetBackingFieldValue<HeatRecoveryType?>("_heatRecoveryType");
            _heatRecoveryFrostProtectionType =
                info.GetBackingFieldValue<FrostProtectionType?>("_heatRecoveryFrostProtectionType");
            _qv10 = info.GetBackingFieldValue<Qv10?>("_qv10");
            _buildingHeight = info.GetBackingFieldValue<LengthInMeter?>("_buildingHeight");
            _reductionFactorZ = info.GetBackingFieldValue<Factor?>("_reductionFactorZ");
            _multiStoreyZoneType = info.GetBackingFieldValue<MultiStoreyZoneType?>("_multiStoreyZoneType");
        }

        /// <summary>
        /// Writes LatestVersion and every field under its own field name, so the output is always
        /// read back through LoadLatestVersion; _room and _variant are not written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_volume", _volume);
            info.AddBackingFieldValue("_designTemperature", _designTemperature);
            info.AddBackingFieldValue("_area", _area);
            info.AddBackingFieldValue("_reheatFactor", _reheatFactor);
            info.AddBackingFieldValue("_heatLossTransmission", _heatLossTransmission);
            info.AddBackingFieldValue("_heatLossVentilation", _heatLossVentilation);
            info.AddBackingFieldValue("_heatLossTotal", _heatLossTotal);
            info.AddBackingFieldValue("_heatLossPerSquareMeter", _heatLossPerSquareMeter);
            info.AddBackingFieldValue("_heatLossPerCubicMeter", _heatLossPerCubicMeter);
            info.AddBackingFieldValue("_buildingPartArea", _buildingPartArea);
            info.AddBackingFieldValue("_issoPublication", _issoPublication);
            info.AddBackingFieldValue("_calculationMethod", _calculationMethod);
            info.AddBackingFieldValue("_complianceToBuildingDecree", _complianceToBuildingDecree);
            info.AddBackingFieldValue("_occupancyLevel", _occupancyLevel);
            info.AddBackingFieldValue("_hasNumberOfPersons", _hasNumberOfPersons);
            info.AddBackingFieldValue("_numberOfPersons", _numberOfPersons);
            info.AddBackingFieldValue("_numberOfPersonsPerSquareMeter", _numberOfPersonsPerSquareMeter);
            info.AddBackingFieldValue("_squareMeterPerPerson", _squareMeterPerPerson);
            info.AddBackingFieldValue("_hasDecentralExhaust", _hasDecentralExhaust);
            info.AddBackingFieldValue("_ventilationSystemType", _ventilationSystemType);
            info.AddBackingFieldValue("_heatingSystemType", _heatingSystemType);
            info.AddBackingFieldValue("_airCirculationReductionFactor", _airCirculationReductionFactor);
            info.AddBackingFieldValue("_airTemperature", _airTemperature);
            info.AddBackingFieldValue("_hasHeatingCoil", _hasHeatingCoil);
            info.AddBackingFieldValue("_hasHeatRecovery", _hasHeatRecovery);
            info.AddBackingFieldValue("_heatRecoveryType", _heatRecoveryType);
            info.AddBackingFieldValue("_heatRecoveryFrostProtectionType", _heatRecoveryFrostProtectionType);
            info.AddBackingFieldValue("_qv10", _qv10);
            info.AddBackingFieldValue("_buildingHeight", _buildingHeight);
            info.AddBackingFieldValue("_reductionFactorZ", _reductionFactorZ);
            info.AddBackingFieldValue("_multiStoreyZoneType", _multiStoreyZoneType);
        }

        #endregion

        #region INativeAccess implementation

        /// <summary>
        /// Marked NonSerialized, so a deserialized instance has no room or variant until Init runs.
        /// </summary>
        [NonSerialized] private Room _room;
        [NonSerialized] private Variant _variant;

        /// <summary>
        /// Binds these results to a room and a variant; the variant is replaced on each call, while
        /// the room is set once and then kept.
        /// </summary>
        public void Init(Gardavik.NuoGui.DomainModel.Components.PluginFramework.IDataContainer dataContainer,
            DataContainerContext dataContainerContext, Variant variant)
        {
            // A null variant falls back to the current variant of the current project version,
            // resolved through the service locator. This runs before the room check, so a repeat
            // call, or a call that then throws, still changes _variant.
            _variant = variant ??
                       ServiceLocator.Container
                           .Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
            // Once a room is bound, later calls leave it unchanged and skip the type check on
            // dataContainer.
            if (_room != null)
            {
                return;
            }

            if (dataContainer is Room roomDataContainer)
            {
                _room = roomDataContainer;
            }
            else
            {
                // Any container that is not a Room is rejected, including null, since null fails
                // the pattern match.
                throw new ArgumentException(Resources.DataContainerIsNotRoom, "dataContainer");
            }
        }

        #endregion

        /// <summary>
        /// Text shown in place of a null value by every display format below that names it.
        /// </summary>
        private const string NullDisplayText = "---";

        #region Volume

        private VolumeInMeter3 _volume;

        /// <summary>
        /// Shown with two decimals; unlike the columns formatted through MemberDisplayFormat, it
        /// sets no column width.
        /// </summary>
        [Display(Name = "VolumeCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        public VolumeInMeter3 Volume
        {
            get => _volume;
            set => _volume = value;
        }

        #endregion

        #region Design temperature caption

        private AirTemperature _designTemperature;

        [Display(Name = "DesignTemperatureCaption", ShortName = "DesignTemperatureShortCaption", GroupName = "HeatLoss2017",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.25,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public AirTemperature DesignTemperature
        {
            get => _designTemperature;
            set => _designTemperature = value;
        }

        #endregion

        #region Area

        private Area _area;

        [Display(Name = "UsageAreaCaption", ShortName = "AreaShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        public Area Area
        {
            get => _area;
            set => _area = value;
        }

        #endregion

        #region Power for reheating

        /// <summary>
        /// Holds a power in watts, shown rounded by format 0, and stored under _reheatFactor
        /// (ReheatFactor in version 1 data).
        /// </summary>
        private PowerInWatt _reheatFactor;

        [Display(Name = "ReheatCaption", ShortName = "ReheatShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public PowerInWatt ReheatFactor
        {
            get => _reheatFactor;
            set => _reheatFactor = value;
        }

        #endregion

        #region Heat Loss Transmission (title)

        #region Empty method for hiding/displaying group in document

        /// <summary>
        /// Spacer row showing the EmptyValue resource; its visibility is a constant rather than a
        /// predicate, and its format sets only a column width.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(ColumnWidth = 6.799999999999999, ColumnWidthUnit = TypographyWidthUnit.Px)]
        public string EmptyBeforeHeatLossTransmission => Resources.EmptyValue;

        #endregion

        #endregion

        #region Heat Loss Transmission

        private PowerInWatt _heatLossTransmission;

        [Display(Name = "HeatLossTransmissionCaption", ShortName = "HeatLossTransmissionShortCaption", GroupName = "HeatLoss2017",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public PowerInWatt HeatLossTransmission
        {
            get => _heatLossTransmission;
            set => _heatLossTransmission = value;
        }

        #endregion

        #region Heat Loss Ventilation

        private PowerInWatt _heatLossVentilation;

        [Display(Name = "HeatLossVentilationCaption", ShortName = "HeatLossVentilationShortCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public PowerInWatt HeatLossVentilation
        {
            get => _heatLossVentilation;
            set => _heatLossVentilation = value;
        }

        #endregion

        #region Heat Loss Total

        private PowerInWatt _heatLossTotal;

        /// <summary>
        /// Stored as assigned or deserialized; nothing in this class adds transmission and
        /// ventilation to produce it.
        /// </summary>
        [Display(Name = "HeatLossTotalCaption", ShortName = "HeatLossTotalShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        [Reference(Reference = "2")]
        public PowerInWatt HeatLossTotal
        {
            get => _heatLossTotal;
            set => _heatLossTotal = value;
        }

        #endregion

        #region Heat Loss per m²

        /// <summary>
        /// Stored value only; nothing here divides by Area, so it stays whatever was assigned or
        /// loaded.
        /// </summary>
        private PowerInWattPerMeter2 _heatLossPerSquareMeter;

        [Display(Name = "HeatLossPerSquareMeterCaption", ShortName = "HeatLossPerSquareMeterShortCaption", GroupName = "HeatLoss2017",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public PowerInWattPerMeter2 HeatLossPerSquareMeter
        {
            get => _heatLossPerSquareMeter;
            set => _heatLossPerSquareMeter = value;
        }

        #endregion

        #region Heat Loss per m³

        /// <summary>
        /// Like the per-m² value, it is stored as given and not derived from Volume.
        /// </summary>
        private PowerInWattPerMeter3 _heatLossPerCubicMeter;

        [Display(Name = "HeatLossPerCubicMeterCaption", ShortName = "HeatLossPerCubicMeterShortCaption", GroupName = "HeatLoss2017",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public PowerInWattPerMeter3 HeatLossPerCubicMeter
        {
            get => _heatLossPerCubicMeter;
            set => _heatLossPerCubicMeter = value;
        }

        #endregion

        #region Building Part Area (title)

        #region Empty method for hiding/displaying group in document

        /// <summary>
        /// Spacer row placed before the building part area, with the same fixed visibility as the
        /// other constant spacers.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyBeforeBuildingPartArea => Resources.EmptyValue;

        #endregion

        #endregion

        #region Building Part Area

        /// <summary>
        /// Absent from version 1 and 2 data, so after loading such data it keeps its default.
        /// </summary>
        private Area _buildingPartArea;

        [Display(Name = "BuildingPartAreaCaption", ShortName = "BuildingPartAreaShortCaption", GroupName = "HeatLoss2017",
            ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m²")]
        [MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.8,
            ColumnWidthUnit = TypographyWidthUnit.Px)]
        public Area BuildingPartArea
        {
            get => _buildingPartArea;
            set => _buildingPartArea = value;
        }

        #endregion

        #region ISSO caption

        /// <summary>
        /// Added in version 4; AirCirculationReductionFactorIsVisible compares it with Isso57.
        /// </summary>
        private ResultsIssoPublication _issoPublication;

        [Display(Name = "IssoPublicationCaption", ShortName = "IssoPublicationShortCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 0.9, ColumnWidthUnit = TypographyWidthUnit.Px)]
        public ResultsIssoPublication IssoPublication
        {
            get => _issoPublication;
            set => _issoPublication = value;
        }

        #endregion

        /// <summary>
        /// Hidden itself, but it drives several predicates: Method2012 in
        /// IsMethod2012AndBuildingDecree2003 and in the ventilation text, and Method2017 in
        /// HeatRecoveryTypeIsVisible.
        /// </summary>
        private HeatLossCalculationMethod _calculationMethod;

        [Display(Name = "CalculationMethodCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, false)]
        public HeatLossCalculationMethod CalculationMethod
        {
            get => _calculationMethod;
            set => _calculationMethod = value;
        }

        #region Compliance to building decree

        /// <summary>
        /// Only Year2003 combined with Method2012 has an effect here: it switches from the
        /// number-of-persons rows to the occupancy level row.
        /// </summary>
        private YearOfBuildingDecreeType? _complianceToBuildingDecree;

        [Display(Name = "ComplianceToBuildingDecreeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, false)]
        public YearOfBuildingDecreeType? ComplianceToBuildingDecree
        {
            get => _complianceToBuildingDecree;
            set => _complianceToBuildingDecree = value;
        }

        #endregion

        #region Empty method for hiding/displaying group in document

        /// <summary>
        /// Spacer row with fixed visibility, placed before the occupancy group.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyAfterUsageFunction => Resources.EmptyValue;

        #endregion

        #region Occupancy level

        private OccupancyLevel? _occupancyLevel;

        [Display(Name = "OccupancyLevelCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(OccupancyLevelIsVisible))]
        public OccupancyLevel? OccupancyLevel
        {
            get => _occupancyLevel;
            set => _occupancyLevel = value;
        }

        /// <summary>
        /// Shown only for Method2012 with decree Year2003 and a set occupancy level; for example,
        /// Method2012 and Year2003 with a null level gives false. Whenever this branch is taken,
        /// NumberOfPersonsIsRelevant is false, so the occupancy level and the person counts never
        /// show together.
        /// </summary>
        internal bool OccupancyLevelIsVisible()
        {
            if (IsMethod2012AndBuildingDecree2003())
            {
                return OccupancyLevel.HasValue;
            }

            return false;
        }

        #endregion

        #region Has number of persons

        /// <summary>
        /// Hidden flag that, outside the Method2012/Year2003 case, enables the three person-count
        /// rows.
        /// </summary>
        [Visible(false, false)]
        public bool HasNumberOfPersons
        {
            get => _hasNumberOfPersons;
            set => _hasNumberOfPersons = value;
        }

        private bool _hasNumberOfPersons;

        #endregion

        #region Number of persons

        private double? _numberOfPersons;

        /// <summary>
        /// The three person-count rows share one caption and differ only in unit and in the value
        /// they show; each appears only when NumberOfPersonsIsRelevant and its own value is set.
        /// </summary>
        [Display(Name = "NumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "NumberOfPersonsUnit", ResourceType = typeof(PublicResources))]
        [Visible(false, nameof(NumberOfPersonsIsVisible))]
        public double? NumberOfPersons
        {
            get => _numberOfPersons;
            set => _numberOfPersons = value;
        }

        /// <summary>
        /// Example: Method2017, HasNumberOfPersons true and NumberOfPersons 3.5 gives true; the
        /// same values with Method2012 and Year2003 give false.
        /// </summary>
        private bool NumberOfPersonsIsVisible()
        {
            if (NumberOfPersonsIsRelevant())
            {
                return NumberOfPersons.HasValue;
            }

            return false;
        }

        #endregion

        #region Number of persons per m²

        private double? _numberOfPersonsPerSquareMeter;

        [Display(Name = "NumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "NumberOfPersonsPerSquareMeterUnit", ResourceType = typeof(PublicResources))]
        [Visible(false, nameof(NumberOfPersonsPerSquareMeterIsVisible))]
        public double? NumberOfPersonsPerSquareMeter
        {
            get => _numberOfPersonsPerSquareMeter;
            set => _numberOfPersonsPerSquareMeter = value;
        }

        /// <summary>
        /// Same rule as NumberOfPersonsIsVisible, applied to the per-m² value.
        /// </summary>
        private bool NumberOfPersonsPerSquareMeterIsVisible()
        {
            if (NumberOfPersonsIsRelevant())
            {
                return NumberOfPersonsPerSquareMeter.HasValue;
            }

            return false;
        }

        #endregion

        #region Square meter per person

        private double? _squareMeterPerPerson;

        [Display(Name = "NumberOfPersonsCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "SquareMeterPerPersonUnit", ResourceType = typeof(PublicResources))]
        [Visible(false, nameof(SquareMeterPerPersonIsVisible))]
        public double? SquareMeterPerPerson
        {
            get => _squareMeterPerPerson;
            set => _squareMeterPerPerson = value;
        }

        /// <summary>
        /// Same rule as NumberOfPersonsIsVisible, applied to the area-per-person value.
        /// </summary>
        private bool SquareMeterPerPersonIsVisible()
        {
            if (NumberOfPersonsIsRelevant())
            {
                return SquareMeterPerPerson.HasValue;
            }

            return false;
        }

        #endregion

        #region Empty method for hiding/displaying group in document

        [Visible(false, nameof(EmptyAfterOccupancyLevelIsVisible))]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyAfterOccupancyLevel => Resources.EmptyValue;

        /// <summary>
        /// Shows the spacer whenever the person-count group is relevant, even if all three counts
        /// are null, or when the occupancy level row is visible.
        /// </summary>
        private bool EmptyAfterOccupancyLevelIsVisible()
        {
            return NumberOfPersonsIsRelevant() || OccupancyLevelIsVisible();
        }

        #endregion

        #region Has decentral exhaust

        /// <summary>
        /// Hidden flag; the only code here that reads it is ConvertVentilationSystemTypeToText.
        /// </summary>
        [Visible(false, false)]
        public bool HasDecentralExhaust
        {
            get => _hasDecentralExhaust;
            set => _hasDecentralExhaust = value;
        }

        private bool _hasDecentralExhaust;

        #endregion

        #region Ventilation system type

        private VentilationSystemType _ventilationSystemType;

        /// <summary>
        /// Visibility is constant, and the displayed text comes from
        /// ConvertVentilationSystemTypeToText rather than from the raw enum.
        /// </summary>
        [Display(Name = "VentilationSystemTypeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertVentilationSystemTypeToText))]
        public VentilationSystemType VentilationSystemType
        {
            get => _ventilationSystemType;
            set => _ventilationSystemType = value;
        }

        /// <summary>
        /// Returns the localized enum name, wrapped in VentilationSystemVariantFormat only when all
        /// four conditions hold: system A, Method2012, residential usage and decentral exhaust.
        /// </summary>
        private string ConvertVentilationSystemTypeToText()
        {
            var text = ResourceEnumConverter.ConvertToString(VentilationSystemType);
            // The checks short-circuit in this order, so UsageFunction, which needs the room bound
            // by Init, is read only for system A under Method2012; for those results Init must
            // have run first.
            if (VentilationSystemType != VentilationSystemType.A ||
                CalculationMethod != HeatLossCalculationMethod.Method2012 ||
                !IsResidential() ||
                !HasDecentralExhaust)
            {
                return text;
            }

            // Example: with all four conditions true, the enum text is inserted into the format
            // resource using the current culture.
            return string.Format(CultureInfo.CurrentCulture, Resources.VentilationSystemVariantFormat, text);
        }

        /// <summary>
        /// Treats residential, detention and other usage functions as residential; each comparison
        /// reads UsageFunction again, so the organization lookup can run up to three times.
        /// </summary>
        private bool IsResidential()
        {
            return UsageFunction == UsageFunction.ResidentialFunction ||
                   UsageFunction == UsageFunction.DetentionFunction ||
                   UsageFunction == UsageFunction.OtherFunction;
        }

        #endregion

        #region Heating system type

        private ResultsHeatingSystemType _heatingSystemType;

        /// <summary>
        /// Has no Visible attribute, unlike the rows around it.
        /// </summary>
        [Display(Name = "HeatingSystemTypeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public ResultsHeatingSystemType HeatingSystemType
        {
            get => _heatingSystemType;
            set => _heatingSystemType = value;
        }

        #endregion

        #region Air circulation reduction factor

        private AirCirculationReductionFactor? _airCirculationReductionFactor;

        [Display(Name = "AirCirculationReductionFactorCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [Visible(false, nameof(AirCirculationReductionFactorIsVisible))]
        public AirCirculationReductionFactor? AirCirculationReductionFactor
        {
            get => _airCirculationReductionFactor;
            set => _airCirculationReductionFactor = value;
        }

        /// <summary>
        /// Depends only on the publication, so under Isso57 the row shows even when the factor is
        /// null.
        /// </summary>
        private bool AirCirculationReductionFactorIsVisible()
        {
            return IssoPublication == ResultsIssoPublication.Isso57;
        }

        #endregion

        #region Air temperature

        /// <summary>
        /// Nullable, unlike DesignTemperature, and shown only when a value is set.
        /// </summary>
        private AirTemperature? _airTemperature;

        [Display(Name = "AirTemperatureCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "°C")]
        [Visible(false, nameof(AirTemperatureIsVisible))]
        public AirTemperature? AirTemperature
        {
            get => _airTemperature;
            set => _airTemperature = value;
        }

        private bool AirTemperatureIsVisible()
        {
            return AirTemperature.HasValue;
        }

        #endregion

        #region Empty method for hiding/displaying group in document

        /// <summary>
        /// Spacer row with fixed visibility, placed after the air temperature.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyAfterAirTemperature => Resources.EmptyValue;

        #endregion

        #region Has heating coil

        private bool? _hasHeatingCoil;

        [Display(Name = "HasHeatingCoilCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HasHeatingCoilIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatingCoilToText))]
        public bool? HasHeatingCoil
        {
            get => _hasHeatingCoil;
            set => _hasHeatingCoil = value;
        }

        private bool HasHeatingCoilIsVisible()
        {
            return _hasHeatingCoil.HasValue;
        }

        /// <summary>
        /// Returns null when unset; otherwise the localized Yes or No from ConvertBoolToText.
        /// </summary>
        private string ConvertHasHeatingCoilToText()
        {
            if (!HasHeatingCoil.HasValue)
            {
                return null;
            }

            return ConvertBoolToText(HasHeatingCoil.Value);
        }

        #endregion

        #region Has heat recovery

        private bool? _hasHeatRecovery;

        [Display(Name = "HasHeatRecoveryCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HasHeatRecoveryIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatRecoveryToText))]
        public bool? HasHeatRecovery
        {
            get => _hasHeatRecovery;
            set => _hasHeatRecovery = value;
        }

        private bool HasHeatRecoveryIsVisible()
        {
            return _hasHeatRecovery.HasValue;
        }

        /// <summary>
        /// Same conversion as the heating coil text, applied to the heat recovery flag.
        /// </summary>
        private string ConvertHasHeatRecoveryToText()
        {
            if (!HasHeatRecovery.HasValue)
            {
                return null;
            }

            return ConvertBoolToText(HasHeatRecovery.Value);
        }

        #endregion

        #region Heat recovery type

        private HeatRecoveryType? _heatRecoveryType;

        [Display(Name = "HeatRecoveryTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatRecoveryTypeIsVisible))]
        public HeatRecoveryType? HeatRecoveryType
        {
            get => _heatRecoveryType;
            set => _heatRecoveryType = value;
        }

        /// <summary>
        /// True only for Method2017 with HasHeatRecovery set to true; the type itself may still be
        /// null. Example: Method2012 with recovery true gives false.
        /// </summary>
        private bool HeatRecoveryTypeIsVisible()
        {
            if (CalculationMethod == HeatLossCalculationMethod.Method2017)
            {
                if (HasHeatRecovery.HasValue)
                {
                    return _hasHeatRecovery.Value;
                }
            }

            return false;
        }

        #endregion

        #region Frost protection type for heat recovery

        private FrostProtectionType? _heatRecoveryFrostProtectionType;

        [Display(Name = "HeatRecoveryFrostProtectionTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(HeatRecoveryFrostProtectionTypeIsVisible))]
        [DisplayValue(ConversionMethodName = nameof(ConvertFrostProtectionTypeToText))]
        public FrostProtectionType? HeatRecoveryFrostProtectionType
        {
            get => _heatRecoveryFrostProtectionType;
            set => _heatRecoveryFrostProtectionType = value;
        }

        /// <summary>
        /// Requires the type row to be visible, a non-null type and a set frost protection value,
        /// so this row never shows without the type row.
        /// </summary>
        private bool HeatRecoveryFrostProtectionTypeIsVisible()
        {
            if (HeatRecoveryTypeIsVisible())
            {
                if (HeatRecoveryType != null)
                {
                    return _heatRecoveryFrostProtectionType.HasValue;
                }
            }

            return false;
        }

        /// <summary>
        /// None and MixingWithIndoorAir keep their own localized names, while the three preheating
        /// and fan-speed variants all show the single FrostProtectionTypeOutsideAirPreheating text.
        /// </summary>
        private string ConvertFrostProtectionTypeToText()
        {
            if (!HeatRecoveryFrostProtectionType.HasValue)
            {
                return null;
            }

            var text = ResourceEnumConverter.ConvertToString(HeatRecoveryFrostProtectionType.Value);
            switch (HeatRecoveryFrostProtectionType.Value)
            {
                case FrostProtectionType.None:
                case FrostProtectionType.MixingWithIndoorAir:
                    return text;
                case FrostProtectionType.OutsideAirPreheating:
                case FrostProtectionType.FanSpeedReduction:
                case FrostProtectionType.OutsideAirPreheatingByRecirculation:
                    return Resources.FrostProtectionTypeOutsideAirPreheating;
                default:
                    // Any enum value not listed above throws, so a new FrostProtectionType member
                    // needs a case here before a result holding it is rendered.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region Empty method for hiding/displaying group in document

        [Visible(false, nameof(EmptyAfterHeatRecoveryIsVisible))]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyAfterHeatRecovery => Resources.EmptyValue;

        /// <summary>
        /// Shows the spacer when either the heating coil value or the heat recovery value is set,
        /// matching the visibility of those two rows.
        /// </summary>
        private bool EmptyAfterHeatRecoveryIsVisible()
        {
            if (_hasHeatingCoil.HasValue)
            {
                return true;
            }

            if (_hasHeatRecovery.HasValue)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Qv10

        private Qv10? _qv10;

        [Display(Name = "Qv10Caption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "dm³/(s.m² Ag)")]
        [DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(Qv10IsVisible))]
        public Qv10? Qv10
        {
            get => _qv10;
            set => _qv10 = value;
        }

        private bool Qv10IsVisible()
        {
            return Qv10.HasValue;
        }

        #endregion

        #region Building height

        private LengthInMeter? _buildingHeight;

        [Display(Name = "BuildingHeightCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [Visible(false, nameof(BuildingHeightIsVisible))]
        public LengthInMeter? BuildingHeight
        {
            get => _buildingHeight;
            set => _buildingHeight = value;
        }

        /// <summary>
        /// Building height appears only alongside a set Qv10 value, and only when the height itself
        /// is set.
        /// </summary>
        private bool BuildingHeightIsVisible()
        {
            if (Qv10IsVisible())
            {
                return BuildingHeight.HasValue;
            }

            return false;
        }

        #endregion

        #region Empty method for hiding/displaying group in document

        /// <summary>
        /// This spacer shares Qv10's predicate, so it shows with the Qv10 row even when the
        /// building height is hidden.
        /// </summary>
        [Visible(false, nameof(Qv10IsVisible))]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyAfterQv10 => Resources.EmptyValue;

        #endregion

        #region Reduction factor Z

        private Factor? _reductionFactorZ;

        [Display(Name = "ReductionFactorZCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [Visible(false, nameof(ReductionFactorZIsVisible))]
        public Factor? ReductionFactorZ
        {
            get => _reductionFactorZ;
            set => _reductionFactorZ = value;
        }

        private bool ReductionFactorZIsVisible()
        {
            return ReductionFactorZ.HasValue;
        }

        #endregion

        #region Multi-storey zone type

        private MultiStoreyZoneType? _multiStoreyZoneType;

        [Display(Name = "MultiStoreyZoneTypeCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, nameof(MultiStoreyZoneTypeIsVisible))]
        public MultiStoreyZoneType? MultiStoreyZoneType
        {
            get => _multiStoreyZoneType;
            set => _multiStoreyZoneType = value;
        }

        private bool MultiStoreyZoneTypeIsVisible()
        {
            return MultiStoreyZoneType.HasValue;
        }

        #endregion

        #region Empty method for hiding/displaying group in document

        [Visible(false, nameof(EmptyAfterReductionFactorZIsVisible))]
        [Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
        public string EmptyAfterReductionFactorZ => Resources.EmptyValue;

        /// <summary>
        /// Shows the spacer when either the reduction factor or the zone type is set.
        /// </summary>
        private bool EmptyAfterReductionFactorZIsVisible()
        {
            return ReductionFactorZIsVisible() || MultiStoreyZoneTypeIsVisible();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns false for any other method or for a null decree; for example, Method2012 with
        /// Year2003 gives true.
        /// </summary>
        private bool IsMethod2012AndBuildingDecree2003()
        {
            if (CalculationMethod == HeatLossCalculationMethod.Method2012)
            {
                if (ComplianceToBuildingDecree.HasValue)
                {
                    return ComplianceToBuildingDecree.Value == YearOfBuildingDecreeType.Year2003;
                }
            }

            return false;
        }

        /// <summary>
        /// The complement of the Method2012/Year2003 case, further gated by HasNumberOfPersons.
        /// </summary>
        internal bool NumberOfPersonsIsRelevant()
        {
            return IsMethod2012AndBuildingDecree2003() == false && HasNumberOfPersons;
        }

        /// <summary>
        /// Needs Init to have set _room; the organization for _variant is fetched anew on every
        /// read.
        /// </summary>
        private UsageFunction UsageFunction => _room.GetActualOrganization(_variant).UsageFunction;

        /// <summary>
        /// Maps a bool to the localized Yes or No resource for the heating coil and heat recovery
        /// rows.
        /// </summary>
        private static string ConvertBoolToText(bool boolean)
        {
            return boolean ? Resources.Yes : Resources.No;
        }

        #endregion
    }
}
