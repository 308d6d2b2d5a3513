/*
 * Describes a single PV panel by product name, peak power, area, orientation, slope and
 * ventilation type, each a plain get/set property over a private field. Attributes on each
 * property supply a resource-backed caption and placeholder text, and where set also a unit, a
 * number format and a column width for display. The fields persist through ISerializable:
 * GetObjectData writes a "_version" entry and one entry per field, and the protected constructor
 * reads the same six keys back through LoadLatestVersion.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

using DA = System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class PvPanelData : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Every MemberDisplayFormat attribute below uses this constant, so all six properties show
		/// the same placeholder for a missing value.
		/// </summary>
		private const string NullDisplayText = "---";
		private string _productName;
		private double _peakPower;
		private double _area;
		private double _orientation;
		private double _slope;
		private PhotoVoltaicVentilationType _ventilationType;

		/// <summary>
		/// Initializes a new instance of the <see cref="PvPanelData"/> class.
		/// </summary>
		public PvPanelData()
		{
		}

		/// <summary>
		/// Gets or sets the name of the product.
		/// </summary>
		/// <value>
		/// The name of the product.
		/// </value>
		[DA.Display(Name = "ProductNameCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 4.5, ColumnWidthUnit = TypographyWidthUnit.Character)]
		[Visible(false, true)]
		public string ProductName
		{
			get { return _productName; }
			set { _productName = value; }
		}

		/// <summary>
		/// Gets or sets the peak power.
		/// </summary>
		/// <value>
		/// The peak power.
		/// </value>
		[DA.Display(Name = "PeakPowerCaption", ShortName = "PeakPowerShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "Wp")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.Character)]
		[Visible(false, true)]
		public double PeakPower
		{
			// Formatted with "0" and shown in Wp, so a value of 245.6 appears as 246.
			get { return _peakPower; }
			set { _peakPower = value; }
		}

		/// <summary>
		/// Gets or sets the area.
		/// </summary>
		/// <value>
		/// The area.
		/// </value>
		[DA.Display(Name = "AreaCaption", ShortName = "AreaShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString= "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.Character)]
		[Visible(false, true)]
		public double Area
		{
			// The "0.00" format keeps two decimals in m², so 1.634 shows as 1.63.
			get { return _area; }
			set { _area = value; }
		}

		/// <summary>
		/// Gets or sets the orientation.
		/// </summary>
		/// <value>
		/// The orientation.
		/// </value>
		[DA.Display(Name = "OrientationCaption", ShortName = "OrientationShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Character)]
		[Visible(false, true)]
		public double Orientation
		{
			// Shown in degrees with no decimals, so 179.6 shows as 180.
			get { return _orientation; }
			set { _orientation = value; }
		}

		/// <summary>
		/// Gets or sets the slope.
		/// </summary>
		/// <value>
		/// The slope.
		/// </value>
		[DA.Display(Name = "SlopeCaption", ShortName = "SlopeShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Character)]
		[Visible(false, true)]
		public double Slope
		{
			// Uses the same degree unit and whole-number format as Orientation.
			get { return _slope; }
			set { _slope = value; }
		}

		/// <summary>
		/// Gets or sets the ventilation type.
		/// </summary>
		/// <value>
		/// The type of the ventilation.
		/// </value>
		[DA.Display(Name = "VentilationTypeCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText)]
		[Visible(false, true)]
		public PhotoVoltaicVentilationType VentilationType
		{
			// Its display attribute sets no unit or number format, only the caption and the
			// placeholder.
			get { return _ventilationType; }
			set { _ventilationType = value; }
		}

		#region save/load code

		private const int LatestVersion = 1;

		/// <summary>
		/// Holds the version read from the stream; an object built with the public constructor
		/// leaves it at 0.
		/// </summary>
		private readonly int _version;

		protected PvPanelData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			_version = info.GetInt32("_version");
			// Loads whatever version was read, and, unlike the result classes, keeps the stored
			// number in _version instead of resetting it to LatestVersion.
			LoadLatestVersion(info);
		}

		/// <summary>
		/// Each key must match the name used in GetObjectData for the stored value to be found.
		/// </summary>
		private void LoadLatestVersion(System.Runtime.Serialization.SerializationInfo info)
		{
			_productName = info.GetBackingFieldValue<string>("_productName");
			_peakPower = info.GetBackingFieldValue<double>("_peakPower");
			_area = info.GetBackingFieldValue<double>("_area");
			_orientation = info.GetBackingFieldValue<double>("_orientation");
			_slope = info.GetBackingFieldValue<double>("_slope");
			_ventilationType = info.GetBackingFieldValue<PhotoVoltaicVentilationType>("_ventilationType");
		}

		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The version written is always LatestVersion, not the _version field, so a re-saved
			// object is stamped with the current format.
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_productName", _productName);
			info.AddBackingFieldValue("_peakPower", _peakPower);
			info.AddBackingFieldValue("_area", _area);
			info.AddBackingFieldValue("_orientation", _orientation);
			info.AddBackingFieldValue("_slope", _slope);
			info.AddBackingFieldValue("_ventilationType", _ventilationType);
		}
		#endregion
	}
}
