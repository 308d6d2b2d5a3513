/*
 * Holds the project conditions that a heat loss calculation reports, as a set of mostly nullable,
 * settable properties that each have one backing field. Attributes on each property say how it is
 * captioned, formatted and shown. Most rows are shown or hidden by private or internal predicate
 * methods named in VisibleAttribute. These predicates combine CalculationMethodIs2017, the
 * building type and a few nullable flags, so setting one of those properties changes which other
 * rows apply. Yes/no and enum values are turned into text by conversion methods named in
 * DisplayValue. The object serializes itself through ISerializable with a version stamp, writing
 * and reading every backing field under its own field name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// The formatter calls GetObjectData to write and the protected constructor to read, so any
	/// field added here must appear in both LoadLatestVersion and GetObjectData, with the same key
	/// and the same type argument.
	/// </summary>
	[Serializable]
	public class ProjectConditionsData : ISerializable
	{
		#region Serialization
		/// <summary>
		/// Version stamp written with every object; the reading constructor loads field values only
		/// when the stored stamp equals this number.
		/// </summary>
		private const int        LatestVersion = 1;
		/// <summary>
		/// Readonly, yet the deserializing constructor assigns it twice, which C# allows inside a
		/// constructor; once construction ends it always holds LatestVersion.
		/// </summary>
		private readonly int     _version;
		/// <summary>
		/// Shared null placeholder for every DisplayFormat and MemberDisplayFormat attribute below;
		/// it has to stay a const because attribute arguments must be compile-time constants.
		/// </summary>
		private const    string  NullDisplayText = "---";
		
		/// <summary>
		/// A new object starts at the current version with every other field at its default: false
		/// for the plain bools, null for the nullable ones, and the zero value for BuildingType,
		/// CalculationMethod and OutsideTemperature.
		/// </summary>
		public ProjectConditionsData()
		{
			_version = LatestVersion;
		}

		/// <summary>
		/// Reads the stamp first; SerializationInfo.GetInt32 throws SerializationException when the
		/// stream has no "_version" entry. For a stream stamped with any other number, no field is
		/// loaded and the object keeps the defaults described on the public constructor.
		/// </summary>
		protected ProjectConditionsData(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");

			if (_version == LatestVersion)
				LoadLatestVersion(info);
			
			// The stamp is reset to LatestVersion whatever was read. An object from an
			// unrecognised version is therefore written back as version 1 carrying only default
			// values. Example: a stream stamped 2 yields all defaults here, and a later
			// GetObjectData call writes _version = 1.
			_version = LatestVersion;
		}

		/// <summary>
		/// Reads every backing field under the key nameof gives for it, so each key is the field's
		/// own name, and renaming a field changes the key it is read and written under. Each type
		/// argument repeats the field's declared type, nullable or not, and must be kept in step
		/// with that declaration and with GetObjectData.
		/// </summary>
		private void LoadLatestVersion(SerializationInfo info)
		{
			_buildingType                               = info.GetBackingFieldValue<ResultsBuildingType>(nameof(_buildingType));
			_calculationMethod                          = info.GetBackingFieldValue<HeatLossCalculationMethod>(nameof(_calculationMethod));
			_hasStandardOutsideTemperature              = info.GetBackingFieldValue<bool>(nameof(_hasStandardOutsideTemperature));
			_hasDetailedHeatContentDetermination        = info.GetBackingFieldValue<bool?>(nameof(_hasDetailedHeatContentDetermination));
			_thermalMassType                            = info.GetBackingFieldValue<ThermalMassType?>(nameof(_thermalMassType));
			_grossBuildingVolume                        = info.GetBackingFieldValue<VolumeInMeter3?>(nameof(_grossBuildingVolume));
			_buildingTimeConstant                       = info.GetBackingFieldValue<double?>(nameof(_buildingTimeConstant));
			_baseDesignOutsideTemperature               = info.GetBackingFieldValue<AirTemperature?>(nameof(_baseDesignOutsideTemperature));
			_correctionTemperature                      = info.GetBackingFieldValue<AirTemperatureRise?>(nameof(_correctionTemperature));
			// One of the few non-nullable values, so it is read as AirTemperature rather than
			// AirTemperature?.
			_outsideTemperature                         = info.GetBackingFieldValue<AirTemperature>(nameof(_outsideTemperature));
			_complianceToBuildingDecree                 = info.GetBackingFieldValue<YearOfBuildingDecreeType?>(nameof(_complianceToBuildingDecree));
			_complianceToVentilationRequirements        = info.GetBackingFieldValue<bool>(nameof(_complianceToVentilationRequirements));
			_hasOpenableWindows                         = info.GetBackingFieldValue<bool?>(nameof(_hasOpenableWindows));
			_isElderlyHome                              = info.GetBackingFieldValue<bool?>(nameof(_isElderlyHome));
			_buildingStyle                              = info.GetBackingFieldValue<BuildingStyle?>(nameof(_buildingStyle));
			_certaintyClass                             = info.GetBackingFieldValue<CertaintyClass?>(nameof(_certaintyClass));
			_czValue                                    = info.GetBackingFieldValue<double?>(nameof(_czValue));
			_hasSingleOutsideWall                       = info.GetBackingFieldValue<bool?>(nameof(_hasSingleOutsideWall));
			_hasSeparateGeneratorsPerZone               = info.GetBackingFieldValue<bool?>(nameof(_hasSeparateGeneratorsPerZone));
			_hasHigherDesignIndoorTemperature           = info.GetBackingFieldValue<bool?>(nameof(_hasHigherDesignIndoorTemperature));
			_hasRcAboveLimit                            = info.GetBackingFieldValue<bool?>(nameof(_hasRcAboveLimit));
			_buildingKind                               = info.GetBackingFieldValue<BuildingKind?>(nameof(_buildingKind));
			_additionalHeatTransferThermalBridges       = info.GetBackingFieldValue<double?>(nameof(_additionalHeatTransferThermalBridges));
			_infiltrationComplianceToBuildingDecree     = info.GetBackingFieldValue<bool?>(nameof(_infiltrationComplianceToBuildingDecree));
			_buildingLength                             = info.GetBackingFieldValue<LengthInMeter?>(nameof(_buildingLength));
			_buildingWidth                              = info.GetBackingFieldValue<LengthInMeter?>(nameof(_buildingWidth));
			_buildingHeight                             = info.GetBackingFieldValue<LengthInMeter?>(nameof(_buildingHeight));
			_correctionFactorWind                       = info.GetBackingFieldValue<Fraction?>(nameof(_correctionFactorWind));
			_buildingShapeType                          = info.GetBackingFieldValue<BuildingShapeType?>(nameof(_buildingShapeType));
			_buildingWithHoodType                       = info.GetBackingFieldValue<BuildingWithHoodType?>(nameof(_buildingWithHoodType));
			_buildingWithoutHoodType                    = info.GetBackingFieldValue<BuildingWithoutHoodType?>(nameof(_buildingWithoutHoodType));
			_facadeType                                 = info.GetBackingFieldValue<FacadeType?>(nameof(_facadeType));
			_yearOfBuilding                             = info.GetBackingFieldValue<int?>(nameof(_yearOfBuilding));
			_isRenovated                                = info.GetBackingFieldValue<bool?>(nameof(_isRenovated));
			_thermalMassTypeReheatIsRelevant            = info.GetBackingFieldValue<bool?>(nameof(_thermalMassTypeReheatIsRelevant));
			_thermalMassTypeReheat                      = info.GetBackingFieldValue<ThermalMassTypeReheat?>(nameof(_thermalMassTypeReheat));
			_floorsWallsDirectlyOnGround                = info.GetBackingFieldValue<bool>(nameof(_floorsWallsDirectlyOnGround));
			_groundWaterLevel                           = info.GetBackingFieldValue<GroundWaterLevel?>(nameof(_groundWaterLevel));
			_groundWaterFactor                          = info.GetBackingFieldValue<Factor?>(nameof(_groundWaterFactor));
			_buildingGrossPerimeter                     = info.GetBackingFieldValue<LengthInMeter?>(nameof(_buildingGrossPerimeter));
			_buildingGrossFloorArea                     = info.GetBackingFieldValue<Area?>(nameof(_buildingGrossFloorArea));
			_buildingDepthBelowGround                   = info.GetBackingFieldValue<LengthInMeter?>(nameof(_buildingDepthBelowGround));
		}
	
		/// <summary>
		/// Writes the stamp under the literal key "_version" that the reading constructor asks for.
		/// It then writes every backing field under the same nameof keys LoadLatestVersion reads.
		/// Because the method is virtual, an override that does not call this one leaves all these
		/// entries out.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A literal string rather than nameof, so it must match the string passed to GetInt32
			// by hand.
			info.AddValue("_version", _version);
			
			info.AddBackingFieldValue(nameof(_buildingType) ,                              _buildingType);
			info.AddBackingFieldValue(nameof(_calculationMethod) ,                         _calculationMethod);
			info.AddBackingFieldValue(nameof(_hasStandardOutsideTemperature) ,             _hasStandardOutsideTemperature);
			info.AddBackingFieldValue(nameof(_hasDetailedHeatContentDetermination) ,       _hasDetailedHeatContentDetermination);
			info.AddBackingFieldValue(nameof(_thermalMassType) ,                           _thermalMassType);
			info.AddBackingFieldValue(nameof(_grossBuildingVolume) ,                       _grossBuildingVolume);
			info.AddBackingFieldValue(nameof(_buildingTimeConstant) ,                      _buildingTimeConstant);
			info.AddBackingFieldValue(nameof(_baseDesignOutsideTemperature) ,              _baseDesignOutsideTemperature);
			info.AddBackingFieldValue(nameof(_correctionTemperature) ,                     _correctionTemperature);
			info.AddBackingFieldValue(nameof(_outsideTemperature) ,                        _outsideTemperature);  
			info.AddBackingFieldValue(nameof(_complianceToBuildingDecree) ,                _complianceToBuildingDecree);
			info.AddBackingFieldValue(nameof(_complianceToVentilationRequirements) ,       _complianceToVentilationRequirements);
			info.AddBackingFieldValue(nameof(_hasOpenableWindows) ,                        _hasOpenableWindows);
			info.AddBackingFieldValue(nameof(_isElderlyHome) ,                             _isElderlyHome);
			info.AddBackingFieldValue(nameof(_buildingStyle) ,                             _buildingStyle);
			info.AddBackingFieldValue(nameof(_certaintyClass) ,                            _certaintyClass);
			info.AddBackingFieldValue(nameof(_czValue) ,                                   _czValue);
			info.AddBackingFieldValue(nameof(_hasSingleOutsideWall) ,                      _hasSingleOutsideWall);
			info.AddBackingFieldValue(nameof(_hasSeparateGeneratorsPerZone) ,              _hasSeparateGeneratorsPerZone);
			info.AddBackingFieldValue(nameof(_hasHigherDesignIndoorTemperature) ,          _hasHigherDesignIndoorTemperature);
			info.AddBackingFieldValue(nameof(_hasRcAboveLimit) ,                           _hasRcAboveLimit);
			info.AddBackingFieldValue(nameof(_buildingKind) ,                              _buildingKind);
			info.AddBackingFieldValue(nameof(_additionalHeatTransferThermalBridges) ,      _additionalHeatTransferThermalBridges);
			info.AddBackingFieldValue(nameof(_infiltrationComplianceToBuildingDecree) ,    _infiltrationComplianceToBuildingDecree);
			info.AddBackingFieldValue(nameof(_buildingLength) ,                            _buildingLength);
			info.AddBackingFieldValue(nameof(_buildingWidth) ,                             _buildingWidth);
			info.AddBackingFieldValue(nameof(_buildingHeight) ,                            _buildingHeight);
			info.AddBackingFieldValue(nameof(_correctionFactorWind) ,                      _correctionFactorWind);
			info.AddBackingFieldValue(nameof(_buildingShapeType) ,                         _buildingShapeType);
			info.AddBackingFieldValue(nameof(_buildingWithHoodType) ,                      _buildingWithHoodType);
			info.AddBackingFieldValue(nameof(_buildingWithoutHoodType) ,                   _buildingWithoutHoodType);
			info.AddBackingFieldValue(nameof(_facadeType) ,                                _facadeType);
			info.AddBackingFieldValue(nameof(_yearOfBuilding) ,                            _yearOfBuilding);
			info.AddBackingFieldValue(nameof(_isRenovated) ,                               _isRenovated);
			info.AddBackingFieldValue(nameof(_thermalMassTypeReheatIsRelevant) ,           _thermalMassTypeReheatIsRelevant);
			info.AddBackingFieldValue(nameof(_thermalMassTypeReheat) ,                     _thermalMassTypeReheat);
			info.AddBackingFieldValue(nameof(_floorsWallsDirectlyOnGround) ,               _floorsWallsDirectlyOnGround);
			info.AddBackingFieldValue(nameof(_groundWaterLevel) ,                          _groundWaterLevel);
			info.AddBackingFieldValue(nameof(_groundWaterFactor) ,                         _groundWaterFactor);
			info.AddBackingFieldValue(nameof(_buildingGrossPerimeter) ,                    _buildingGrossPerimeter);
			info.AddBackingFieldValue(nameof(_buildingGrossFloorArea) ,                    _buildingGrossFloorArea);
			info.AddBackingFieldValue(nameof(_buildingDepthBelowGround) ,                  _buildingDepthBelowGround);
		}
		#endregion Serialization

		#region Project settings
		
		/// <summary>
		/// Has no VisibleAttribute of its own, yet it feeds IsResidential and IsNonResidential,
		/// which decide whether the residential and non-residential rows further down are shown.
		/// </summary>
		[Display(Name="BuildingTypeCaption",
		         ResourceType=typeof(PublicResources)) ]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		public ResultsBuildingType BuildingType
		{
			get => _buildingType;
			// Setters here and below only store the value. Changing BuildingType or
			// CalculationMethod does not clear rows that become hidden, and GetObjectData still
			// writes those hidden values.
			set => _buildingType = value;
		}
		private ResultsBuildingType _buildingType;

		
		/// <summary>
		/// The main switch for the rest of the class: CalculationMethodIs2017 compares it with
		/// Method2017, and most visibility predicates start from that result.
		/// </summary>
		[Display(Name="CalculationMethodCaption",
		         GroupName = "HeatLoss2017",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		public HeatLossCalculationMethod CalculationMethod
		{
			get => _calculationMethod;
			set => _calculationMethod = value;
		}
		private HeatLossCalculationMethod _calculationMethod;

		/// <summary>
		/// Spacer row whose value is the EmptyValue resource; it uses the same predicate as the
		/// 2017-only rows, so it appears together with them.
		/// </summary>
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyAfterCalculationMethod => Resources.EmptyValue;

		/// <summary>
		/// Stored as a plain bool, so its converter always returns the Yes or No resource and never
		/// null.
		/// </summary>
		[Display(Name="HasStandardOutsideTemperatureCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasStandardOutsideTemperatureToText))]
		public bool HasStandardOutsideTemperature
		{
			get => _hasStandardOutsideTemperature;
			set => _hasStandardOutsideTemperature = value;
		}
		private bool _hasStandardOutsideTemperature;

		private string ConvertHasStandardOutsideTemperatureToText()
		{
			return ConvertBoolToText(HasStandardOutsideTemperature);
		}
		
		/// <summary>
		/// Shown only under the 2017 method; its answer then decides, through
		/// ThermalMassTypeIsVisible, whether ThermalMassType is shown.
		/// </summary>
		[Display(Name="HasDetailedHeatContentDeterminationCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasDetailedHeatContentDeterminationToText))]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public bool? HasDetailedHeatContentDetermination
		{
			get => _hasDetailedHeatContentDetermination;
			set => _hasDetailedHeatContentDetermination = value;
		}
		private bool? _hasDetailedHeatContentDetermination;
		/// <summary>
		/// Maps the three states to text: null gives null, true gives the Detailed resource and
		/// false gives the Forfaitair resource. It is the only bool? conversion here that does not
		/// go through ConvertBoolToText.
		/// </summary>
		private string ConvertHasDetailedHeatContentDeterminationToText()
		{
			if (!HasDetailedHeatContentDetermination.HasValue)
				return null;

			return HasDetailedHeatContentDetermination.Value
				       ? Resources.Detailed
				       : Resources.Forfaitair;
		}
		
		[Display(Name="ThermalMassTypeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(ThermalMassTypeIsVisible))]
		public ThermalMassType? ThermalMassType
		{
			get => _thermalMassType;
			set => _thermalMassType = value;
		}
		private ThermalMassType? _thermalMassType;

		/// <summary>
		/// True only under the 2017 method with HasDetailedHeatContentDetermination explicitly
		/// false; null hides the row just as true does. Example: Method2017 with the flag null
		/// gives false, and Method2017 with the flag false gives true.
		/// </summary>
		private bool ThermalMassTypeIsVisible()
		{
			if (!CalculationMethodIs2017())
				return false;

			return HasDetailedHeatContentDetermination.HasValue && !HasDetailedHeatContentDetermination.Value;
		}

		
		[Display(Name="GrossBuildingVolumeCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m³")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public VolumeInMeter3? GrossBuildingVolume
		{
			get => _grossBuildingVolume;
			set => _grossBuildingVolume = value;
		}
		private VolumeInMeter3? _grossBuildingVolume;

		
		[Display(Name="BuildingTimeConstantCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public double? BuildingTimeConstant
		{
			get => _buildingTimeConstant;
			set => _buildingTimeConstant = value;
		}
		private double? _buildingTimeConstant;
		#endregion Project settings
		
		#region Outside temperature

		/// <summary>
		/// This spacer, like EmptyAfterOutsideTemperature, EmptyAfterCzValue and
		/// EmptyBeforeFloorWallsDirectlyOnGround, passes a literal true to VisibleAttribute instead
		/// of a predicate name, so no property in this class changes its visibility.
		/// </summary>
		[VisibleAttribute(false, true)]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyBeforeDesignOutsideTemperature => Resources.EmptyValue;

		/// <summary>
		/// BaseDesignOutsideTemperature and CorrectionTemperature are 2017-only rows;
		/// OutsideTemperature below has no VisibleAttribute and is the one temperature row not tied
		/// to the method.
		/// </summary>
		[Display(Name="BaseDesignOutsideTemperatureCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public AirTemperature? BaseDesignOutsideTemperature
		{
			get => _baseDesignOutsideTemperature;
			set => _baseDesignOutsideTemperature = value;
		}
		private AirTemperature? _baseDesignOutsideTemperature;

		
		[Display(Name="CorrectionTemperatureCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public AirTemperatureRise? CorrectionTemperature
		{
			get => _correctionTemperature;
			set => _correctionTemperature = value;
		}
		private AirTemperatureRise? _correctionTemperature;

		
		[Display(Name="OutsideTemperatureCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		public AirTemperature OutsideTemperature
		{
			get => _outsideTemperature;
			set => _outsideTemperature = value;
		}
		/// <summary>
		/// Non-nullable, unlike the two temperatures above, so this value is never null even though
		/// its format names a null placeholder.
		/// </summary>
		private AirTemperature _outsideTemperature;
		#endregion Outside temperature

		#region Project data

		[VisibleAttribute(false, true)]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyAfterOutsideTemperature => Resources.EmptyValue;

		/// <summary>
		/// This value also decides whether HasOpenableWindows is shown: once any compliance value
		/// is set, that row is hidden.
		/// </summary>
		[Display(Name="ComplianceToBuildingDecreeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertComplianceToBuildingDecreeToText))]
		public YearOfBuildingDecreeType? ComplianceToBuildingDecree
		{
			get => _complianceToBuildingDecree;
			set => _complianceToBuildingDecree = value;
		}
		private YearOfBuildingDecreeType? _complianceToBuildingDecree;
		
		/// <summary>
		/// A null decree returns the No resource rather than null, unlike the other nullable
		/// converters here; any set value is turned into text by ResourceEnumConverter.
		/// </summary>
		private string ConvertComplianceToBuildingDecreeToText()
		{
			return ComplianceToBuildingDecree.HasValue
				       ? ResourceEnumConverter.ConvertToString(ComplianceToBuildingDecree.Value)
				       : Resources.No;
		}

		
		[Display(Name="ComplianceToVentilationRequirementsCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertComplianceToVentilationRequirementsToText))]
		public bool ComplianceToVentilationRequirements
		{
			get => _complianceToVentilationRequirements;
			set => _complianceToVentilationRequirements = value;
		}
		private bool _complianceToVentilationRequirements;
		
		private string ConvertComplianceToVentilationRequirementsToText()
		{
			return ConvertBoolToText(ComplianceToVentilationRequirements);
		}

		
		/// <summary>
		/// Shown only before the 2017 method, and only for non-residential buildings that have no
		/// decree compliance set.
		/// </summary>
		[Display(Name="HasOpenableWindowsCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasOpenableWindowsToText))]
		[VisibleAttribute(false, nameof(HasOpenableWindowsIsVisible))]
		public bool? HasOpenableWindows
		{
			get => _hasOpenableWindows;
			set => _hasOpenableWindows = value;
		}
		private bool? _hasOpenableWindows;

		private string ConvertHasOpenableWindowsToText()
		{
			return HasOpenableWindows.HasValue
				       ? ConvertBoolToText(HasOpenableWindows.Value)
				       : null;
		}

		/// <summary>
		/// Needs all three conditions: not the 2017 method, no ComplianceToBuildingDecree value,
		/// and a BuildingType other than Residential. Example: pre-2017, decree null and
		/// NonResidential gives true; setting any decree value then gives false.
		/// </summary>
		private bool HasOpenableWindowsIsVisible()
		{
			return !CalculationMethodIs2017() && !ComplianceToBuildingDecree.HasValue && BuildingType != ResultsBuildingType.Residential;
		}

		
		/// <summary>
		/// This spacer, IsElderlyHome and BuildingStyle all share IsResidential, so the three rows
		/// appear and disappear together.
		/// </summary>
		[VisibleAttribute(false, nameof(IsResidential))]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyBeforeIsElderlyHome => Resources.EmptyValue;

		[Display(Name="IsElderlyHomeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertIsElderlyHomeToText))]
		[VisibleAttribute(false, nameof(IsResidential))]
		public bool? IsElderlyHome
		{
			get => _isElderlyHome;
			set => _isElderlyHome = value;
		}
		private bool? _isElderlyHome;
		
		private string ConvertIsElderlyHomeToText()
		{
			return IsElderlyHome.HasValue
				       ? ConvertBoolToText(IsElderlyHome.Value)
				       : null;
		}
		
		[Display(Name="BuildingStyleCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(IsResidential))]
		public BuildingStyle? BuildingStyle
		{
			get => _buildingStyle;
			set => _buildingStyle = value;
		}
		private BuildingStyle? _buildingStyle;
		
		[Display(Name="CertaintyClassCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CertaintyClassIsVisible))]
		public CertaintyClass? CertaintyClass
		{
			get => _certaintyClass;
			set => _certaintyClass = value;
		}
		private CertaintyClass? _certaintyClass;
		
		/// <summary>
		/// This is hidden for non-residential types.
		/// </summary>
		private bool CertaintyClassIsVisible()
		{
			// Delegates to IsResidential, so it is true for every BuildingType other than
			// NonResidential, not only for Residential.
			return IsResidential();
		}

		
		[Display(Name="CzValueCaption",
		         ResourceType=typeof(PublicResources))]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CzValueIsVisible))]
		public double? CzValue
		{
			get => _czValue;
			set => _czValue = value;
		}
		private double? _czValue;

		private bool CzValueIsVisible()
		{
			// Same rule as CertaintyClassIsVisible, so the certainty class and Cz rows appear
			// together.
			return IsResidential();
		}

		
		[VisibleAttribute(false, true)]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyAfterCzValue => Resources.EmptyValue;

		
		[Display(Name="HasSingleOutsideWallCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasSingleOutsideWallToText))]
		[VisibleAttribute(false, nameof(HasSingleOutsideWallIsVisible))]
		public bool? HasSingleOutsideWall
		{
			get => _hasSingleOutsideWall;
			set => _hasSingleOutsideWall = value;
		}
		private bool? _hasSingleOutsideWall;

		private string ConvertHasSingleOutsideWallToText()
		{
			return HasSingleOutsideWall.HasValue
				       ? ConvertBoolToText(HasSingleOutsideWall.Value)
				       : null;
		}

		/// <summary>
		/// Pre-2017 residential rule; HasSeparateGeneratorsPerZoneIsVisible is its pre-2017
		/// non-residential counterpart.
		/// </summary>
		private bool HasSingleOutsideWallIsVisible()
		{
			 return !CalculationMethodIs2017() && IsResidential();
		}

		
		[Display(Name="HasSeparateGeneratorsPerZoneCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasSeparateGeneratorsPerZoneToText))]
		[VisibleAttribute(false, nameof(HasSeparateGeneratorsPerZoneIsVisible))]
		public bool? HasSeparateGeneratorsPerZone
		{
			get => _hasSeparateGeneratorsPerZone;
			set => _hasSeparateGeneratorsPerZone = value;
		}
		private bool? _hasSeparateGeneratorsPerZone;

		private string ConvertHasSeparateGeneratorsPerZoneToText()
		{
			return HasSeparateGeneratorsPerZone.HasValue
				       ? ConvertBoolToText(HasSeparateGeneratorsPerZone.Value)
				       : null;
		}

		private bool HasSeparateGeneratorsPerZoneIsVisible()
		{
			// Uses IsNonResidential, which is true for every BuildingType other than Residential.
			return !CalculationMethodIs2017() && IsNonResidential();
		}

		
		[Display(Name="HasHigherDesignIndoorTemperatureCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasHigherDesignIndoorTemperatureToText))]
		[VisibleAttribute(false, nameof(HasHigherDesignIndoorTemperatureIsVisible))]
		public bool? HasHigherDesignIndoorTemperature
		{
			get => _hasHigherDesignIndoorTemperature;
			set => _hasHigherDesignIndoorTemperature = value;
		}
		private bool? _hasHigherDesignIndoorTemperature;

		private string ConvertHasHigherDesignIndoorTemperatureToText()
		{
			return HasHigherDesignIndoorTemperature.HasValue
				       ? ConvertBoolToText(HasHigherDesignIndoorTemperature.Value)
				       : null;
		}

		private bool HasHigherDesignIndoorTemperatureIsVisible()
		{
			// 2017 residential rule, shared with HasRcAboveLimitIsVisible. Together with the two
			// pre-2017 rules above, each of these four flag rows depends on both the method and
			// the building type.
			return CalculationMethodIs2017() && IsResidential();
		}

		
		[Display(Name="HasRcAboveLimitCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertHasRcAboveLimitToText))]
		[VisibleAttribute(false, nameof(HasRcAboveLimitIsVisible))]
		public bool? HasRcAboveLimit
		{
			get => _hasRcAboveLimit;
			set => _hasRcAboveLimit = value;
		}
		private bool? _hasRcAboveLimit;

		private string ConvertHasRcAboveLimitToText()
		{
			return HasRcAboveLimit.HasValue
				       ? ConvertBoolToText(HasRcAboveLimit.Value)
				       : null;
		}
		private bool HasRcAboveLimitIsVisible()
		{
			return CalculationMethodIs2017() && IsResidential();
		}
		
		/// <summary>
		/// Shown under the 2017 method whatever the building type.
		/// </summary>
		[Display(Name="BuildingKindCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public BuildingKind? BuildingKind
		{
			get => _buildingKind;
			set => _buildingKind = value;
		}
		private BuildingKind? _buildingKind;
		#endregion Project data

		#region Infiltration data

		
		[Display(Name="AdditionalHeatTransferThermalBridgesCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public double? AdditionalHeatTransferThermalBridges
		{
			get => _additionalHeatTransferThermalBridges;
			set => _additionalHeatTransferThermalBridges = value;
		}
		private double? _additionalHeatTransferThermalBridges;
		
		/// <summary>
		/// Besides being a row of its own, its value opens or closes the infiltration detail block
		/// through InfiltrationDataAreVisible; only an explicit false opens it.
		/// </summary>
		[Display(Name="InfiltrationComplianceToBuildingDecreeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertInfiltrationComplianceToBuildingDecreeToText))]
		[VisibleAttribute(false, nameof(CalculationMethodIs2017))]
		public bool? InfiltrationComplianceToBuildingDecree
		{
			get => _infiltrationComplianceToBuildingDecree;
			set => _infiltrationComplianceToBuildingDecree = value;
		}
		private bool? _infiltrationComplianceToBuildingDecree;

		private string ConvertInfiltrationComplianceToBuildingDecreeToText()
		{
			return InfiltrationComplianceToBuildingDecree.HasValue
				       ? ConvertBoolToText(InfiltrationComplianceToBuildingDecree.Value)
				       : null;
		}
		
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyBeforeInfiltration => Resources.EmptyValue;

		
		[Display(Name="BuildingLengthCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public LengthInMeter? BuildingLength
		{
			get => _buildingLength;
			set => _buildingLength = value;
		}
		private LengthInMeter? _buildingLength;

		
		[Display(Name="BuildingWidthCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public LengthInMeter? BuildingWidth
		{
			get => _buildingWidth;
			set => _buildingWidth = value;
		}
		private LengthInMeter? _buildingWidth;

		
		[Display(Name="BuildingHeightCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public LengthInMeter? BuildingHeight
		{
			get => _buildingHeight;
			set => _buildingHeight = value;
		}
		private LengthInMeter? _buildingHeight;
		
		
		[Display(Name="CorrectionFactorWindCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public Fraction? CorrectionFactorWind
		{
			get => _correctionFactorWind;
			set => _correctionFactorWind = value;
		}
		private Fraction? _correctionFactorWind;

		/// <summary>
		/// True only under the 2017 method with InfiltrationComplianceToBuildingDecree explicitly
		/// false. Every row from EmptyBeforeInfiltration through IsRenovated depends on it, either
		/// directly or through the shape-specific predicates. Example: Method2017 with compliance
		/// null gives false, so length, width, height and wind factor are all hidden.
		/// </summary>
		internal bool InfiltrationDataAreVisible()
		{
			return CalculationMethodIs2017() && InfiltrationComplianceToBuildingDecree.HasValue && !InfiltrationComplianceToBuildingDecree.Value;
		}
		
		
		/// <summary>
		/// The chosen shape decides which of the three type rows below is shown; since it holds one
		/// value, at most one of them is visible at a time.
		/// </summary>
		[Display(Name="BuildingShapeTypeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public BuildingShapeType? BuildingShapeType
		{
			get => _buildingShapeType;
			set => _buildingShapeType = value;
		}
		private BuildingShapeType? _buildingShapeType;

		
		[Display(Name="BuildingWithHoodTypeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingWithHoodTypeIsVisible))]
		public BuildingWithHoodType? BuildingWithHoodType
		{
			get => _buildingWithHoodType;
			set => _buildingWithHoodType = value;
		}
		private BuildingWithHoodType? _buildingWithHoodType;
		private bool BuildingWithHoodTypeIsVisible()
		{
			// The enum is spelled out with its namespace because, inside this class, the simple
			// name BuildingShapeType resolves to the nullable property. Example: infiltration
			// detail open and shape BuildingWithHood gives true; shape null gives false.
			return InfiltrationDataAreVisible() && BuildingShapeType.HasValue && BuildingShapeType.Value == DomainModel.ProjectModel.BuildingRequirementsModel.BuildingShapeType.BuildingWithHood;
		}

		
		[Display(Name="BuildingWithoutHoodTypeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingWithoutHoodTypeIsVisible))]
		public BuildingWithoutHoodType? BuildingWithoutHoodType
		{
			get => _buildingWithoutHoodType;
			set => _buildingWithoutHoodType = value;
		}
		private BuildingWithoutHoodType? _buildingWithoutHoodType;

		private bool BuildingWithoutHoodTypeIsVisible()
		{
			// Same test as BuildingWithHoodTypeIsVisible, but for the BuildingWithoutHood shape.
			return InfiltrationDataAreVisible() && BuildingShapeType.HasValue && BuildingShapeType.Value == DomainModel.ProjectModel.BuildingRequirementsModel.BuildingShapeType.BuildingWithoutHood;
		}


		
		/// <summary>
		/// Captioned with the MultiStoreyBuildingTypeCaption resource, which matches its visibility
		/// rule requiring the MultiStoreyBuilding shape.
		/// </summary>
		[Display(Name="MultiStoreyBuildingTypeCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(FacadeTypeIsVisible))]
		public FacadeType? FacadeType
		{
			get => _facadeType;
			set => _facadeType = value;
		}
		private FacadeType? _facadeType;
		
		private bool FacadeTypeIsVisible()
		{
			 // Same pattern as the two predicates above, for the MultiStoreyBuilding shape.
			 return InfiltrationDataAreVisible() && BuildingShapeType.HasValue && BuildingShapeType.Value == DomainModel.ProjectModel.BuildingRequirementsModel.BuildingShapeType.MultiStoreyBuilding; 
		}

		
		/// <summary>
		/// Its MemberDisplayFormat sets only the null text and no format string.
		/// </summary>
		[Display(Name="YearOfBuildingCaption",
		         ResourceType=typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public int? YearOfBuilding
		{
			get => _yearOfBuilding;
			set => _yearOfBuilding = value;
		}
		private int? _yearOfBuilding;
		
		
		[Display(Name="IsRenovatedCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertIsRenovatedToText))]
		[VisibleAttribute(false, nameof(InfiltrationDataAreVisible))]
		public bool? IsRenovated
		{
			get => _isRenovated;
			set => _isRenovated = value;
		}
		private bool? _isRenovated;

		private string ConvertIsRenovatedToText()
		{
			return IsRenovated.HasValue
				       ? ConvertBoolToText(IsRenovated.Value)
				       : null;
		}
		#endregion Infiltration data

		#region Thermal mass
		/// <summary>
		/// Shares ThermalMassTypeReheatIsVisible with the reheat row, so the spacer and that row
		/// appear together.
		/// </summary>
		[VisibleAttribute(false, nameof(ThermalMassTypeReheatIsVisible))]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyBeforeThermalMass => Resources.EmptyValue;

		
		/// <summary>
		/// A flag with no Display attribute; ThermalMassTypeReheatIsVisible reads its value, so
		/// setting it to true under the 2017 method reveals the reheat row and its spacer.
		/// </summary>
		[VisibleAttribute(false)]
		public bool? ThermalMassTypeReheatIsRelevant
		{
			get => _thermalMassTypeReheatIsRelevant;
			set => _thermalMassTypeReheatIsRelevant = value;
		}
		private bool? _thermalMassTypeReheatIsRelevant;

		
		[Display(Name="ThermalMassTypeReheatCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(ThermalMassTypeReheatIsVisible))]
		public ThermalMassTypeReheat? ThermalMassTypeReheat
		{
			get => _thermalMassTypeReheat;
			set => _thermalMassTypeReheat = value;
		}
		private ThermalMassTypeReheat? _thermalMassTypeReheat;
		/// <summary>
		/// True only under the 2017 method with the relevance flag explicitly true; null or false
		/// hides the row.
		/// </summary>
		internal bool ThermalMassTypeReheatIsVisible()
		{
			return CalculationMethodIs2017() && ThermalMassTypeReheatIsRelevant.HasValue && ThermalMassTypeReheatIsRelevant.Value;
		}

		[VisibleAttribute(false, true)]
		[Display(Name = "EmptyCaption",
		         ResourceType = typeof(PublicResources))]
		public string EmptyBeforeFloorWallsDirectlyOnGround => Resources.EmptyValue;

		
		/// <summary>
		/// Plain bool; when it is true under the 2017 method, BuildingGroundDataAreVisible reveals
		/// the five ground rows below.
		/// </summary>
		[Display(Name="FloorsWallsDirectlyOnGroundCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertFloorsWallsDirectlyOnGroundToText))]
		public bool FloorsWallsDirectlyOnGround
		{
			get => _floorsWallsDirectlyOnGround;
			set => _floorsWallsDirectlyOnGround = value;
		}
		private bool _floorsWallsDirectlyOnGround;

		private string ConvertFloorsWallsDirectlyOnGroundToText()
		{
			return ConvertBoolToText(FloorsWallsDirectlyOnGround);
		}

		
		[Display(Name="GroundWaterLevelCaption",
		         ResourceType=typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingGroundDataAreVisible))]
		public GroundWaterLevel? GroundWaterLevel
		{
			get => _groundWaterLevel;
			set => _groundWaterLevel = value;
		}
		private GroundWaterLevel? _groundWaterLevel;

		
		[Display(Name="GroundWaterFactorCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingGroundDataAreVisible))]
		public Factor? GroundWaterFactor
		{
			get => _groundWaterFactor;
			set => _groundWaterFactor = value;
		}
		private Factor? _groundWaterFactor;

		
		[Display(Name="BuildingGrossPerimeterCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingGroundDataAreVisible))]
		public LengthInMeter? BuildingGrossPerimeter
		{
			get => _buildingGrossPerimeter;
			set => _buildingGrossPerimeter = value;
		}
		private LengthInMeter? _buildingGrossPerimeter;

		
		[Display(Name="BuildingGrossFloorAreaCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingGroundDataAreVisible))]
		public Area? BuildingGrossFloorArea
		{
			get => _buildingGrossFloorArea;
			set => _buildingGrossFloorArea = value;
		}
		private Area? _buildingGrossFloorArea;

		
		[Display(Name="BuildingDepthBelowGroundCaption",
		         ResourceType=typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText)]
		[VisibleAttribute(false, nameof(BuildingGroundDataAreVisible))]
		public LengthInMeter? BuildingDepthBelowGround
		{
			get => _buildingDepthBelowGround;
			set => _buildingDepthBelowGround = value;
		}
		private LengthInMeter? _buildingDepthBelowGround;

		/// <summary>
		/// Needs both the 2017 method and FloorsWallsDirectlyOnGround; since that flag is a plain
		/// bool there is no null case. Example: Method2017 with the flag false hides ground water
		/// level, ground water factor, perimeter, floor area and depth.
		/// </summary>
		private bool BuildingGroundDataAreVisible()
		{
			return CalculationMethodIs2017() && FloorsWallsDirectlyOnGround;
		}
		#endregion Thermal mass

		/// <summary>
		/// The shared method test behind most visibility predicates; being internal, other code in
		/// the assembly can call it too.
		/// </summary>
		internal bool CalculationMethodIs2017()
		{
			return CalculationMethod == HeatLossCalculationMethod.Method2017;
		}
		
		/// <summary>
		/// Maps true to the Yes resource and false to the No resource; the nullable converters
		/// check HasValue first and return null themselves, so this method never sees a missing
		/// value.
		/// </summary>
		private static string ConvertBoolToText(bool boolean)
		{
			return boolean ? Resources.Yes : Resources.No;
		}
		
		/// <summary>
		/// IsResidential and IsNonResidential are not exact opposites, because each excludes only
		/// one value. If ResultsBuildingType has any value besides Residential and NonResidential,
		/// both methods return true for it.
		/// </summary>
		internal bool IsResidential()
		{
			return BuildingType != ResultsBuildingType.NonResidential;
		}
		
		/// <summary>
		/// Counterpart that excludes only Residential; IsResidential describes how the two overlap.
		/// </summary>
		private bool IsNonResidential()
		{
			return BuildingType != ResultsBuildingType.Residential;
		}
	}
}
