/*
 * Holds one row of heat-loss results for a part of a building envelope as plain properties, and
 * persists that row through ISerializable under a version number. Attributes on each property give
 * its caption, unit, number format and column width. All of them share the null-text and
 * format-string constants. GetObjectData writes every backing field under its own name. The
 * protected constructor reads the fields back through LoadLatestVersion only when the stored
 * version equals LatestVersion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// With ISerializable, the serializer calls GetObjectData when saving and the protected
	/// (SerializationInfo, StreamingContext) constructor when loading, rather than copying fields
	/// itself.
	/// </summary>
	[Serializable]
	public class EnvelopeBuildingPartPartData : ISerializable
	{
		/// <summary>
		/// Each backing field's name is also its key in the serialized data, because GetObjectData
		/// and LoadLatestVersion pass nameof(field). Renaming a field changes its key, so
		/// previously stored rows would no longer supply a value under the new name.
		/// </summary>
		private string _constructionName;
		private ResultsBuildingPartType _buildingPartType;
		/// <summary>
		/// Nullable fields can hold no value, and the NullDisplayText on their properties covers
		/// that case. Non-nullable doubles such as _slope and _area start at 0 and always hold a
		/// number.
		/// </summary>
		private double? _orientation;
		private double _slope;
		private ResultsBoundaryConditionType _boundaryConditionType;
		private double _area;
		private double _uEquivalentValue;
		private double? _czValue;
		private double? _thermalBridgeHeatConduction;
		private double? _adjacentTemperature;
		private double? _temperatureGradient;
		private double? _correctionFactor;
		private double _transmission;

		/// <summary>
		/// Every property's MemberDisplayFormat uses this as its NullDisplayText, so all columns
		/// give the same text for a missing value.
		/// </summary>
		private const string NullDisplayText = "---";
		/// <summary>
		/// These are custom .NET numeric format strings, and the number of zeros after the point
		/// sets the decimals. For example, 187.6 formats as "188" with "0", and 0.12345 formats as
		/// "0.123" with "0.000".
		/// </summary>
		private const string NumberWithoutPrecision = "0";
		private const string NumberWithPrecisionOne = "0.0";
		private const string NumberWithPrecisionTwo = "0.00";
		private const string NumberWithPrecisionThree = "0.000";

		/// <summary>
		/// GroupName "HeatLoss2023" is set on construction name, area, U value, thermal bridge,
		/// both temperatures, correction factor and transmission. It is not set on building part
		/// type, orientation, slope, boundary condition or Cz value.
		/// </summary>
		[Display(Name = nameof(PublicResources.ConstructionNameCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText)]
		[Visible(visible: false, visibleInOutput: true)]
		public string ConstructionName
		{
			get { return _constructionName; }
			set { _constructionName = value; }
		}

		/// <summary>
		/// BuildingPartType, Orientation, Slope and BoundaryConditionType are virtual, so a derived
		/// class can override them; the other properties are not.
		/// </summary>
		[Visible(visible: false, visibleInOutput: true)]
		[Display(Name = nameof(PublicResources.BuildingPartTypeCaption), ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		public virtual ResultsBuildingPartType BuildingPartType
		{
			get { return _buildingPartType; }
			set { _buildingPartType = value; }
		}

		/// <summary>
		/// Orientation is nullable while Slope is not, so only Orientation can be null. Both format
		/// to whole degrees, so 22.7 becomes "23".
		/// </summary>
		[Visible(visible: false, visibleInOutput: true)]
		[Display(Name = nameof(PublicResources.OrientationCaption), ShortName = nameof(PublicResources.OrientationShortCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°")]
		[MemberDisplayFormat(DataFormatString = NumberWithoutPrecision, NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		public virtual double? Orientation
		{
			get { return _orientation; }
			set { _orientation = value; }
		}

		[Visible(visible: false, visibleInOutput: true)]
		[Display(Name = nameof(PublicResources.SlopeCaption), ShortName = nameof(PublicResources.SlopeShortCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°")]
		[MemberDisplayFormat(DataFormatString = NumberWithoutPrecision, NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		public virtual double Slope
		{
			get { return _slope; }
			set { _slope = value; }
		}

		[Visible(visible: false, visibleInOutput: true)]
		[Display(Name = nameof(PublicResources.BoundaryConditionTypeCaption), ShortName = nameof(PublicResources.BoundaryConditionTypeShortCaption), ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		public virtual ResultsBoundaryConditionType BoundaryConditionType
		{
			get { return _boundaryConditionType; }
			set { _boundaryConditionType = value; }
		}

		[Display(Name = nameof(PublicResources.AreaCaption), ShortName = nameof(PublicResources.AreaShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.2, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double Area
		{
			get { return _area; }
			set { _area = value; }
		}

		/// <summary>
		/// UEquivalentValue and ThermalBridgeHeatConduction share the unit W/(m².K), two decimals
		/// and a 1.9 rem column, which is the widest in the row.
		/// </summary>
		[Display(Name = nameof(PublicResources.UEquivalentValueCaption), ShortName = nameof(PublicResources.UEquivalentValueShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double UEquivalentValue
		{
			get { return _uEquivalentValue; }
			set { _uEquivalentValue = value; }
		}

		[Display(Name = nameof(PublicResources.CzValueCaption), ShortName = nameof(PublicResources.CzValueShortCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.1, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double? CzValue
		{
			get { return _czValue; }
			set { _czValue = value; }
		}

		[Display(Name = nameof(PublicResources.ThermalBridgeHeatConductionCaption), ShortName = nameof(PublicResources.ThermalBridgeHeatConductionShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double? ThermalBridgeHeatConduction
		{
			get { return _thermalBridgeHeatConduction; }
			set { _thermalBridgeHeatConduction = value; }
		}

		[Display(Name = nameof(PublicResources.AdjacentTemperatureCaption), ShortName = nameof(PublicResources.AdjacentTemperatureShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionOne, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double? AdjacentTemperature
		{
			get { return _adjacentTemperature; }
			set { _adjacentTemperature = value; }
		}

		[Display(Name = nameof(PublicResources.TemperatureGradientCaption), ShortName = nameof(PublicResources.TemperatureGradientShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionOne, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double? TemperatureGradient
		{
			get { return _temperatureGradient; }
			set { _temperatureGradient = value; }
		}

		/// <summary>
		/// CorrectionFactor is the only value formatted with three decimals, so 0.8767 becomes
		/// "0.877".
		/// </summary>
		[Display(Name = nameof(PublicResources.CorrectionFactorCaption), ShortName = nameof(PublicResources.CorrectionFactorShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionThree, NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double? CorrectionFactor
		{
			get { return _correctionFactor; }
			set { _correctionFactor = value; }
		}

		[Display(Name = nameof(PublicResources.TransmissionCaption), ShortName = nameof(PublicResources.TransmissionShortCaption), GroupName = "HeatLoss2023", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[MemberDisplayFormat(DataFormatString = NumberWithoutPrecision, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Rem)]
		[Visible(visible: false, visibleInOutput: true)]
		public double Transmission
		{
			get { return _transmission; }
			set { _transmission = value; }
		}

		/// <summary>
		/// This version number is written with every saved row, and it is the only stored version
		/// for which the deserialization constructor reads the fields.
		/// </summary>
		private const int LatestVersion = 1;
		/// <summary>
		/// Only the deserialization constructor assigns this field; the public constructor leaves
		/// it at 0.
		/// </summary>
		private readonly int _version;

		public EnvelopeBuildingPartPartData()
		{
		}

		/// <summary>
		/// The constructor reads the stored version first. When the version equals LatestVersion,
		/// all fields are loaded; otherwise every field keeps its default of null or 0. In either
		/// case _version holds LatestVersion afterwards, which a readonly field allows because the
		/// assignments happen inside a constructor.
		/// </summary>
		protected EnvelopeBuildingPartPartData(SerializationInfo info, StreamingContext context)
		{
			// SerializationInfo.GetInt32 throws a SerializationException when no "_version" entry
			// was stored.
			_version = info.GetInt32("_version");

			if (_version == LatestVersion)
			{
				LoadLatestVersion(info);
			}

			_version = LatestVersion;
		}

		/// <summary>
		/// Reads each field under the same key, and with the same type, that GetObjectData writes
		/// it with, so a change to either method must be mirrored in the other.
		/// </summary>
		private void LoadLatestVersion(SerializationInfo info)
		{
			_constructionName = info.GetBackingFieldValue<string>(nameof(_constructionName));
			_buildingPartType = info.GetBackingFieldValue<ResultsBuildingPartType>(nameof(_buildingPartType));
			_orientation = info.GetBackingFieldValue<double?>(nameof(_orientation));
			_slope = info.GetBackingFieldValue<double>(nameof(_slope));
			_boundaryConditionType = info.GetBackingFieldValue<ResultsBoundaryConditionType>(nameof(_boundaryConditionType));
			_area = info.GetBackingFieldValue<double>(nameof(_area));
			_uEquivalentValue = info.GetBackingFieldValue<double>(nameof(_uEquivalentValue));
			_czValue = info.GetBackingFieldValue<double?>(nameof(_czValue));
			_thermalBridgeHeatConduction = info.GetBackingFieldValue<double?>(nameof(_thermalBridgeHeatConduction));
			_adjacentTemperature = info.GetBackingFieldValue<double?>(nameof(_adjacentTemperature));
			_temperatureGradient = info.GetBackingFieldValue<double?>(nameof(_temperatureGradient));
			_correctionFactor = info.GetBackingFieldValue<double?>(nameof(_correctionFactor));
			_transmission = info.GetBackingFieldValue<double>(nameof(_transmission));
		}

		/// <summary>
		/// Writes "_version" as the constant LatestVersion rather than the _version field, then
		/// writes each backing field under its own name. SerializationInfo looks values up by name,
		/// so these calls need not follow the order used in LoadLatestVersion. Because the method
		/// is virtual, a derived class can override it.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue(nameof(_constructionName), _constructionName);
			info.AddBackingFieldValue(nameof(_buildingPartType), _buildingPartType);
			info.AddBackingFieldValue(nameof(_orientation), _orientation);
			info.AddBackingFieldValue(nameof(_slope), _slope);
			info.AddBackingFieldValue(nameof(_boundaryConditionType), _boundaryConditionType);
			info.AddBackingFieldValue(nameof(_area), _area);
			info.AddBackingFieldValue(nameof(_uEquivalentValue), _uEquivalentValue);
			info.AddBackingFieldValue(nameof(_czValue), _czValue);
			info.AddBackingFieldValue(nameof(_thermalBridgeHeatConduction), _thermalBridgeHeatConduction);
			info.AddBackingFieldValue(nameof(_adjacentTemperature), _adjacentTemperature);
			info.AddBackingFieldValue(nameof(_temperatureGradient), _temperatureGradient);
			info.AddBackingFieldValue(nameof(_correctionFactor), _correctionFactor);
			info.AddBackingFieldValue(nameof(_transmission), _transmission);
		}
	}
}
