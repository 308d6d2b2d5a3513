/*
 * Holds project-level simulation conditions as plain get/set properties: the climate period,
 * holidays, ground reflection, shading flags, window opening rules and a local system flag.
 * Attributes on each property give its caption, format, unit and visibility. Several attributes
 * name private methods as strings: visibility predicates, and converters that turn values into
 * resource texts. GetObjectData writes a version number and every backing field under its own
 * field name. The protected constructor reads the fields back only when the stored version is 1.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public class ProjectConditionsData : ISerializable
	{
		/// <summary>
		/// GetObjectData always writes this value, and the deserializing constructor loads fields
		/// only when it reads this same number back.
		/// </summary>
		private const int LatestVersion = 1;

		/// <summary>
		/// Only the deserializing constructor assigns this, and it always ends there as
		/// LatestVersion; an instance made with the public constructor keeps 0. GetObjectData never
		/// writes this field and stores the constant instead.
		/// </summary>
		private readonly int _version;

		private const string NullDisplayText = "---";

		private string _climateFileDescription;

		private DateTime _climateStartDate;

		private DateTime _climateEndDate;

		private int _climateDuration;

		private bool _includeHolidays;

		/// <summary>
		/// Both holiday counts are nullable so a count can be absent, and both are displayed only
		/// while _includeHolidays is true.
		/// </summary>
		private int? _numberOfHolidays;

		private int? _numberOfNationalHolidays;

		private double _groundReflection;

		private bool _shadingByOwnBuilding;

		private bool _shadingByBuildingParts;

		private bool _shadingBySunkenWindows;

		private bool _shadingBySurroundingBuildings;

		private bool _shadingByOverhangs;

		private bool _hasOpenableWindows;

		/// <summary>
		/// For the day temperature's display text, null and true both mean the windows stay closed;
		/// only false lets the temperature itself be shown.
		/// </summary>
		private bool? _closedByGeneralRestrictionsDay;

		private double? _indoorTemperatureForOpeningWindowsDay;

		private bool? _closedByGeneralRestrictionsNight;

		private double? _indoorTemperatureForOpeningWindowsNight;

		private bool _hasLocalSystem;

		/// <summary>
		/// Leaves every field at its type default, so the nullable fields start as null, the flags
		/// as false and the dates as DateTime.MinValue. Callers fill the values through the
		/// setters.
		/// </summary>
		public ProjectConditionsData()
		{
		}

		/// <summary>
		/// A null description is displayed as "---" through DisplayFormat's NullDisplayText.
		/// </summary>
		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "ClimateFileDescriptionCaption")]
		public string ClimateFileDescription
		{
			get
			{
				return _climateFileDescription;
			}
			set
			{
				_climateFileDescription = value;
			}
		}

		/// <summary>
		/// The "d" format string renders only the short date pattern of the current culture,
		/// without the time part.
		/// </summary>
		[VisibleAttribute(false, true)]
		[DisplayFormat(DataFormatString = "d", NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "ClimateStartDateCaption")]
		public DateTime ClimateStartDate
		{
			get
			{
				return _climateStartDate;
			}
			set
			{
				_climateStartDate = value;
			}
		}

		[VisibleAttribute(false, true)]
		[DisplayFormat(DataFormatString = "d", NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "ClimateEndDateCaption")]
		public DateTime ClimateEndDate
		{
			get
			{
				return _climateEndDate;
			}
			set
			{
				_climateEndDate = value;
			}
		}

		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "ClimateDurationCaption")]
		public int ClimateDuration
		{
			get
			{
				return _climateDuration;
			}
			set
			{
				_climateDuration = value;
			}
		}

		/// <summary>
		/// The DisplayValue attribute names ConvertIncludeHolidaysToText, so this flag is shown as
		/// a holidays included or not included text rather than True or False. The same flag also
		/// controls whether both holiday counts are visible.
		/// </summary>
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertIncludeHolidaysToText")]
		[VisibleAttribute(false, true)]
		[Display(ResourceType = typeof(PublicResources), Name = "IncludeHolidaysCaption")]
		public bool IncludeHolidays
		{
			get
			{
				return _includeHolidays;
			}
			set
			{
				_includeHolidays = value;
			}
		}

		/// <summary>
		/// Visibility is resolved by the method name in the string. If NumberOfHolidaysIsVisible is
		/// renamed, both holiday count attributes must be changed too.
		/// </summary>
		[VisibleAttribute(false, "NumberOfHolidaysIsVisible")]
		[DisplayFormat(NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "NumberOfHolidaysCaption")]
		public int? NumberOfHolidays
		{
			get
			{
				return _numberOfHolidays;
			}
			set
			{
				_numberOfHolidays = value;
			}
		}

		/// <summary>
		/// This is the shared visibility predicate for both holiday counts, and it returns true
		/// only when IncludeHolidays is set.
		/// </summary>
		private bool NumberOfHolidaysIsVisible()
		{
			return IncludeHolidays;
		}

		/// <summary>
		/// It uses the same predicate as NumberOfHolidays, so the two counts always appear and
		/// disappear together.
		/// </summary>
		[VisibleAttribute(false, "NumberOfHolidaysIsVisible")]
		[DisplayFormat(NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "NumberOfNationalHolidaysCaption")]
		public int? NumberOfNationalHolidays
		{
			get
			{
				return _numberOfNationalHolidays;
			}
			set
			{
				_numberOfNationalHolidays = value;
			}
		}

		/// <summary>
		/// Unlike the shading flags, it passes its own pair of holiday resource texts instead of
		/// the generic Yes and No.
		/// </summary>
		private string ConvertIncludeHolidaysToText()
		{
			return ConvertBoolToText(IncludeHolidays, Resources.HolidaysIncluded, Resources.HolidaysNotIncluded);
		}

		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[Display(ResourceType = typeof(PublicResources), Name = "GroundReflectionCaption")]
		public double GroundReflection
		{
			get
			{
				return _groundReflection;
			}
			set
			{
				_groundReflection = value;
			}
		}

		/// <summary>
		/// Each of the five shading flags names its own converter, and every one of those
		/// converters maps true to Resources.Yes and false to Resources.No.
		/// </summary>
		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertShadingByOwnBuildingToText")]
		[Display(ResourceType = typeof(PublicResources), Name = "ShadingByOwnBuildingCaption")]
		public bool ShadingByOwnBuilding
		{
			get
			{
				return _shadingByOwnBuilding;
			}
			set
			{
				_shadingByOwnBuilding = value;
			}
		}

		private string ConvertShadingByOwnBuildingToText()
		{
			return ConvertBoolToText(ShadingByOwnBuilding);
		}

		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertShadingByBuildingPartsToText")]
		[Display(ResourceType = typeof(PublicResources), Name = "ShadingByBuildingPartsCaption")]
		public bool ShadingByBuildingParts
		{
			get
			{
				return _shadingByBuildingParts;
			}
			set
			{
				_shadingByBuildingParts = value;
			}
		}

		private string ConvertShadingByBuildingPartsToText()
		{
			return ConvertBoolToText(ShadingByBuildingParts);
		}

		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertShadingBySunkenWindowsToText")]
		[Display(ResourceType = typeof(PublicResources), Name = "ShadingBySunkenWindowsCaption")]
		public bool ShadingBySunkenWindows
		{
			get
			{
				return _shadingBySunkenWindows;
			}
			set
			{
				_shadingBySunkenWindows = value;
			}
		}

		private string ConvertShadingBySunkenWindowsToText()
		{
			return ConvertBoolToText(ShadingBySunkenWindows);
		}

		[Display(ResourceType = typeof(PublicResources), Name = "ShadingBySurroundingBuildingsCaption")]
		[DisplayValue(ConversionMethodName = "ConvertShadingBySurroundingBuildingsToText")]
		[DisplayFormat(NullDisplayText = "---")]
		[VisibleAttribute(false, true)]
		public bool ShadingBySurroundingBuildings
		{
			get
			{
				return _shadingBySurroundingBuildings;
			}
			set
			{
				_shadingBySurroundingBuildings = value;
			}
		}

		private string ConvertShadingBySurroundingBuildingsToText()
		{
			return ConvertBoolToText(ShadingBySurroundingBuildings);
		}

		[DisplayFormat(NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "ShadingByOverhangsCaption")]
		[DisplayValue(ConversionMethodName = "ConvertShadingByOverhangsToText")]
		[VisibleAttribute(false, true)]
		public bool ShadingByOverhangs
		{
			get
			{
				return _shadingByOverhangs;
			}
			set
			{
				_shadingByOverhangs = value;
			}
		}

		private string ConvertShadingByOverhangsToText()
		{
			return ConvertBoolToText(ShadingByOverhangs);
		}

		/// <summary>
		/// This flag is displayed as present or absent, and it also decides whether both window
		/// opening temperatures are visible.
		/// </summary>
		[DisplayValue(ConversionMethodName = "ConvertHasOpenableWindowsToText")]
		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		[Display(ResourceType = typeof(PublicResources), Name = "HasOpenableWindowsCaption")]
		public bool HasOpenableWindows
		{
			get
			{
				return _hasOpenableWindows;
			}
			set
			{
				_hasOpenableWindows = value;
			}
		}

		private string ConvertHasOpenableWindowsToText()
		{
			return ConvertBoolToPresenceText(HasOpenableWindows);
		}

		/// <summary>
		/// This flag is never displayed on its own. It only decides whether
		/// IndoorTemperatureForOpeningWindowsDay renders as a temperature or as the windows remain
		/// closed text.
		/// </summary>
		[VisibleAttribute(false)]
		public bool? ClosedByGeneralRestrictionsDay
		{
			get
			{
				return _closedByGeneralRestrictionsDay;
			}
			set
			{
				_closedByGeneralRestrictionsDay = value;
			}
		}

		/// <summary>
		/// The property is visible only while HasOpenableWindows is true. Even then, its text comes
		/// from the converter named here rather than from the raw value.
		/// </summary>
		[DisplayValue(ConversionMethodName = "ConvertIndoorTemperatureForOpeningWindowsDayToText")]
		[VisibleAttribute(false, "IndoorTemperatureForOpeningWindowsDayIsVisible")]
		[DisplayFormat(NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[Display(ResourceType = typeof(PublicResources), Name = "IndoorTemperatureForOpeningWindowsDayCaption")]
		public double? IndoorTemperatureForOpeningWindowsDay
		{
			get
			{
				return _indoorTemperatureForOpeningWindowsDay;
			}
			set
			{
				_indoorTemperatureForOpeningWindowsDay = value;
			}
		}

		/// <summary>
		/// The day and night temperature predicates both read HasOpenableWindows, so the two
		/// temperatures are always shown or hidden together.
		/// </summary>
		private bool IndoorTemperatureForOpeningWindowsDayIsVisible()
		{
			return HasOpenableWindows;
		}

		/// <summary>
		/// Any of three conditions gives WindowsRemainClosed: a null restriction flag, a true
		/// restriction flag, or a missing temperature. For example, false with 21.37 gives "21.4"
		/// in a culture using a point, or "21,4" in one using a comma. True with 21.37 still gives
		/// WindowsRemainClosed.
		/// </summary>
		private string ConvertIndoorTemperatureForOpeningWindowsDayToText()
		{
			if (!ClosedByGeneralRestrictionsDay.HasValue || ClosedByGeneralRestrictionsDay.Value || !IndoorTemperatureForOpeningWindowsDay.HasValue)
			{
				return Resources.WindowsRemainClosed;
			}
			return string.Format(CultureInfo.CurrentCulture, "{0:0.0}", IndoorTemperatureForOpeningWindowsDay.Value);
		}

		[Visible(false)]
		public bool? ClosedByGeneralRestrictionsNight
		{
			get
			{
				return _closedByGeneralRestrictionsNight;
			}
			set
			{
				_closedByGeneralRestrictionsNight = value;
			}
		}

		[Visible(false, "IndoorTemperatureForOpeningWindowsNightIsVisible")]
		[DisplayFormat(NullDisplayText = "---")]
		[DisplayValue(ConversionMethodName = "ConvertIndoorTemperatureForOpeningWindowsNightToText")]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[Display(ResourceType = typeof(PublicResources), Name = "IndoorTemperatureForOpeningWindowsNightCaption")]
		public double? IndoorTemperatureForOpeningWindowsNight
		{
			get
			{
				return _indoorTemperatureForOpeningWindowsNight;
			}
			set
			{
				_indoorTemperatureForOpeningWindowsNight = value;
			}
		}

		private bool IndoorTemperatureForOpeningWindowsNightIsVisible()
		{
			return HasOpenableWindows;
		}

		/// <summary>
		/// This mirrors the day converter exactly, but it reads the night restriction flag and the
		/// night temperature.
		/// </summary>
		private string ConvertIndoorTemperatureForOpeningWindowsNightToText()
		{
			if (!ClosedByGeneralRestrictionsNight.HasValue || ClosedByGeneralRestrictionsNight.Value || !IndoorTemperatureForOpeningWindowsNight.HasValue)
			{
				return Resources.WindowsRemainClosed;
			}
			return string.Format(CultureInfo.CurrentCulture, "{0:0.0}", IndoorTemperatureForOpeningWindowsNight.Value);
		}

		[DisplayValue(ConversionMethodName = "ConvertHasLocalSystemToText")]
		[Display(ResourceType = typeof(PublicResources), Name = "HasLocalSystemCaption")]
		[VisibleAttribute(false, true)]
		[DisplayFormat(NullDisplayText = "---")]
		public bool HasLocalSystem
		{
			get
			{
				return _hasLocalSystem;
			}
			set
			{
				_hasLocalSystem = value;
			}
		}

		private string ConvertHasLocalSystemToText()
		{
			return ConvertBoolToPresenceText(HasLocalSystem);
		}

		/// <summary>
		/// A missing "_version" entry makes GetInt32 throw SerializationException, which is not
		/// caught here. A stored version other than 1 loads nothing and leaves every field at its
		/// default, yet _version is still set to LatestVersion.
		/// </summary>
		protected ProjectConditionsData(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");
			if (_version == 1)
			{
				LoadLatestVersion(info);
			}
			_version = LatestVersion;
		}

		/// <summary>
		/// Each key here matches a key written in GetObjectData. When a field is added or renamed,
		/// its key and type must be changed in both methods together.
		/// </summary>
		private void LoadLatestVersion(SerializationInfo info)
		{
			_climateFileDescription = info.GetBackingFieldValue<string>("_climateFileDescription");
			_climateStartDate = info.GetBackingFieldValue<DateTime>("_climateStartDate");
			_climateEndDate = info.GetBackingFieldValue<DateTime>("_climateEndDate");
			_climateDuration = info.GetBackingFieldValue<int>("_climateDuration");
			_includeHolidays = info.GetBackingFieldValue<bool>("_includeHolidays");
			_numberOfHolidays = info.GetBackingFieldValue<int?>("_numberOfHolidays");
			_numberOfNationalHolidays = info.GetBackingFieldValue<int?>("_numberOfNationalHolidays");
			_groundReflection = info.GetBackingFieldValue<double>("_groundReflection");
			_shadingByOwnBuilding = info.GetBackingFieldValue<bool>("_shadingByOwnBuilding");
			_shadingByBuildingParts = info.GetBackingFieldValue<bool>("_shadingByBuildingParts");
			_shadingBySunkenWindows = info.GetBackingFieldValue<bool>("_shadingBySunkenWindows");
			_shadingBySurroundingBuildings = info.GetBackingFieldValue<bool>("_shadingBySurroundingBuildings");
			_shadingByOverhangs = info.GetBackingFieldValue<bool>("_shadingByOverhangs");
			_hasOpenableWindows = info.GetBackingFieldValue<bool>("_hasOpenableWindows");
			_closedByGeneralRestrictionsDay = info.GetBackingFieldValue<bool?>("_closedByGeneralRestrictionsDay");
			_indoorTemperatureForOpeningWindowsDay = info.GetBackingFieldValue<double?>("_indoorTemperatureForOpeningWindowsDay");
			_closedByGeneralRestrictionsNight = info.GetBackingFieldValue<bool?>("_closedByGeneralRestrictionsNight");
			_indoorTemperatureForOpeningWindowsNight = info.GetBackingFieldValue<double?>("_indoorTemperatureForOpeningWindowsNight");
			_hasLocalSystem = info.GetBackingFieldValue<bool>("_hasLocalSystem");
		}

		/// <summary>
		/// It writes LatestVersion rather than _version. Because of that, an instance built with
		/// the public constructor, whose _version is 0, is still stored as version 1 and loads
		/// again.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_climateFileDescription", _climateFileDescription);
			info.AddBackingFieldValue("_climateStartDate", _climateStartDate);
			info.AddBackingFieldValue("_climateEndDate", _climateEndDate);
			info.AddBackingFieldValue("_climateDuration", _climateDuration);
			info.AddBackingFieldValue("_includeHolidays", _includeHolidays);
			info.AddBackingFieldValue("_numberOfHolidays", _numberOfHolidays);
			info.AddBackingFieldValue("_numberOfNationalHolidays", _numberOfNationalHolidays);
			info.AddBackingFieldValue("_groundReflection", _groundReflection);
			info.AddBackingFieldValue("_shadingByOwnBuilding", _shadingByOwnBuilding);
			info.AddBackingFieldValue("_shadingByBuildingParts", _shadingByBuildingParts);
			info.AddBackingFieldValue("_shadingBySunkenWindows", _shadingBySunkenWindows);
			info.AddBackingFieldValue("_shadingBySurroundingBuildings", _shadingBySurroundingBuildings);
			info.AddBackingFieldValue("_shadingByOverhangs", _shadingByOverhangs);
			info.AddBackingFieldValue("_hasOpenableWindows", _hasOpenableWindows);
			info.AddBackingFieldValue("_closedByGeneralRestrictionsDay", _closedByGeneralRestrictionsDay);
			info.AddBackingFieldValue("_indoorTemperatureForOpeningWindowsDay", _indoorTemperatureForOpeningWindowsDay);
			info.AddBackingFieldValue("_closedByGeneralRestrictionsNight", _closedByGeneralRestrictionsNight);
			info.AddBackingFieldValue("_indoorTemperatureForOpeningWindowsNight", _indoorTemperatureForOpeningWindowsNight);
			info.AddBackingFieldValue("_hasLocalSystem", _hasLocalSystem);
		}

		/// <summary>
		/// This is the single branch point for every converter: the chosen text is returned
		/// unchanged, so a null resource text is passed through as null.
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
		/// Used by the five shading flags: true gives Resources.Yes and false gives Resources.No.
		/// </summary>
		private static string ConvertBoolToText(bool boolean)
		{
			return ConvertBoolToText(boolean, Resources.Yes, Resources.No);
		}

		/// <summary>
		/// Used by HasOpenableWindows and HasLocalSystem: true gives Resources.Present and false
		/// gives Resources.Absent.
		/// </summary>
		private static string ConvertBoolToPresenceText(bool boolean)
		{
			return ConvertBoolToText(boolean, Resources.Present, Resources.Absent);
		}
	}
}
