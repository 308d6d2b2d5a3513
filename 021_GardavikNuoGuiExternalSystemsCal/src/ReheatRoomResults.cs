/*
 * Stores one room's reheat results from a heat-loss calculation, along with the reheat settings
 * behind them, and decides which of those settings a property display shows. The result values are
 * plain properties that the caller fills in. Each settings property carries display attributes,
 * and its visibility is decided by a predicate method of this class named in a string. Most
 * predicates combine the chosen reheat method, the cooling type and whether the value is set.
 * Persistence uses ISerializable: GetObjectData writes a version number plus every backing field
 * under its field name, and the deserialization constructor reads them back, including older
 * version 1 data that holds only the result fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Marked both [Serializable] and ISerializable, so the runtime serializer uses GetObjectData
	/// and the protected constructor instead of copying fields itself.
	/// </summary>
	[Serializable]
	public class ReheatRoomResults : ISerializable
	{
		/// <summary>
		/// Given to each DisplayFormat below as the text shown in place of a null setting.
		/// </summary>
		private const string NullDisplayText = "---";

		/// <summary>
		/// The fields from here through _reheatTotal are the result values found in both stored
		/// versions; the fields from _operationMode on are only read from version 2 data.
		/// </summary>
		private bool _isUnheatedSpace;
		private double? _reheatColdSurfaces;
		private HeatLossCalculationMethod _calculationMethod;
		private string _roomNumberReheat;
		private double? _percentageReheat;
		private double? _reheatPercentage;
		private double? _areaReheat;
		private double? _internalMassAreaReheat;
		private double? _specificReheat;
		private double? _reheatArea;
		private double? _reheatReductionNightSetback;
		private double _reheatTotal;
		private ReheatOperationMode? _operationMode;
		private ControlMode? _controlMode;
		private ReheatTypeMethod2017? _reheatMethod;
		private NightSetbackTypeResidential? _nightSetbackTypeResidential;
		private ReheatTimeTypeResidential? _reheatTimeTypeResidential;
		private ReheatCoolingType? _coolingType;
		private AirChangeType? _airChangeType;
		private NightSetbackTypeNonResidentialFree? _nightSetbackTypeNonResidentialFree;
		private ReheatTimeTypeNonResidentialFree? _reheatTimeTypeNonResidentialFree;
		private NightSetbackTypeNonResidentialLimited? _nightSetbackTypeNonResidentialLimited;
		/// <summary>
		/// This field uses the same enum type as the residential reheat time, and LoadLatestVersion
		/// reads it back with that type, so the two must change together.
		/// </summary>
		private ReheatTimeTypeResidential? _reheatTimeTypeNonResidentialLimited;

		/// <summary>
		/// GetObjectData always writes this number, and the deserialization constructor uses it to
		/// pick which fields to read; raising it needs a matching branch there.
		/// </summary>
		private const int LatestVersion = 2;
		/// <summary>
		/// Set to LatestVersion at the end of both constructors, so after loading it never holds
		/// the stored number.
		/// </summary>
		private readonly int _version;

		#region Calculation results

		/// <summary>
		/// The result properties all pass a fixed false as the second argument to Visible, unlike
		/// the settings further down, whose second argument names a predicate method of this class.
		/// </summary>
		[Visible(false, false)]
		public bool IsUnheatedSpace
		{
			get
			{
				return _isUnheatedSpace;
			}
			set
			{
				_isUnheatedSpace = value;
			}
		}

		[Visible(false, false)]
		public double? ReheatColdSurfaces
		{
			get
			{
				return _reheatColdSurfaces;
			}
			set
			{
				_reheatColdSurfaces = value;
			}
		}

		[Visible(false, false)]
		public HeatLossCalculationMethod CalculationMethod
		{
			get
			{
				return _calculationMethod;
			}
			set
			{
				_calculationMethod = value;
			}
		}

		/// <summary>
		/// Read-only and computed on each call from CalculationMethod, so it throws whenever
		/// CalculationMethod is neither Method2017 nor Method2012.
		/// </summary>
		[Visible(false, false)]
		public string AreaTypeReheatAsText
		{
			get
			{
				return GetAreaTypeReheatAsText(CalculationMethod);
			}
		}

		/// <summary>
		/// Maps the two supported calculation methods to localized resource strings; any other enum
		/// value ends in ArgumentOutOfRangeException, not a fallback text.
		/// </summary>
		private static string GetAreaTypeReheatAsText(HeatLossCalculationMethod calculationMethod)
		{
			switch (calculationMethod)
			{
				case HeatLossCalculationMethod.Method2017:
					return Resources.AreaTypeReheatMethod2017;
				case HeatLossCalculationMethod.Method2012:
					return Resources.AreaTypeReheatMethod2012;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		[Visible(false, false)]
		public string RoomNumberReheat
		{
			get
			{
				return _roomNumberReheat;
			}
			set
			{
				_roomNumberReheat = value;
			}
		}

		[Visible(false, false)]
		public double? PercentageReheat
		{
			get
			{
				return _percentageReheat;
			}
			set
			{
				_percentageReheat = value;
			}
		}

		[Visible(false, false)]
		public double? ReheatPercentage
		{
			get
			{
				return _reheatPercentage;
			}
			set
			{
				_reheatPercentage = value;
			}
		}

		[Visible(false, false)]
		public double? AreaReheat
		{
			get
			{
				return _areaReheat;
			}
			set
			{
				_areaReheat = value;
			}
		}

		[Visible(false, false)]
		public double? InternalMassAreaReheat
		{
			get
			{
				return _internalMassAreaReheat;
			}
			set
			{
				_internalMassAreaReheat = value;
			}
		}

		[Visible(false, false)]
		public string InternalMassAreaReheatAsText
		{
			get
			{
				// Written as a negated comparison, so null, zero, negative values, 0.01 itself and
				// NaN all give null. Only values above 0.01 are formatted, e.g. 3.5 gives "3.50".
				if (!InternalMassAreaReheat.HasValue || !(InternalMassAreaReheat.Value > 0.01))
				{
					return null;
				}
				return InternalMassAreaReheat.Value.ToString("0.00");
			}
		}

		[Visible(false, false)]
		public double? SpecificReheat
		{
			get
			{
				return _specificReheat;
			}
			set
			{
				_specificReheat = value;
			}
		}

		[Visible(false, false)]
		public double? ReheatArea
		{
			get
			{
				return _reheatArea;
			}
			set
			{
				_reheatArea = value;
			}
		}

		[Visible(false, false)]
		public double? ReheatReductionNightSetback
		{
			get
			{
				return _reheatReductionNightSetback;
			}
			set
			{
				_reheatReductionNightSetback = value;
			}
		}

		/// <summary>
		/// Unlike the other results, this one is not nullable, so a new or version-less instance
		/// reports 0, not a missing value.
		/// </summary>
		[Visible(false, false)]
		public double ReheatTotal
		{
			get
			{
				return _reheatTotal;
			}
			set
			{
				_reheatTotal = value;
			}
		}

		#endregion

		#region Operation mode and control mode

		/// <summary>
		/// Display takes the caption as a key into PublicResources. Visible names
		/// OperationModeIsVisible as a string, so renaming that method means updating this
		/// attribute and EmptyAfterReheat as well.
		/// </summary>
		[Display(Name = "OperationModeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
		[Visible(false, "OperationModeIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		public ReheatOperationMode? OperationMode
		{
			get
			{
				return _operationMode;
			}
			set
			{
				_operationMode = value;
			}
		}

		/// <summary>
		/// Hidden for unheated spaces even when a mode is stored, and hidden whenever no mode is
		/// set. This is the root condition that ControlModeIsVisible builds on.
		/// </summary>
		internal bool OperationModeIsVisible()
		{
			return !IsUnheatedSpace && OperationMode.HasValue;
		}

		[Display(Name = "ControlModeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
		[Visible(false, "ControlModeIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		public ControlMode? ControlMode
		{
			get
			{
				return _controlMode;
			}
			set
			{
				_controlMode = value;
			}
		}

		/// <summary>
		/// Shown only if the operation mode is visible, equals NightSetback and a control mode is
		/// set. For example, a heated room in NightSetback with no control mode stored stays
		/// hidden.
		/// </summary>
		private bool ControlModeIsVisible()
		{
			return OperationModeIsVisible() && OperationMode == ReheatOperationMode.NightSetback && ControlMode.HasValue;
		}
		#endregion

		#region Method, cooling type and air change type

		/// <summary>
		/// This value selects the residential or non-residential settings below; when it is null,
		/// none of the method-specific predicates return true.
		/// </summary>
		[Visible(false, false)]
		public ReheatTypeMethod2017? ReheatMethod
		{
			get
			{
				return _reheatMethod;
			}
			set
			{
				_reheatMethod = value;
			}
		}

		#region Residential

		[Display(Name = "NightSetbackTypeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
		[Visible(false, "NightSetbackTypeResidentialIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		public NightSetbackTypeResidential? NightSetbackTypeResidential
		{
			get
			{
				return _nightSetbackTypeResidential;
			}
			set
			{
				_nightSetbackTypeResidential = value;
			}
		}

		/// <summary>
		/// Requires the residential wizard method and a stored value; the cooling and air change
		/// settings play no part here.
		/// </summary>
		private bool NightSetbackTypeResidentialIsVisible()
		{
			return ReheatMethod == ReheatTypeMethod2017.WizardResidentialBuilding && NightSetbackTypeResidential.HasValue;
		}

		[Display(Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017Residential", ResourceType = typeof(PublicResources))]
		[Visible(false, "ReheatTimeTypeResidentialIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		public ReheatTimeTypeResidential? ReheatTimeTypeResidential
		{
			get
			{
				return _reheatTimeTypeResidential;
			}
			set
			{
				_reheatTimeTypeResidential = value;
			}
		}

		/// <summary>
		/// Same rule as the residential night setback: residential wizard method plus a stored
		/// value.
		/// </summary>
		private bool ReheatTimeTypeResidentialIsVisible()
		{
			return ReheatMethod == ReheatTypeMethod2017.WizardResidentialBuilding && ReheatTimeTypeResidential.HasValue;
		}
		#endregion

		#region Non-residential
		[Display(Name = "CoolingTypeCaption", ResourceType = typeof(PublicResources))]
		[Visible(false, "CoolingTypeIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		public ReheatCoolingType? CoolingType
		{
			get
			{
				return _coolingType;
			}
			set
			{
				_coolingType = value;
			}
		}

		/// <summary>
		/// Gates the non-residential branch: besides the method check, a cooling type must be
		/// stored. All four night setback and reheat time predicates below call this.
		/// </summary>
		private bool CoolingTypeIsVisible()
		{
			return ReheatMethod == ReheatTypeMethod2017.WizardNonResidentialBuilding && CoolingType.HasValue;
		}

		[Display(Name = "AirChangeTypeCaption", ResourceType = typeof(PublicResources))]
		[Visible(false, "AirChangeTypeIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "1/h(m³/(m³.h)")]
		public AirChangeType? AirChangeType
		{
			get
			{
				return _airChangeType;
			}
			set
			{
				_airChangeType = value;
			}
		}

		/// <summary>
		/// Checked on its own; none of the other predicates look at the air change type, so it
		/// affects no other setting's visibility.
		/// </summary>
		private bool AirChangeTypeIsVisible()
		{
			return ReheatMethod == ReheatTypeMethod2017.WizardNonResidentialBuilding && AirChangeType.HasValue;
		}

		#region Air change = 1	

		[Display(Name = "NightSetbackTypeNonResidentialFreeCaption", ResourceType = typeof(PublicResources))]
		[Visible(false, "NightSetbackTypeNonResidentialFreeIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		public NightSetbackTypeNonResidentialFree? NightSetbackTypeNonResidentialFree
		{
			get
			{
				return _nightSetbackTypeNonResidentialFree;
			}
			set
			{
				_nightSetbackTypeNonResidentialFree = value;
			}
		}

		/// <summary>
		/// Needs the non-residential method, a visible cooling type equal to LimitedCooling, and a
		/// stored value. The explicit method check repeats the one inside CoolingTypeIsVisible.
		/// </summary>
		private bool NightSetbackTypeNonResidentialFreeIsVisible()
		{
			return ReheatMethod == ReheatTypeMethod2017.WizardNonResidentialBuilding
				&& CoolingTypeIsVisible()
				&& CoolingType == ReheatCoolingType.LimitedCooling
				&& NightSetbackTypeNonResidentialFree.HasValue;
		}	

		[Display(Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017NonResidentialFree", ResourceType = typeof(PublicResources))]
		[Visible(false, "ReheatTimeTypeNonResidentialFreeIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		public ReheatTimeTypeNonResidentialFree? ReheatTimeTypeNonResidentialFree
		{
			get
			{
				return _reheatTimeTypeNonResidentialFree;
			}
			set
			{
				_reheatTimeTypeNonResidentialFree = value;
			}
		}

		private bool ReheatTimeTypeNonResidentialFreeIsVisible()
		{
			// Same conditions as the night setback predicate above: LimitedCooling and a stored
			// reheat time.
			return ReheatMethod == ReheatTypeMethod2017.WizardNonResidentialBuilding
				&& CoolingTypeIsVisible()
				&& CoolingType == ReheatCoolingType.LimitedCooling
				&& ReheatTimeTypeNonResidentialFree.HasValue;
		}
		#endregion

		#region Air change between 1 and 3					

		[Display(Name = "NightSetbackTypeCaption", GroupName = "HeatLoss2017", ResourceType = typeof(PublicResources))]
		[Visible(false, "NightSetbackTypeNonResidentialLimitedIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		public NightSetbackTypeNonResidentialLimited? NightSetbackTypeNonResidentialLimited
		{
			get
			{
				return _nightSetbackTypeNonResidentialLimited;
			}
			set
			{
				_nightSetbackTypeNonResidentialLimited = value;
			}
		}

		private bool NightSetbackTypeNonResidentialLimitedIsVisible()
		{
			// This pair is shown for FreeCooling, so for any stored cooling type at most one of
			// the two non-residential pairs can be visible.
			return ReheatMethod == ReheatTypeMethod2017.WizardNonResidentialBuilding
				&& CoolingTypeIsVisible()
				&& CoolingType == ReheatCoolingType.FreeCooling
				&& NightSetbackTypeNonResidentialLimited.HasValue;
		}		

		[Display(Name = "ReheatTimeTypeCaption", GroupName = "HeatLoss2017NonResidentialLimited", ResourceType = typeof(PublicResources))]
		[Visible(false, "ReheatTimeTypeNonResidentialLimitedIsVisible")]
		[DisplayFormat(NullDisplayText = NullDisplayText)]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		public ReheatTimeTypeResidential? ReheatTimeTypeNonResidentialLimited
		{
			get
			{
				return _reheatTimeTypeNonResidentialLimited;
			}
			set
			{
				_reheatTimeTypeNonResidentialLimited = value;
			}
		}

		private bool ReheatTimeTypeNonResidentialLimitedIsVisible()
		{
			// Matches the predicate above but checks the reheat time; both need FreeCooling.
			return ReheatMethod == ReheatTypeMethod2017.WizardNonResidentialBuilding
				&& CoolingTypeIsVisible()
				&& CoolingType == ReheatCoolingType.FreeCooling
				&& ReheatTimeTypeNonResidentialLimited.HasValue;
		}

		#endregion

		#endregion

		/// <summary>
		/// Always returns the same resource text and uses the operation mode's predicate, so it
		/// appears and disappears together with OperationMode.
		/// </summary>
		[Display(Name = "EmptyCaption", ResourceType = typeof(PublicResources))]
		[Visible(false, "OperationModeIsVisible")]
		public string EmptyAfterReheat
		{
			get { return Resources.EmptyValue; }
		}

		#endregion

		#region Constructors, serialization

		/// <summary>
		/// A new instance starts with every nullable field null, ReheatTotal at 0 and the flag
		/// false, and is stamped with the current version.
		/// </summary>
		public ReheatRoomResults()
		{
			_version = LatestVersion;
		}

		/// <summary>
		/// Reads the stored version first, because it decides which field names are present in
		/// info.
		/// </summary>
		protected ReheatRoomResults(SerializationInfo info, StreamingContext context)
		{
			_version = info.GetInt32("_version");

			// Version 1 loads only the twelve result fields, so the eleven settings stay null. A
			// stored version other than 1 or 2 loads nothing and leaves every field at its
			// default.
			if (_version == 1)
			{
				ConvertFromVersionOneToLatestVersion(info);
			}
			else if (_version == LatestVersion)
			{
				LoadLatestVersion(info);
			}

			// Re-stamped so the loaded object looks current, whatever version it came from.
			_version = LatestVersion;
		}

		/// <summary>
		/// Reads the twelve result fields shared by both versions. The keys must match the names
		/// GetObjectData writes, or old and new data fall out of step.
		/// </summary>
		private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
		{
			_isUnheatedSpace = info.GetBackingFieldValue<bool>("_isUnheatedSpace");
			_reheatColdSurfaces = info.GetBackingFieldValue<double?>("_reheatColdSurfaces");
			_calculationMethod = info.GetBackingFieldValue<HeatLossCalculationMethod>("_calculationMethod");
			_roomNumberReheat = info.GetBackingFieldValue<string>("_roomNumberReheat");
			_percentageReheat = info.GetBackingFieldValue<double?>("_percentageReheat");
			_reheatPercentage = info.GetBackingFieldValue<double?>("_reheatPercentage");
			_areaReheat = info.GetBackingFieldValue<double?>("_areaReheat");
			_internalMassAreaReheat = info.GetBackingFieldValue<double?>("_internalMassAreaReheat");
			_specificReheat = info.GetBackingFieldValue<double?>("_specificReheat");
			_reheatArea = info.GetBackingFieldValue<double?>("_reheatArea");
			_reheatReductionNightSetback = info.GetBackingFieldValue<double?>("_reheatReductionNightSetback");
			_reheatTotal = info.GetBackingFieldValue<double>("_reheatTotal");
		}

		private void LoadLatestVersion(SerializationInfo info)
		{
			// Reuses the version 1 reader for the shared fields, then reads the eleven settings
			// added in version 2.
			ConvertFromVersionOneToLatestVersion(info);
			_operationMode = info.GetBackingFieldValue<ReheatOperationMode?>("_operationMode");
			_controlMode = info.GetBackingFieldValue<ControlMode?>("_controlMode");
			_reheatMethod = info.GetBackingFieldValue<ReheatTypeMethod2017?>("_reheatMethod");
			_nightSetbackTypeResidential = info.GetBackingFieldValue<NightSetbackTypeResidential?>("_nightSetbackTypeResidential");
			_reheatTimeTypeResidential = info.GetBackingFieldValue<ReheatTimeTypeResidential?>("_reheatTimeTypeResidential");
			_coolingType = info.GetBackingFieldValue<ReheatCoolingType?>("_coolingType");
			_airChangeType = info.GetBackingFieldValue<AirChangeType?>("_airChangeType");
			_nightSetbackTypeNonResidentialFree = info.GetBackingFieldValue<NightSetbackTypeNonResidentialFree?>("_nightSetbackTypeNonResidentialFree");
			_reheatTimeTypeNonResidentialFree = info.GetBackingFieldValue<ReheatTimeTypeNonResidentialFree?>("_reheatTimeTypeNonResidentialFree");
			_nightSetbackTypeNonResidentialLimited = info.GetBackingFieldValue<NightSetbackTypeNonResidentialLimited?>("_nightSetbackTypeNonResidentialLimited");
			_reheatTimeTypeNonResidentialLimited = info.GetBackingFieldValue<ReheatTimeTypeResidential?>("_reheatTimeTypeNonResidentialLimited");
		}

		/// <summary>
		/// Virtual, so a subclass that overrides it must call this base method to keep the version
		/// key and field names the constructor expects.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Written as a plain integer with AddValue because the constructor reads it with
			// GetInt32 before any backing-field call.
			info.AddValue("_version", LatestVersion);
			// Every one of the 23 fields is written under its own field name, whether or not it is
			// visible or set.
			info.AddBackingFieldValue("_isUnheatedSpace", _isUnheatedSpace);
			info.AddBackingFieldValue("_reheatColdSurfaces", _reheatColdSurfaces);
			info.AddBackingFieldValue("_calculationMethod", _calculationMethod);
			info.AddBackingFieldValue("_roomNumberReheat", _roomNumberReheat);
			info.AddBackingFieldValue("_percentageReheat", _percentageReheat);
			info.AddBackingFieldValue("_reheatPercentage", _reheatPercentage);
			info.AddBackingFieldValue("_areaReheat", _areaReheat);
			info.AddBackingFieldValue("_internalMassAreaReheat", _internalMassAreaReheat);
			info.AddBackingFieldValue("_specificReheat", _specificReheat);
			info.AddBackingFieldValue("_reheatArea", _reheatArea);
			info.AddBackingFieldValue("_reheatReductionNightSetback", _reheatReductionNightSetback);
			info.AddBackingFieldValue("_reheatTotal", _reheatTotal);
			info.AddBackingFieldValue("_operationMode", _operationMode);
			info.AddBackingFieldValue("_controlMode", _controlMode);
			info.AddBackingFieldValue("_reheatMethod", _reheatMethod);
			info.AddBackingFieldValue("_nightSetbackTypeResidential", _nightSetbackTypeResidential);
			info.AddBackingFieldValue("_reheatTimeTypeResidential", _reheatTimeTypeResidential);
			info.AddBackingFieldValue("_coolingType", _coolingType);
			info.AddBackingFieldValue("_airChangeType", _airChangeType);
			info.AddBackingFieldValue("_nightSetbackTypeNonResidentialFree", _nightSetbackTypeNonResidentialFree);
			info.AddBackingFieldValue("_reheatTimeTypeNonResidentialFree", _reheatTimeTypeNonResidentialFree);
			info.AddBackingFieldValue("_nightSetbackTypeNonResidentialLimited", _nightSetbackTypeNonResidentialLimited);
			info.AddBackingFieldValue("_reheatTimeTypeNonResidentialLimited", _reheatTimeTypeNonResidentialLimited);
		}
		#endregion
	}
}
