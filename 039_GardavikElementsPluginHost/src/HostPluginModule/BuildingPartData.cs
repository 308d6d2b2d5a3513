/*
 * Presents one building part as a row of display-ready values for a plugin table. Init binds a
 * BuildingPart and a variant, then resolves the blinds, the room, the boundary conditions and the
 * building control data that the properties read. Init must run before any getter, because most
 * getters dereference _buildingPart and the room-based ones read the cached lookups. Three
 * properties name a private conversion method in DisplayValue, which the display layer calls
 * through reflection. Values that cannot be determined come back as null or as the "---"
 * placeholder.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// Data container that represents a BuildingPartData instance.
	/// </summary>
	[Serializable]
	public class BuildingPartData : INativeAccess
	{
		#region Constants

		/// <summary>
		/// Shared placeholder, used both as the attribute NullDisplayText and as the text the
		/// switch-level and covering-type conversions return, so every missing value shows the same
		/// way.
		/// </summary>
		private const string NullDisplayText = "---";

		#endregion

		#region Fields

		/// <summary>
		/// All cached references are NonSerialized, so a deserialized instance holds none of them
		/// until Init runs again.
		/// </summary>
		[NonSerialized] private BuildingPart _buildingPart;
		[NonSerialized] private Room _room;
		[NonSerialized] private BoundaryConditions _boundaryConditions;
		[NonSerialized] private Blinds _blinds;
		[NonSerialized] private BuildingControlData _controlData;
		[NonSerialized] private Variant _variant;

		#endregion

		#region INativeAccess Interface Implementation

		/// <summary>
		/// When variant is null, the current variant of the current project version from the
		/// service locator is used. _variant is set first because the blinds, boundary and control
		/// lookups all depend on it. The room is resolved before the boundary conditions and
		/// control data, because both need a room; without one they are not computed.
		/// </summary>
		public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			// ReSharper disable once PossibleNullReferenceException
			_variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

			// Once a part is bound, a later Init keeps it and ignores dataContainer. Only the
			// variant, the blinds, the room and the room-dependent data are recomputed.
			if (_buildingPart == null)
			{
				if (dataContainer is BuildingPart buildingPart)
				{
					_buildingPart = buildingPart;
				}
				else
				{
					// Only a BuildingPart is accepted when nothing is bound yet; any other
					// container, including null, throws.
					throw new ArgumentException(Resources.DataContainerIsNotBuildingPart, nameof(dataContainer));
				}
			}

			// Blinds depend only on the part and the variant, so they are resolved even when no
			// room is found.
			_blinds = GetBlinds();

			_room = GetRoom(dataContainerContext, _buildingPart);

			if (_room != null)
			{
				_boundaryConditions = GetBoundaryConditions();
				_controlData = GetBuildingControlData(dataContainerContext);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns null unless the variant's actual construction exists, is transparent and reports
		/// blinds; opaque constructions never yield blinds.
		/// </summary>
		private Blinds GetBlinds()
		{
			NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData constructionData = _buildingPart.GetActualConstruction(_variant)?.Data;
			if (constructionData == null || !constructionData.IsTransparent)
			{
				return null;
			}

			TransparentConstructionData transparentConstructionData = constructionData.TransparentConstructionData;
			if (!transparentConstructionData.HasBlinds)
			{
				return null;
			}

			return transparentConstructionData.Blinds;
		}

		/// <summary>
		///	Get the room from the owning shell or from the building part if the
		/// building part is the envelope itself.
		/// </summary>
		internal virtual Room GetRoom(DataContainerContext dataContainerContext, BuildingPart buildingPart)
		{
			// The view's room from the context takes priority. The part's own room is tried only
			// when the context gives none, because && stops after the first successful lookup.
			if (!TryGetRoomOfView(dataContainerContext, out Room room) && !TryGetRoom(buildingPart, out room))
			{
				return null;
			}

			return room;
		}

		/// <summary>
		/// Tries to get the Room of the view from the data container context.
		/// </summary>
		private static bool TryGetRoomOfView(DataContainerContext dataContainerContext, out Room room)
		{
			// Takes the last ModuleRoom in the context and unwraps its container. A null context
			// or a missing ModuleRoom yields null. The explicit cast throws InvalidCastException
			// if the wrapped container is not a Room.
			room = (Room) dataContainerContext?.GetLastDataContainer<ModuleRoom>()?.WrappedDataContainer;
			return room != null;
		}

		/// <summary>
		/// Tries to get the first room of the shell that contains the building part.
		/// Only works for envelope building parts (which are their own Shell).
		/// </summary>
		private static bool TryGetRoom(BuildingPart buildingPart, out Room room)
		{
			// Envelope parts take the first of their rooms; First throws if that sequence is
			// empty. Non-envelope parts yield null here.
			room = buildingPart.IsEnvelopePart
				? buildingPart.GetRooms().First()
				: null;

			return room != null;
		}

		private BoundaryConditions GetBoundaryConditions()
		{
			// DetermineBoundary returns a tuple, and only its first item, the boundary conditions,
			// is kept.
			return _buildingPart.DetermineBoundary(_room, _variant).Item1;
		}

		private BuildingControlData GetBuildingControlData(DataContainerContext dataContainerContext)
		{
			// The bool from TryGetBuildingGroup is not checked, so buildingGroup is passed to Init
			// whether or not the lookup succeeded.
			_room.GetBuilding().TryGetBuildingGroup(out Group buildingGroup);

			BuildingControlData buildingControlData = CreateBuildingControlData();
			buildingControlData.Init(buildingGroup, dataContainerContext, _variant);

			return buildingControlData;
		}

		/// <summary>
		/// Overriding this replaces the instance that GetBuildingControlData initializes. The
		/// result must not be null, because Init is called on it directly.
		/// </summary>
		[NotNull]
		internal virtual BuildingControlData CreateBuildingControlData()
		{
			return new BuildingControlData();
		}

		#endregion

		#region Properties

		[Visible(false, true)]
		[Display(Name = "ConstructionNameCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText)]
		public virtual string ConstructionName
		{
			// Null when the variant has no actual construction, which the attribute shows as
			// "---".
			get { return _buildingPart.GetActualConstruction(_variant)?.ToString(); }
		}

		[Visible(false, true)]
		[Display(Name = "BuildingPartTypeCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual string BuildingPartType
		{
			get
			{
				// Maps the part type to a localized caption; only Floor and Window depend on
				// context. A floor with no room gets the combined ceiling-or-floor caption,
				// because which side it is depends on the room. The ceiling check runs before the
				// sloping-floor check, so a part that matches both is reported as a ceiling. Any
				// unlisted type throws.
				switch (_buildingPart.BuildingPartType)
				{
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Floor:
						if (_room == null)
						{
							return Resources.BuildingPartTypeCeilingOrFloor;
						}

						if (_buildingPart.IsCeiling(_room))
						{
							return Resources.BuildingPartTypeCeiling;
						}

						if (_buildingPart.IsSlopingFloor(_room))
						{
							return Resources.BuildingPartTypeSlopingFloor;
						}

						return Resources.BuildingPartTypeFloor;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.FlatRoof:
						return Resources.BuildingPartTypeFlatRoof;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.SlopingRoof:
						return Resources.BuildingPartTypeSlopingRoof;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Wall:
						return Resources.BuildingPartTypeWall;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Panel:
						return Resources.BuildingPartTypePanel;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Window:
						// Whether a window counts as a climate window depends on the variant, so
						// the same part can get different captions in different variants.
						if (_buildingPart.IsClimateWindow(_variant))
						{
							return Resources.BuildingPartTypeClimateWindow;
						}

						return Resources.BuildingPartTypeWindow;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BuildingPartType.Door:
						return Resources.BuildingPartTypeDoor;

					default:
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, _buildingPart.BuildingPartType));
				}
			}
		}

		[Visible(false, true)]
		[Display(Name = "AreaCaption", ShortName = "AreaShortCaption", GroupName = "Facade", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual double? FacadeArea
		{
			get
			{
				// Adjacency to outside air (checked for the cooling module) or to ground selects
				// external dimensions; any other boundary selects internal dimensions including
				// the plenum. These checks run even when the missing room then makes the result
				// null.
				AreaType areaType = (_buildingPart.IsAdjacentToOutsideAir(CalculationModuleType.Cooling, _variant) || _buildingPart.IsAdjacentToGround(_variant))
					? AreaType.ExternalDimensions
					: AreaType.InternalDimensionsIncludingPlenum;

				if (_room == null)
				{
					return null;
				}

				return _buildingPart.GetArea(_room, areaType, _variant, true);
			}
		}

		[Visible(false, true)]
		[Display(Name = "AreaCaption", ShortName = "AreaShortCaption", GroupName = "CenterToCenter", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual double Area => _buildingPart.GetArea(null, AreaType.CentreToCentreDimensions, _variant, true);

		[Visible(false, true)]
		[Display(Name = "FrameAreaCaption", ShortName = "FrameAreaShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "m²")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual double? FrameArea
		{
			get
			{
				Frame frame = _buildingPart.Frame(_variant);
				if (frame == null)
				{
					return null;
				}

				// FramePercentage is a percentage of Area. For example, a 20 % frame on 2.5 m²
				// gives 20 * 0.01 * 2.5 = 0.5 m². Parts without a frame return null.
				return frame.FramePercentage * 0.01 * Area;
			}
		}

		[Visible(false, true)]
		[Display(Name = "OrientationCaption", ShortName = "OrientationShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual double? Orientation
		{
			get
			{
				// Horizontal parts have no orientation, so they return null, as they do when no
				// room was found.
				if (_room == null || _buildingPart.IsHorizontal)
				{
					return null;
				}

				return _buildingPart.GetOrientationFromNorth(_room);
			}
		}

		[Visible(false, true)]
		[Display(Name = "SlopeCaption", ShortName = "SlopeShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual double? Slope
		{
			get
			{
				if (_room == null)
				{
					return null;
				}

				return _buildingPart.GetSlopeFromVertical(_room);
			}
		}

		[Visible(false, true)]
		[Display(Name = "CoveringTypeCaption", ShortName = "CoveringTypeShortCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 0.9, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		[Reference(Reference = "3")]
		[DisplayValue(ConversionMethodName = nameof(ConvertCoveringTypeToText))]
		public CoveringType? CoveringType
		{
			get
			{
				// Only parts that are not virtual, not windows, doors or panels, and that have a
				// room get a covering type; all others show the placeholder.
				if (!_buildingPart.IsReallyVirtual && !_buildingPart.IsWindow(_variant) && !_buildingPart.IsDoorOrPanel(_variant) && _room != null)
				{
					return _buildingPart.GetCoveringType(_room, _variant);
				}

				return null;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		[UsedImplicitly]
		private string ConvertCoveringTypeToText()
		{
			// Each CoveringType read recomputes the getter. Null maps to the placeholder, the
			// three known values map to the codes "1" to "3", and any other value throws.
			if (!CoveringType.HasValue)
			{
				return NullDisplayText;
			}

			switch (CoveringType.Value)
			{
				case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType.Stony:
					return "1";

				case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType.StonyWithInsulationCovering:
					return "2";

				case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType.NotStony:
					return "3";
			}

			throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, CoveringType));
		}

		[Visible(false, true)]
		[Display(Name = "BoundaryConditionTypeCaption", ShortName = "BoundaryConditionTypeShortCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText)]
		[DisplayValue(ConversionMethodName = nameof(ConvertBoundaryConditionTypeToText))]
		public virtual BoundaryConditionType? BoundaryConditionType =>
			_boundaryConditions == null ? default(BoundaryConditionType?) : _boundaryConditions.Type;

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		[UsedImplicitly]
		private string ConvertBoundaryConditionTypeToText()
		{
			// Missing boundary conditions show the room caption rather than the "---" placeholder.
			return BoundaryConditionType.HasValue ? ResourceEnumConverter.ConvertToString(BoundaryConditionType.Value) : Resources.BoundaryConditionRoom;
		}

		[Visible(false, true)]
		[Display(Name = "AdjacentTemperatureCaption", ShortName = "AdjacentTemperatureShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "°C")]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual double? AdjacentTemperature
		{
			get
			{
				if (_boundaryConditions == null)
				{
					return null;
				}

				// Only unconditioned space and crawl space report the summer day temperature, and
				// ground reports the ground temperature. The other listed types return null, and
				// any unlisted type throws.
				switch (_boundaryConditions.Type)
				{
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.IdenticalRoom:
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.OutsideAir:
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.OtherBuilding:
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.StronglyVentilatedSpace:
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.UserDefined:
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.Water:
						return null;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.UnconditionedSpace:
					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.CrawlSpace:
						return _boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay;

					case Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditionType.Ground:
						return _boundaryConditions.GroundHeatConduction.GroundTemperature;

					default:
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, _boundaryConditions.Type));
				}
			}
		}

		[Visible(false, true)]
		[Display(Name = "BlindsPositionCaption", ShortName = "BlindsPositionShortCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		[DisplayValue(ConversionMethodName = nameof(ConvertBlindsPositionToText))]
		public virtual BlindsPosition? BlindsPosition => _blinds?.BlindsPosition;

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		[UsedImplicitly]
		private string ConvertBlindsPositionToText()
		{
			return BlindsPosition.HasValue ? ResourceEnumConverter.ConvertToString(BlindsPosition.Value) : Resources.NoBlinds;
		}

		[Visible(false, true)]
		[Display(Name = "BlindsControlTypeCaption", ShortName = "BlindsControlTypeShortCaption", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual BlindsControlType? BlindsControlType => _blinds?.BlindsControlType;

		[Visible(false, true)]
		[Display(Name = "BlindsSwitchLevelDayCaption", ShortName = "BlindsSwitchLevelDayShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, HorizontalAlign = HorizontalAlign.Right, ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual string BlindsSwitchLevelDay
		{
			get
			{
				// Control data exists only when Init found a room, so a part without a room shows
				// the placeholder.
				if (_controlData == null)
				{
					return NullDisplayText;
				}

				// Selects the day level by control type. No blinds, and so no control type, gives
				// the placeholder. For example, blinds under AutomaticControl return the automatic
				// day level of the control data. Unknown types throw.
				switch (BlindsControlType)
				{
					case null:
						return NullDisplayText;

					case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.ManualControl:
						return _controlData.BlindsManualControlDay;

					case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.AutomaticControl:
						return _controlData.BlindsAutomaticControlDay;
				}

				throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, BlindsControlType));
			}
		}

		[Visible(false, true)]
		[Display(Name = "BlindsSwitchLevelNightCaption", ShortName = "BlindsSwitchLevelNightShortCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(NullDisplayText = NullDisplayText, HorizontalAlign = HorizontalAlign.Right, ColumnWidth = 3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
		public virtual string BlindsSwitchLevelNight
		{
			get
			{
				// Mirrors BlindsSwitchLevelDay with the night levels. The placeholder again covers
				// both a missing room and missing blinds.
				if (_controlData == null)
				{
					return NullDisplayText;
				}

				switch (BlindsControlType)
				{
					case null:
						return NullDisplayText;

					case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.ManualControl:
						return _controlData.BlindsManualControlNight;

					case Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.AutomaticControl:
						return _controlData.BlindsAutomaticControlNight;
				}

				throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, BlindsControlType));
			}
		}

		#endregion
	}
}
