/*
 * Holds heat-loss results for one building part. Area, frame area, U-equivalent and thermal-bridge
 * values are set from outside and stored. The remaining values come from a dictionary of per-room
 * results keyed by room id. Init binds the object to its building part and finds the room of the
 * current view, and the per-room properties then read that room's entry, falling back to the first
 * entry for envelope parts. Serialization writes a version number and only the stored results, so
 * Init must run again after loading before any per-room property is read.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Implements ISerializable so the version-tagged constructor below decides which fields to
	/// read back.
	/// </summary>
	[Serializable]
	public class BuildingPartResults : INativeAccess, ISerializable
	{
		#region private properties & backing fields

		/// <summary>
		/// Set by the first Init call only; it is not serialized, so a deserialized instance has it
		/// null until Init runs.
		/// </summary>
		[NonSerialized]
		private BuildingPart _buildingPart;


		/// <summary>
		/// True only when Init found a Room in the context; it gates both the per-room lookup and
		/// the text shown for a missing U-equivalent value.
		/// </summary>
		[NonSerialized]
		private bool _roomIsAvailable;


		[NonSerialized]
		private Room _room;


		private Area _area;


		private Area? _areaFrame;


		private HeatConduction? _uEquivalentValue;


		private HeatConduction? _uEquivalentValueFrame;


		private HeatConduction? _thermalBridgeHeatConduction;


		/// <summary>
		/// Keyed by room ObjectId; created empty by the public constructor, or replaced by the
		/// serialized dictionary when loading.
		/// </summary>
		private Dictionary<Guid, BuildingPartResultsPerRoom> _buildingPartPerRoomResults;
        #endregion

        /// <summary>
        /// Shown for null values; the patterns fix the decimals, e.g. 12.3456 under "0.00" reads
        /// 12.35 and under "0" reads 12.
        /// </summary>
        private const string NullDisplayText = "---";
		private const string NumberWithoutPrecision = "0";
		private const string NumberWithPrecisionOne = "0.0";
		private const string NumberWithPrecisionTwo = "0.00";
		private const string NumberWithPrecisionThree = "0.000";

		/// <summary>
		/// Can be called repeatedly: the building part is taken from the first call and later calls
		/// ignore dataContainer, but the room is looked up again every time so the per-room
		/// properties follow the current view.
		/// </summary>
		public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			if (_buildingPart == null)
			{
				if (dataContainer is BuildingPart buildingPart)
				{
					_buildingPart = buildingPart;
				}
				else
				{
					// Thrown before any field changes when the first container is not a
					// BuildingPart.
					throw new ArgumentException(Properties.Resources.DataContainerIsNotBuildingPart, nameof(dataContainer));
				}
			}

			_roomIsAvailable = TryGetRoomOfView(dataContainerContext, out _room);
		}

		private static bool TryGetRoomOfView(DataContainerContext dataContainerContext, out Room room)
		{
			// A null context, no ModuleRoom, or a wrapped container that is not a Room all give
			// null and so false.
			room = dataContainerContext?.GetLastDataContainer<ModuleRoom>()?.WrappedDataContainer as Room;
			return room != null;
		}

		[Display(
			Name = nameof(PublicResources.AreaCaption),
			ShortName = nameof(PublicResources.AreaShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.2, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public Area Area
		{
			get => _area;
			set => _area = value;
		}


		[Display(
			Name = nameof(PublicResources.AreaFrameCaption),
			ShortName = nameof(PublicResources.AreaFrameShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[DisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText)]
		public Area? AreaFrame
		{
			get => _areaFrame;
			set => _areaFrame = value;
		}


		[Display(
			Name = nameof(PublicResources.CzValueIsAppliedCaption),
			ShortName = nameof(PublicResources.CzValueIsAppliedShortCaption),
			ResourceType = typeof(PublicResources))]
		[DisplayValue(ConversionMethodName = nameof(ConvertCzValueIsAppliedToText))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.1, ColumnWidthUnit = TypographyWidthUnit.Star)]
		[Reference(Reference = "4")]
		public bool? CzValueIsApplied
		{
			get
			{
				if (!TryGetResultsPerRoom(out var result))
				{
					return null;
				}

				return result.CzValueIsApplied;
			}
		}

		/// <summary>
		/// Null gives "---", false gives an empty cell, and true gives the resource text; each call
		/// reads CzValueIsApplied twice, and each read repeats the dictionary lookup.
		/// </summary>
		private string ConvertCzValueIsAppliedToText()
		{
			if (!CzValueIsApplied.HasValue)
			{
				return NullDisplayText;
			}

			if (!CzValueIsApplied.Value)
			{
				return string.Empty;
			}

			return Resources.CzValueIsApplied;
		}


		[Display(
			Name = nameof(PublicResources.UEquivalentValueCaption),
			ShortName = nameof(PublicResources.UEquivalentValueShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
		[DisplayValue(ConversionMethodName = nameof(ConvertUEquivalentValueToText))]
		[MemberDisplayFormat(ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public HeatConduction? UEquivalentValue
		{
			get => _uEquivalentValue;
			set => _uEquivalentValue = value;
		}

		/// <summary>
		/// A missing value is told apart by context: with no room in view it shows "---", inside a
		/// room it shows the virtual building part text.
		/// </summary>
		private string ConvertUEquivalentValueToText()
		{
			if (!UEquivalentValue.HasValue)
			{
				if (!_roomIsAvailable)
				{
					return NullDisplayText;
				}

				return Resources.BuildingPartIsVirtual;
			}

			// The raw number inside the HeatConduction is passed to the resource format string.
			return string.Format(Resources.DoubleWithPrecisionTwoFormat, UEquivalentValue.Value.Value);
		}


		[Display(
			Name = nameof(PublicResources.UEquivalentValueFrameCaption),
			ShortName = nameof(PublicResources.UEquivalentValueFrameShortCaption),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
		[DisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText)]
		public HeatConduction? UEquivalentValueFrame
		{
			get => _uEquivalentValueFrame;
			set => _uEquivalentValueFrame = value;
		}


		[Display(
			Name = nameof(PublicResources.ThermalBridgeHeatConductionCaption),
			ShortName = nameof(PublicResources.ThermalBridgeHeatConductionShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionTwo, NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public HeatConduction? ThermalBridgeHeatConduction
		{
			get => _thermalBridgeHeatConduction;
			set => _thermalBridgeHeatConduction = value;
		}

		/// <summary>
		/// Looks up by an explicit room id, independent of the room chosen by Init, so it works
		/// without Init.
		/// </summary>
		public bool TryGetResultsPerRoom(Guid roomId, out BuildingPartResultsPerRoom results)
		{
			return _buildingPartPerRoomResults.TryGetValue(roomId, out results);
		}

		public void AddResultsPerRoom(Guid roomId, BuildingPartResultsPerRoom results)
		{
			// Dictionary.Add throws ArgumentException when roomId is already present, so each room
			// can be added only once.
			_buildingPartPerRoomResults.Add(roomId, results);
		}


		/// <summary>
		/// Like the three properties after it, this is not stored but read from the per-room entry
		/// chosen by the private lookup; null means no entry applies.
		/// </summary>
		[Visible(visible: false, visibleInOutput: true)]
		[Display(
			Name = nameof(PublicResources.AdjacentTemperatureCaption),
			ShortName = nameof(PublicResources.AdjacentTemperatureShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionOne, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public AirTemperature? AdjacentTemperature
		{
			get
			{
				if (!TryGetResultsPerRoom(out var result))
				{
					return null;
				}

				return result.AdjacentTemperature;
			}
		}


		[Visible(visible: false, visibleInOutput: true)]
		[Display(
			Name = nameof(PublicResources.TransmissionCaption),
			ShortName = nameof(PublicResources.TransmissionShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W")]
		[MemberDisplayFormat(DataFormatString = NumberWithoutPrecision, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public PowerInWatt? Transmission
		{
			get
			{
				if (!TryGetResultsPerRoom(out var result))
				{
					return null;
				}

				return result.Transmission;
			}
		}


		[Visible(visible: false, visibleInOutput: true)]
		[Display(
			Name = nameof(PublicResources.TemperatureGradientCaption),
			ShortName = nameof(PublicResources.TemperatureGradientShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionOne, NullDisplayText = NullDisplayText, ColumnWidth = 1.4, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public AirTemperatureRise? TemperatureGradient
		{
			get
			{
				if (!TryGetResultsPerRoom(out var result))
				{
					return null;
				}

				return result.TemperatureGradient;
			}
		}


		[Visible(visible: false, visibleInOutput: true)]
		[Display(
			Name = nameof(PublicResources.CorrectionFactorCaption),
			ShortName = nameof(PublicResources.CorrectionFactorShortCaption),
			GroupName = nameof(PublicResources.HeatLoss2017),
			ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[MemberDisplayFormat(DataFormatString = NumberWithPrecisionThree, NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.Star)]
		public Factor? CorrectionFactor
		{
			get
			{
				if (!TryGetResultsPerRoom(out var result))
				{
					return null;
				}

				return result.CorrectionFactor;
			}
		}

		/// <summary>
		/// Picks the per-room entry for display, e.g. with the view room id A and entries for B and
		/// C: an envelope part returns the first entry in dictionary order, a non-envelope part
		/// returns null and the getters yield null.
		/// </summary>
		private bool TryGetResultsPerRoom(out BuildingPartResultsPerRoom results)
		{
			// Needs Init first, because _buildingPart is dereferenced whenever no entry for the
			// view room is found; for an envelope part with an empty dictionary, First throws
			// InvalidOperationException.
			results = _roomIsAvailable && _buildingPartPerRoomResults.TryGetValue(_room.ObjectId, out var resultsPerRoom)
				? resultsPerRoom
				// A envelope building part has, by definition, calculation results for each zone. However, this does
				// not necessarily mean that its surface boundary matches with 100% those of the zones. If it does not
				// any more, we will take the results of the first zone.
				: _buildingPart.IsEnvelopePart
					? _buildingPartPerRoomResults.First().Value
					: null;
			return results != null;
		}


		/// <summary>
		/// Value written by GetObjectData; version two adds the three HeatConduction fields to what
		/// version one stored.
		/// </summary>
		private const int LatestVersion = 2;
		/// <summary>
		/// Assigned only by the deserialization constructor, so it stays 0 for instances built with
		/// the public constructor.
		/// </summary>
		private readonly int _version;

		#region construction, destruction

		public BuildingPartResults()
		{
			_buildingPartPerRoomResults = new Dictionary<Guid, BuildingPartResultsPerRoom>();
		}

		/// <summary>
		/// Dispatches on the stored version number; version one data leaves the three
		/// HeatConduction fields null.
		/// </summary>
		protected BuildingPartResults(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");
			if (_version == 1)
			{
				ConvertFromVersionOneToLatestVersion(info);
			}
			else if (_version == 2)
			{
				LoadLatestVersion(info);
			}
		}

		#endregion

		private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
		{
			// Reads the three fields present since version one, using the same field-name keys
			// that GetObjectData writes.
			_area = info.GetBackingFieldValue<Area>(nameof(_area));
			_areaFrame = info.GetBackingFieldValue<Area?>(nameof(_areaFrame));
			_buildingPartPerRoomResults = info.GetBackingFieldValue<Dictionary<Guid, BuildingPartResultsPerRoom>>(nameof(_buildingPartPerRoomResults));
		}

		private void LoadLatestVersion(SerializationInfo info)
		{
			// Version two stores everything version one did, so the shared fields load through the
			// same method before the newer ones.
			ConvertFromVersionOneToLatestVersion(info);
			_uEquivalentValue = info.GetBackingFieldValue<HeatConduction?>(nameof(_uEquivalentValue));
			_uEquivalentValueFrame = info.GetBackingFieldValue<HeatConduction?>(nameof(_uEquivalentValueFrame));
			_thermalBridgeHeatConduction = info.GetBackingFieldValue<HeatConduction?>(nameof(_thermalBridgeHeatConduction));
		}

		#region serialization

		/// <summary>
		/// Always writes the latest version number with all six stored fields; the keys come from
		/// nameof, so renaming a field changes its key and older data would no longer match.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("_version", LatestVersion);

			info.AddBackingFieldValue(nameof(_area), _area);
			info.AddBackingFieldValue(nameof(_areaFrame), _areaFrame);
			info.AddBackingFieldValue(nameof(_buildingPartPerRoomResults), _buildingPartPerRoomResults);
			info.AddBackingFieldValue(nameof(_uEquivalentValue), _uEquivalentValue);
			info.AddBackingFieldValue(nameof(_uEquivalentValueFrame), _uEquivalentValueFrame);
			info.AddBackingFieldValue(nameof(_thermalBridgeHeatConduction), _thermalBridgeHeatConduction);
		}

		#endregion
	}
}
