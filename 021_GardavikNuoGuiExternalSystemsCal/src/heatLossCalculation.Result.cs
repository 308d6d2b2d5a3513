/*
 * Holds one zone's heat-loss results as unit-typed properties. Their attributes supply captions,
 * units, number formats, column widths and a shared "---" text for null values, and two private
 * predicates named in Visible attributes hide the dwelling and Cz results when they have no value.
 * Persistence is custom. GetObjectData writes a version number plus every backing field. The
 * deserializing constructor reads that number and calls a chain of loaders, where each loader
 * first calls the one for the previous version and then reads only the fields that version added.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Results for the heat-loss room level.
	/// </summary>
	[Serializable]
	public class HeatLossZoneResults : IHeatLossResults, ISerializable
	{
		/// <summary>
		/// Each field is stored under a string key equal to its name. The keys, not the field
		/// names, must stay the same, or data written earlier no longer loads into these fields.
		/// </summary>
		private PowerInWatt _reheatFactor;
		private PowerInWatt _heatLossTransmission;
		private PowerInWatt _heatLossVentilation;
		private PowerInWatt _heatLossTotal;
		private PowerInWattPerMeter2 _heatLossPerSquareMeter;
		private PowerInWattPerMeter3 _heatLossPerCubicMeter;
		private Area _heatedArea;
		private VolumeInMeter3 _heatedVolume;
		/// <summary>
		/// These two fields were added in version 3, so objects read from version 1 or 2 data keep
		/// their default values.
		/// </summary>
		private Area _totalArea;
		private VolumeInMeter3 _totalVolume;
		/// <summary>
		/// Null means there is no multi-dwelling result, and the visibility predicates below test
		/// these two fields through their properties.
		/// </summary>
		private ResultsNumberOfAdjacentDwellings? _numberOfAdjacentDwellings;
		private double? _czValue;

		/// <summary>
		/// Holds the version read from the stream. It stays 0 for objects made by the public
		/// constructor, and GetObjectData writes LatestVersion instead of this value.
		/// </summary>
		private readonly int _version;

		/// <summary>
		/// Every save writes this number. Raising it requires a matching branch in the
		/// deserializing constructor, since a stored number without a branch loads no fields at
		/// all.
		/// </summary>
		private const int LatestVersion = 3;
		/// <summary>
		/// Every member's format attribute uses this as the text shown when a value is null.
		/// </summary>
		private const string NullDisplayText = "---";

		/// <summary>
		/// Gets or sets the Reheat factor.
		/// </summary>
		[Display(Name = nameof(PublicResources.ReheatCaption), ShortName = nameof(PublicResources.ReheatShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public PowerInWatt ReheatFactor
		{
			get => _reheatFactor;
			set => _reheatFactor = value;
		}

		/// <summary>
		/// Gets or sets the HeatLoss transmission.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatLossTransmissionCaption), ShortName = nameof(PublicResources.HeatLossTransmissionShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]		
		public PowerInWatt HeatLossTransmission
		{
			get => _heatLossTransmission;
			set => _heatLossTransmission = value;
		}

		/// <summary>
		/// Gets or sets the HeatLoss ventilation.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatLossVentilationCaption),
			ShortName = nameof(PublicResources.HeatLossVentilationShortCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]		
		public PowerInWatt HeatLossVentilation
		{
			get => _heatLossVentilation;
			set => _heatLossVentilation = value;
		}

		/// <summary>
		/// Gets or sets the HeatLoss total.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatLossTotalCaption), ShortName = nameof(PublicResources.HeatLossTotalShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]		
		[Reference(Reference = "2")]
		public PowerInWatt HeatLossTotal
		{
			get => _heatLossTotal;
			set => _heatLossTotal = value;
		}

		/// <summary>
		/// Gets or sets the HeatLoss per square meter.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatLossPerSquareMeterCaption),
			ShortName = nameof(PublicResources.HeatLossPerSquareMeterShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public PowerInWattPerMeter2 HeatLossPerSquareMeter
		{
			get => _heatLossPerSquareMeter;
			set => _heatLossPerSquareMeter = value;
		}

		/// <summary>
		/// Gets or sets the HeatLoss per cubic meter.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatLossPerCubicMeterCaption),
			ShortName = nameof(PublicResources.HeatLossPerCubicMeterShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m³")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public PowerInWattPerMeter3 HeatLossPerCubicMeter
		{
			get => _heatLossPerCubicMeter;
			set => _heatLossPerCubicMeter = value;
		}

		/// <summary>
		/// Gets or sets the Heated area.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatedAreaCaption), ShortName = nameof(PublicResources.HeatedAreaShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public Area HeatedArea
		{
			get => _heatedArea;
			set => _heatedArea = value;
		}

		/// <summary>
		/// Gets or sets the Heated volume.
		/// </summary>
		[Display(Name = nameof(PublicResources.HeatedVolumeCaption), ShortName = nameof(PublicResources.HeatedVolumeShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m³")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public VolumeInMeter3 HeatedVolume
		{
			get => _heatedVolume;
			set => _heatedVolume = value;
		}

		/// <summary>
		/// Gets or sets the total area.
		/// </summary>
		[Display(Name = nameof(PublicResources.TotalAreaCaption), ShortName = nameof(PublicResources.TotalAreaShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public Area TotalArea
		{
			get => _totalArea;
			set => _totalArea = value;
		}

		/// <summary>
		/// Gets or sets the total volume.
		/// </summary>
		[Display(Name = nameof(PublicResources.TotalVolumeCaption), ShortName = nameof(PublicResources.TotalVolumeShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m³")]
		[MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Centimeter)]
		public VolumeInMeter3 TotalVolume
		{
			get => _totalVolume;
			set => _totalVolume = value;
		}

		/// <summary>
		/// Gets or sets the number of adjacent dwellings.
		/// </summary>
		[Display(Name = nameof(PublicResources.NumberOfAdjacentDwellingsCaption),
			ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[Visible(false, nameof(NumberOfAdjacentDwellingsIsVisible))]
		public ResultsNumberOfAdjacentDwellings? NumberOfAdjacentDwellings
		{
			get => _numberOfAdjacentDwellings;
			set => _numberOfAdjacentDwellings = value;
		}

		//only display this result value if the parameter has a value
		private bool NumberOfAdjacentDwellingsIsVisible()
		{
			// The Visible attribute on NumberOfAdjacentDwellings names this method through nameof,
			// so renaming it keeps that reference in step.
			return NumberOfAdjacentDwellings.HasValue;
		}

		/// <summary>
		/// Gets or sets the z value.
		/// </summary>
		[Display(Name = nameof(PublicResources.CzValueCaption), ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText)]
		[Visible(false, nameof(CzValueIsVisible))]
		public double? CzValue
		{
			get => _czValue;
			set => _czValue = value;
		}
		
		//only display this result if the number of adjacent dwellings is shown and a value exists
		private bool CzValueIsVisible()
		{
			// Both conditions must hold. With dwellings null and a Cz value of 0.5, the Cz row
			// stays hidden, and with dwellings set but Cz null it is hidden too.
			return NumberOfAdjacentDwellingsIsVisible() && CzValue.HasValue;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HeatLossZoneResults"/> class.
		/// </summary>
		/// <seealso cref="Object" />
		public HeatLossZoneResults()
		{

		}

		#region Serialization

		/// <summary>
		/// Initializes a new instance of the <see cref="HeatLossZoneResults" /> class.
		/// </summary>
		/// <param name="info">The information.</param>
		/// <param name="context">The context.</param>
		protected HeatLossZoneResults(SerializationInfo info, StreamingContext context)
		{
			// SerializationInfo throws a SerializationException if the stream holds no "_version"
			// entry.
			_version = info.GetInt32("_version");

			// Stored versions 1, 2 and 3 decide how many fields are read. Any other number matches
			// no branch, and every field keeps its default.
			if (_version == 1) ConvertFromVersionOneToLatestVersion(info);
			else if (_version == 2) ConvertFromVersionTwoToLatestVersion(info);
			else if (_version == 3) LoadLatestVersion(info);
		}

		/// <summary>
		/// Reads the eight fields common to every version. When only this loader runs, total area,
		/// total volume, dwellings and Cz keep their defaults.
		/// </summary>
		private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
		{
			//version 1: base version
			_reheatFactor = info.GetBackingFieldValue<PowerInWatt>("_reheatFactor");
			_heatLossTransmission = info.GetBackingFieldValue<PowerInWatt>("_heatLossTransmission");
			_heatLossVentilation = info.GetBackingFieldValue<PowerInWatt>("_heatLossVentilation");
			_heatLossTotal = info.GetBackingFieldValue<PowerInWatt>("_heatLossTotal");
			_heatLossPerSquareMeter = info.GetBackingFieldValue<PowerInWattPerMeter2>("_heatLossPerSquareMeter");
			_heatLossPerCubicMeter = info.GetBackingFieldValue<PowerInWattPerMeter3>("_heatLossPerCubicMeter");
			_heatedArea = info.GetBackingFieldValue<Area>("_heatedArea");
			_heatedVolume = info.GetBackingFieldValue<VolumeInMeter3>("_heatedVolume");
		}

		/// <summary>
		/// Runs the version 1 loader first, so a version 2 stream fills ten fields and leaves total
		/// area and total volume at their defaults.
		/// </summary>
		private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
		{
			//version 2: Added results of multi-dwelling calculations
			ConvertFromVersionOneToLatestVersion(info);
			// Both values are read as nullable types, so a null stored for either loads back as
			// null and keeps the related rows hidden.
			_numberOfAdjacentDwellings = info.GetBackingFieldValue<ResultsNumberOfAdjacentDwellings?>("_numberOfAdjacentDwellings");
			_czValue = info.GetBackingFieldValue<double?>("_czValue");
		}

		private void LoadLatestVersion(SerializationInfo info)
		{
			// Chaining through both older loaders means a version 3 stream fills all twelve
			// fields.
			ConvertFromVersionTwoToLatestVersion(info);
			//version 3: total area and total volume result values added
			_totalArea = info.GetBackingFieldValue<Area>("_totalArea");
			_totalVolume = info.GetBackingFieldValue<VolumeInMeter3>("_totalVolume");
		}

		/// <summary>
		/// The method is virtual, so a derived class can add its own entries. An override that
		/// skips this base call would omit the version and all fields.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Always writes LatestVersion, so data loaded from version 1 or 2 is saved back as
			// version 3, with the fields it lacked written as their defaults.
			info.AddValue("_version", LatestVersion);
			// Each key string here must match exactly the one the loaders read for the same field.
			info.AddBackingFieldValue("_reheatFactor", _reheatFactor);
			info.AddBackingFieldValue("_heatLossTransmission", _heatLossTransmission);
			info.AddBackingFieldValue("_heatLossVentilation", _heatLossVentilation);
			info.AddBackingFieldValue("_heatLossTotal", _heatLossTotal);
			info.AddBackingFieldValue("_heatLossPerSquareMeter", _heatLossPerSquareMeter);
			info.AddBackingFieldValue("_heatLossPerCubicMeter", _heatLossPerCubicMeter);
			info.AddBackingFieldValue("_heatedArea", _heatedArea);
			info.AddBackingFieldValue("_heatedVolume", _heatedVolume);
			// Written on every save, though only the version 3 loader reads them back.
			info.AddBackingFieldValue("_totalArea", _totalArea);
			info.AddBackingFieldValue("_totalVolume", _totalVolume);
			// The version 2 loader reads these back, and every version 3 load also runs that
			// loader.
			info.AddBackingFieldValue("_numberOfAdjacentDwellings", _numberOfAdjacentDwellings);
			info.AddBackingFieldValue("_czValue", _czValue);
		}

        #endregion
    }
}
