using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;
using JetBrains.Annotations;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using ColorScheme = Gardavik.ComponentModel.DataAnnotations.ColorScheme;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// Provides common construction data that are present on building and on transparent construction from the library.
	/// </summary>
	[Serializable]
	public class ConstructionData : INativeAccess
	{
		#region Constants

		/// <summary>
		/// The "empty" representation of a <see langword="null" /> value in the table.
		/// </summary>
		public const string NullDisplayText = "---";

		/// <summary>
		/// The format string for the <see cref="MergeHeatConduction" />, e.g. "0.00".
		/// </summary>
		/// <remarks>Ensures that <see cref="MergeHeatConduction" /> always has 2 fractional digits.</remarks>
		public const string MergeHeatConductionFormat = "{0:0.00}";

		/// <summary>
		/// The format string for the <see cref="MergeFraction" />, e.g. "0.00".
		/// </summary>
		/// <remarks>Ensures that <see cref="MergeFraction" /> always has 2 fractional digits.</remarks>
		public const string MergeFractionFormat = "{0:0.00}";

		#endregion

		#region Fields

		/// <summary>
		/// The data object.
		/// </summary>
		[NonSerialized]
		private NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData _constructionData;

		/// <summary>
		/// The data object responsible for transparent construction.
		/// </summary>
		[NonSerialized]
		private TransparentConstructionData _transparentConstructionData;

		/// <summary>
		/// The data object for climate window.
		/// </summary>
		[NonSerialized]
		private ClimateWindow _climateWindow;

		/// <summary>
		/// The data object for climate window, outside glazing.
		/// </summary>
		[NonSerialized]
		private Glazing _glazingOutside;

		/// <summary>
		/// The data object for climate window, inside glazing.
		/// </summary>
		[NonSerialized]
		private Glazing _glazingInside;

		/// <summary>
		/// The data object for blinds.
		/// </summary>
		[NonSerialized]
		private Blinds _blinds;

		/// <summary>
		/// The data object for building control.
		/// </summary>
		[NonSerialized]
		private BuildingControlData _controlData;

		/// <summary>
		/// The data object responsible for opaque construction.
		/// </summary>
		[NonSerialized]
		private OpaqueConstructionData _opaqueConstructionData;

		/// <summary>
		/// The variant of the current project.
		/// </summary>
		[NonSerialized]
		private Variant _variant;


		#endregion

		#region Init methods

		/// <summary>
		/// Initializes common constructions data that are present on building and on transparent construction from the library.
		/// </summary>
		/// <param name="dataContainer">The data container.</param>
		/// <param name="dataContainerContext">The data container context.</param>
		/// <param name="variant">The variant for which to get the header data. Pass null if header should be displayed for active variant.</param>
		/// <exception cref="ArgumentException"><paramref name="dataContainer" /> is no construction.</exception>
		public virtual void Init(IDataContainer dataContainer, [CanBeNull] DataContainerContext dataContainerContext, [CanBeNull] Variant variant)
		{
			// A null variant falls back to the active variant of the current project version,
			// resolved once here; later changes to the active variant are not picked up by this
			// instance.
			_variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

			// Initialization runs only once per instance: a second call with another container
			// keeps the first construction's data, and only the variant is reassigned.
			if (_constructionData == null)
			{
				// Anything that is not a Construction ends in the ArgumentException below, so
				// every other member may assume _constructionData is set after a successful Init.
				var construction = dataContainer as NuoGui.DomainModel.ProjectModel.ArchitecturalModel.Construction;

				if (construction != null)
				{
					_constructionData = construction.Data;

					// Transparent and opaque data are mutually exclusive: a transparent
					// construction leaves _opaqueConstructionData null, an opaque one leaves every
					// glazing, blinds and climate window field null, and the getters use these
					// nulls to show the empty text.
					if (_constructionData.IsTransparent)
					{
						_transparentConstructionData = _constructionData.TransparentConstructionData;
						// _climateWindow is non-null only for a climate window; the climate window
						// columns and the inside glazing depend on this.
						_climateWindow = _transparentConstructionData.IsClimateWindow ? _transparentConstructionData.ClimateWindow : null;
						// (pre-)set all values that could be derived from the transparent construction
						_glazingOutside = _climateWindow != null ? _climateWindow.GlazingOutside : _transparentConstructionData.StandardWindow.Glazing;
						// Only a climate window has a second, inside glazing; a standard window
						// keeps _glazingInside null, so all "GlazingInside" values are null for
						// it.
						_glazingInside = _climateWindow != null ? _climateWindow.GlazingInside : null;

						// Building control data are loaded only when blinds exist, so the switch
						// level columns show the empty text for constructions without blinds.
						if (_transparentConstructionData.HasBlinds)
						{
							_blinds = _transparentConstructionData.Blinds;
							// This needs _variant, which is why the variant is assigned before any
							// other step.
							_controlData = GetBuildingControlData(dataContainerContext);
						}
					}
					else
					{
						// Only the opaque branch sets this field; IsLayered, Thickness,
						// ThermalMass and RcValue return null for transparent constructions
						// because of it.
						_opaqueConstructionData = _constructionData.OpaqueConstructionData;
					}
				}
				else
				{
                    // Thrown only on the first call; once _constructionData is set, later calls
                    // skip the type check entirely.
                    throw new ArgumentException(Resources.DataContainerIsNotConstruction, "dataContainer");
				}
			}
		}

		/// <summary>
		/// Gets the building control data.
		/// </summary>
		/// <param name="dataContainerContext">The data container context.</param>
		/// <returns>The building control data, or <see langword="null" />.</returns>
		/// <remarks>
		/// <para>
		/// <paramref name="dataContainerContext" /> may be <see langword="null" />. Then the default building <see cref="Group" />
		/// will be used as group.
		/// </para>
		/// </remarks>
		private BuildingControlData GetBuildingControlData(DataContainerContext dataContainerContext)
		{
			Group group;
			// The result of TryGetBuildingGroup is ignored: if no group is found, the null or
			// default group is passed on to Init unchanged.
			GetBuilding().TryGetBuildingGroup(out group);

			// Created through the virtual factory so subclasses can supply their own
			// BuildingControlData subtype.
			BuildingControlData buildingControlData = CreateBuildingControlData();
			buildingControlData.Init(group, dataContainerContext, _variant);
			return buildingControlData;
		}

		/// <summary>
		/// Gets the current building.
		/// </summary>
		/// <returns>The current building.</returns>
		private static Building GetBuilding()
		{
			// Always the calculated building of the current project version, independent of the
			// variant passed to Init.
			return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CalculatedBuilding;
		}

		/// <summary>
		/// Creates the building control data.
		/// </summary>
		/// <returns>Newly created building control data.</returns>
		/// <remarks>
		/// <para>
		/// This method is used to make use of plain inheritance from classes that need to override construction types
		/// with own sub types of <see cref="BuildingControlData" />.
		/// </para>
		/// </remarks>
		internal virtual BuildingControlData CreateBuildingControlData()
		{
			return new BuildingControlData();
		}

		#endregion

		#region General

		/// <summary>
		/// Gets the construction type.
		/// </summary>
		/// <value>The construction type.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: constructionTypeText.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ConstructionTypeCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertConstructionTypeToText")
		]
		public virtual ConstructionType ConstructionType
		{
			get { return _constructionData.Type; }
		}

		/// <summary>
		/// Converts the construction type to text.
		/// </summary>
		/// <returns>Text depending on the construction type.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertConstructionTypeToText()
		{
			// Called by reflection through the DisplayValue attribute; wall, basement wall, roof
			// and floor all share one "face" text.
			switch (ConstructionType)
			{
				case ConstructionType.Wall:
				case ConstructionType.FlatRoof:
				case ConstructionType.SlopingRoof:
				case ConstructionType.Floor:
					return Resources.ConstructionTypeFace;
				case ConstructionType.Panel:
					return Resources.ConstructionTypePanel;
				case ConstructionType.Window:
					return Resources.ConstructionTypeWindow;
				case ConstructionType.Door:
					return Resources.ConstructionTypeDoor;
				// Any construction type added later must be mapped here, otherwise rendering the
				// column throws.
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, ConstructionType));
			}
		}

		#endregion


		#region UValue

		/// <summary>
		/// Gets the value indicating whether this construction is layered.
		/// </summary>
		/// <value>
		/// <c>true</c> if this construction is layered; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: isLayered.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.IsLayeredCaption), ShortName = nameof(PublicResources.IsLayeredShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertIsLayeredToText")
		]
		public virtual bool? IsLayered
		{
			// Null means the construction is transparent and has no opaque data; the column then
			// shows NullDisplayText.
			get { return _opaqueConstructionData == null ? (bool?)null : _opaqueConstructionData.IsLayered; }
		}

		/// <summary>
		/// Converts the value indicating whether this construction is layered to text.
		/// </summary>
		/// <returns>"No", "Yes" or <see langword="null" />, depending on <see cref="IsLayered" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertIsLayeredToText()
		{
			// Returning null lets the grid fall back to NullDisplayText from the DisplayFormat
			// attribute.
			if (!IsLayered.HasValue)
			{
				return null;
			}

			
			return IsLayered.Value ? Resources.Yes : Resources.No;
		}

		/// <summary>
		/// Gets the thickness.
		/// </summary>
		/// <value>The thickness.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: thickness.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ThicknessCaption), ShortName = nameof(PublicResources.ThicknessShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "mm"),
		 DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText),
		 ColorScheme(ColorScheme = ColorScheme.RedGreen)
		]
		public virtual LengthInMilliMeter? Thickness
		{
			// The thickness is computed on each read instead of being cached.
			get { return _opaqueConstructionData == null ? (LengthInMilliMeter?)null : _opaqueConstructionData.GetThickness(); }
		}

		/// <summary>
		/// Gets the thermal mass.
		/// </summary>
		/// <value>The thermal mass.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: thermalMass.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ThermalMassCaption), ShortName = nameof(PublicResources.ThermalMassShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "kg/m²"),
		 DisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText),
		 ColorScheme(ColorScheme = ColorScheme.RedGreen)
		]
		public virtual ThermalMass? ThermalMass
		{
			get { return _opaqueConstructionData == null ? (ThermalMass?)null : _opaqueConstructionData.ThermalMass; }
		}

		/// <summary>
		/// Gets the heat resistance rc.
		/// </summary>
		/// <value>The heat resistance rc.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: rcValue.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.RcValueCaption), ShortName = nameof(PublicResources.RcValueShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "(m².K)/W"),
		 DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText),
		 ColorScheme(ColorScheme = ColorScheme.RedGreen)
		]
		public virtual HeatResistance? RcValue
		{
			get { return _opaqueConstructionData == null ? (HeatResistance?)null : _opaqueConstructionData.Rc; }
		}

		/// <summary>
		/// Gets the heat conduction.
		/// </summary>
		/// <value>The heat conduction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: uValueDoorPanel.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.UValueDoorPanelCaption), ShortName = nameof(PublicResources.UValueDoorPanelShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)"),
		 DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText),
		 ColorScheme(ColorScheme = ColorScheme.BlueRed)
		]
		public virtual HeatConduction? UValueDoorPanel
		{
			// Only IsDoorOrPanel is checked here; this getter relies on doors and panels being
			// opaque, so that _opaqueConstructionData is set for them.
			get { return _constructionData.IsDoorOrPanel ? _opaqueConstructionData.U : (HeatConduction?)null; }
		}

		#endregion

		#region U-value climate façade

		/// <summary>
		/// Gets the value indicating whether this construction is a climate window.
		/// </summary>
		/// <value>
		/// <c>true</c> if this construction is a climate window; otherwise, <c>false</c>.
		/// Value is <see langword="null" /> if this construction is not a transparent construction.
		/// </value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: isClimateWindow.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.IsClimateWindowCaption), ShortName = nameof(PublicResources.IsClimateWindowShortCaption), ResourceType = typeof(PublicResources)),
		 MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.1, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 DisplayValue(ConversionMethodName = "ConvertIsClimateWindowToText")
		]
		public virtual bool? IsClimateWindow
		{
			// Null for opaque constructions; false for a transparent standard window.
			get { return _transparentConstructionData == null ? (bool?)null : _transparentConstructionData.IsClimateWindow; }
		}

		/// <summary>
		/// Converts the value indicating whether this construction is a climate window to text.
		/// </summary>
		/// <returns>"No", "Yes" or <see langword="null" />, depending on <see cref="IsClimateWindow" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertIsClimateWindowToText()
		{
			if (!IsClimateWindow.HasValue)
			{
				return null;
			}


			return IsClimateWindow.Value ? Resources.Yes : Resources.No;
		}
		
		/// <summary>
		/// Gets a value indicating whether this construction is equipped with a Dutch climate façade.
		/// </summary>
		/// <value><c>true</c> if equipped with Dutch climate façade; otherwise, <c>false</c>. Value is <see langword="null" /> if no value can be determined.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: isDutchClimateFacade.
		/// </para>
		/// </remarks>
		[Visible(false, nameof(IsDutchClimateFacadeIsVisible)), 
		 Display(Name = nameof(PublicResources.IsDutchClimateFacadeCaption), ShortName = nameof(PublicResources.IsDutchClimateFacadeShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertIsDutchClimateFacadeToText")
		]
		public virtual bool? IsDutchClimateFacade
		{
			// The value is given only when the column is visible, so hidden rows never expose a
			// stale flag.
			get { return IsDutchClimateFacadeIsVisible() ? _transparentConstructionData.IsDutchClimateFacade : (bool?)null; }
		}

		/// <summary>
		/// Determines whether the column for <see cref="IsDutchClimateFacade" /> is visible or not.
		/// </summary>
		private bool IsDutchClimateFacadeIsVisible()
		{
			// Visible only for a transparent non-climate window whose blinds lie between two
			// layers; BlindsPosition is null without blinds, so the comparison is then false.
			return _transparentConstructionData != null ? (!_transparentConstructionData.IsClimateWindow && _transparentConstructionData.HasBlinds && BlindsPosition == NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsPosition.BlindsBetweenPanes) : false;
		}

		/// <summary>
		/// Converts the value indicating whether this construction has a Dutch climate façade to text.
		/// </summary>
		/// <returns>"No", "Yes" or <see langword="null" />, depending on <see cref="IsDutchClimateFacade" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertIsDutchClimateFacadeToText()
		{
			if (!IsDutchClimateFacade.HasValue)
			{
				return null;
			}

			
			return IsDutchClimateFacade.Value ? Resources.Yes : Resources.No;
		}

		#endregion

		#region Blinds
		/// <summary>
		/// Gets the <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsPosition" />.
		/// </summary>
		/// <value>The <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsPosition" />.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: blindsPosition.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.BlindsPositionCaption), ShortName = nameof(PublicResources.BlindsPositionShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertBlindsPositionToText")
		]
		public virtual NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsPosition? BlindsPosition
		{
			get { return _blinds == null ? (BlindsPosition?)null : _blinds.BlindsPosition; }
		}

		/// <summary>
		/// Converts the <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsPosition" /> to text.
		/// </summary>
		/// <returns>Text depending on <see cref="BlindsPosition" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertBlindsPositionToText()
		{
			// Unlike the yes/no converters, a missing position gives a "no blinds" text rather
			// than null.
			return BlindsPosition.HasValue ? ResourceEnumConverter.ConvertToString(BlindsPosition.Value) : Resources.NoBlinds;
		}

		/// <summary>
		/// Gets the description depending on <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsType" />.
		/// </summary>
		/// <value>The <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsType" />.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: blindsDescription.
		/// </para>
		/// </remarks>
		[Visible(false, nameof(BlindsDataIsVisible)), 
		 Display(Name = nameof(PublicResources.BlindsDescriptionCaption), ShortName = nameof(PublicResources.BlindsDescriptionShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText)
		]
		public virtual string BlindsDescription
		{
			// Null without blinds; the grid then shows NullDisplayText.
			get { return _blinds == null ? null : _blinds.DescriptionDependingOnBlindsType; }
		}

		/// <summary>
		/// Determines whether the blinds data (<see cref="BlindsPosition" />, <see cref="BlindsDescription" />) are visible or not.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private bool BlindsDataIsVisible()
		{
			return _blinds != null;
		}

		/// <summary>
		/// Gets the blinds control type.
		/// </summary>
		/// <value>The blinds control type.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: blindsControlType.
		/// </para>
		/// </remarks>
		[Visible(false, nameof(BlindsDataIsVisible)), 
		 Display(Name = nameof(PublicResources.BlindsControlTypeCaption), ShortName = nameof(PublicResources.BlindsControlTypeShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText)
		]
		public virtual BlindsControlType? BlindsControlType
		{
			get { return _blinds == null ? (BlindsControlType?)null : _blinds.BlindsControlType; }
		}

		/// <summary>
		/// Gets the blinds switch level day.
		/// </summary>
		/// <value>The blinds switch level day.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: blindsSwitchLevelDay.
		/// </para>
		/// </remarks>
		[Visible(false, nameof(BlindsDataIsVisible)), 
		 Display(Name = nameof(PublicResources.BlindsSwitchLevelDayCaption), ShortName = nameof(PublicResources.BlindsSwitchLevelDayShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/m²")
		]
		public virtual string BlindsSwitchLevelDay
		{
			get
			{
				// _controlData is set only when the construction has blinds, so this also covers
				// constructions without blinds.
				if (_controlData == null)
				{
					return NullDisplayText;
				}

				// The switch level is chosen by control type: automatic and manual control each
				// have their own day value in the building control data.
				switch (BlindsControlType)
				{
					case null:
						return NullDisplayText;
					case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.AutomaticControl:
						return _controlData.BlindsAutomaticControlDay;
					case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.ManualControl:
						return _controlData.BlindsManualControlDay;
					default:
						// A new control type must be handled here and in the night switch below,
						// otherwise the getter throws.
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, BlindsControlType));
				}
			}
		}

		/// <summary>
		/// Gets the blinds switch level night.
		/// </summary>
		/// <value>The blinds switch level night.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: blindsSwitchLevelNight.
		/// </para>
		/// </remarks>
		[Visible(false, nameof(BlindsDataIsVisible)), 
		 Display(Name = nameof(PublicResources.BlindsSwitchLevelNightCaption), ShortName = nameof(PublicResources.BlindsSwitchLevelNightShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/m²")
		]
		public virtual string BlindsSwitchLevelNight
		{
			get
			{
				if (_controlData == null)
				{
					return NullDisplayText;
				}

				// Same rule as the day level: the control type picks the automatic or the manual
				// night value.
				switch (BlindsControlType)
				{
					case null:
						return NullDisplayText;
					case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.AutomaticControl:
						return _controlData.BlindsAutomaticControlNight;
					case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.BlindsControlType.ManualControl:
						return _controlData.BlindsManualControlNight;
					default:
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, BlindsControlType));
				}
			}
		}
		#endregion

		#region UValue window

		/// <summary>
		/// Gets the heat conduction for frame.
		/// </summary>
		/// <value>The heat conduction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: uValueFrame.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.UValueFrameCaption), ShortName = nameof(PublicResources.UValueFrameShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)"),
		 MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 ColorScheme(ColorScheme = ColorScheme.BlueRed)
		]
		public virtual HeatConduction? UValueFrame
		{
			get { return _transparentConstructionData == null ? (HeatConduction?)null : _transparentConstructionData.UFrame; }
		}

		/// <summary>
		/// Gets the heat conduction for glass.
		/// </summary>
		/// <value>The heat conduction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: uValueGlass.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.UValueGlassCaption), ShortName = nameof(PublicResources.UValueGlassShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)"),
		 MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 ColorScheme(ColorScheme = ColorScheme.BlueRed)
		]
		public virtual HeatConduction? UValueGlass
		{
			get { return _transparentConstructionData == null ? (HeatConduction?)null : _transparentConstructionData.UGlazing; }
		}

		/// <summary>
		/// Gets the psi.
		/// </summary>
		/// <value>The psi.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: psiGlass.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.PsiGlassCaption), ShortName = nameof(PublicResources.PsiGlassShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/(m.K)"),
		 MemberDisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText, ColumnWidth = 1.6, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 ColorScheme(ColorScheme = ColorScheme.BlueRed)
		]
		public virtual Psi? PsiGlass
		{
			get { return _transparentConstructionData == null ? (Psi?)null : _transparentConstructionData.Psi; }
		}

		/// <summary>
		/// Gets the area specific heat conduction of the transparent construction.
		/// </summary>
		/// <value>The heat conduction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: uValueWindow.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.UValueWindowCaption), ShortName = nameof(PublicResources.UValueWindowShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)"),
		 MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.7, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 ColorScheme(ColorScheme = ColorScheme.BlueRed)
		]
		public virtual HeatConduction? UValueWindow
		{
			get { return _transparentConstructionData == null ? (HeatConduction?)null : _transparentConstructionData.U; }
		}
		#endregion

		#region Transmission and Absorption
		/// <summary>
		/// Gets the g-value fraction (the solar energy transmittance) of the transparent construction.
		/// </summary>
		/// <value>The g-value fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: gFraction.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.GFractionCaption), ShortName = nameof(PublicResources.GFractionShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "-"),
		 DisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText),
		 ColorScheme(ColorScheme = ColorScheme.BlueRed)
		]
		public virtual Fraction? GFraction
		{
			get
			{
				Fraction gFraction;
				// TryGetGFraction can fail even for a transparent construction; the column then
				// shows the empty text instead of a default value.
				return _transparentConstructionData != null && _transparentConstructionData.TryGetGFraction(out gFraction) ? gFraction : (Fraction?)null;
			}
		}
		#endregion

		#region Window

		/// <summary>
		/// Gets the value indicating whether the window is openable.
		/// </summary>
		/// <value>
		/// <c>true</c> if openable; otherwise, <c>false</c>. Value is <see langword="null" /> if this construction is not a
		/// transparent construction or it is a climate window.
		/// </value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: isOpenableWindow.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.IsOpenableWindowCaption), ShortName = nameof(PublicResources.IsOpenableWindowShortCaption), ResourceType = typeof(PublicResources)),
		 MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.3, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 DisplayValue(ConversionMethodName = "ConvertIsOpenableWindowToText")
		]
		public virtual bool? IsOpenableWindow
		{
			// Climate windows have no openable flag and give null, the same as opaque
			// constructions.
			get { return _transparentConstructionData != null && !_transparentConstructionData.IsClimateWindow ? _transparentConstructionData.StandardWindow.IsOpenable : (bool?)null; }
		}

		/// <summary>
		/// Converts the value indicating whether the window is openable to text.
		/// </summary>
		/// <returns>"No", "Yes" or <see langword="null" />, depending on <see cref="IsOpenableWindow" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertIsOpenableWindowToText()
		{
			if (!IsOpenableWindow.HasValue)
			{
				return null;
			}
			
			return IsOpenableWindow.Value ? Resources.Yes : Resources.No;
		}
		#endregion

		#region ClimateWindow
		/// <summary>
		/// Gets the height of the climate window.
		/// </summary>
		/// <value>The height.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: climateWindowHeight.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ClimateWindowHeightCaption), ShortName = nameof(PublicResources.ClimateWindowHeightShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "m"),
		 MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.2, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)
		]
		public virtual double? ClimateWindowHeight
		{
			// The stored height is an enum step; it is turned into metres for display, e.g.
			// OneAndHalfMeters gives 1.5.
			get { return _climateWindow == null ? (double?)null : GetClimateWindowHeight(_climateWindow.Height); }
		}

		/// <summary>
		/// Gets the climate window height in meters.
		/// </summary>
		/// <param name="height">The height enum value.</param>
		/// <returns>The height in meters corresponding to <paramref name="height" />.</returns>
		private static double GetClimateWindowHeight(ClimateWindowHeight height)
		{
			// Each enum member maps to its metre value; an unmapped member throws, so new heights
			// must be added here.
			switch (height)
			{
				case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ClimateWindowHeight.OneMeter:
					return 1;
				case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ClimateWindowHeight.OnePointFiveMeters:
					return 1.5;
				case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ClimateWindowHeight.TwoMeters:
					return 2;
				case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ClimateWindowHeight.TwoPointFiveMeters:
					return 2.5;
				case NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ClimateWindowHeight.ThreeMeters:
					return 3;
				default:
					throw new ArgumentOutOfRangeException("height", height, null);
			}
		}

		/// <summary>
		/// Gets the specific air flow rate of the climate window.
		/// </summary>
		/// <value>The specific air flow rate.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: climateWindowSpecificAirFlowRate.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ClimateWindowSpecificAirFlowRateCaption), ShortName = nameof(PublicResources.ClimateWindowSpecificAirFlowRateShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "m³/(h.m)"),
		 MemberDisplayFormat(DataFormatString = "0.0", NullDisplayText = NullDisplayText, ColumnWidth = 1.6, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)
		]
		public virtual double? ClimateWindowSpecificAirFlowRate
		{
			// The stored rate is an enum; e.g. FortyCubicMeterEfficiencyClimateWindow is shown as
			// 40 m³/(h.m).
			get { return _climateWindow == null ? (double?)null : GetClimateWindowSpecificAirFlowRate(_climateWindow.SpecificAirFlowRate); }
		}

		/// <summary>
		/// Gets the climate window specific air flow rate in [m³/(h.m)].
		/// </summary>
		/// <param name="flowRate">The air flow rate enum value.</param>
		/// <returns>The air flow rate in [m³/(h.m)] corresponding to <paramref name="flowRate" />.</returns>
		private static double GetClimateWindowSpecificAirFlowRate(ClimateWindowAirFlowRate flowRate)
		{
			// Any rate not listed throws ArgumentOutOfRangeException when the column is rendered.
			switch (flowRate)
			{
				case ClimateWindowAirFlowRate.TwentyCubicMeterPerHourMeter:
					return 20;
				case ClimateWindowAirFlowRate.FortyCubicMeterPerHourMeter:
					return 40;
				case ClimateWindowAirFlowRate.SixtyCubicMeterPerHourMeter:
					return 60;
				case ClimateWindowAirFlowRate.EightyCubicMeterPerHourMeter:
					return 80;
				default:
					throw new ArgumentOutOfRangeException("flowRate", flowRate, null);
			}
		}

		/// <summary>
		/// Gets the width of the climate window cavity.
		/// </summary>
		/// <value>The width.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: climateWindowCavityWidth.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ClimateWindowCavityWidthCaption), ShortName = nameof(PublicResources.ClimateWindowCavityWidthShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "m"),
		 DisplayFormat(DataFormatString = "0.000", NullDisplayText = NullDisplayText)
		]
		public virtual double? ClimateWindowCavityWidth
		{
			get { return _climateWindow == null ? (double?)null : GetClimateWindowCavityWidth(_climateWindow.CavityWidth); }
		}

		/// <summary>
		/// Gets the width of the climate window cavity in meters.
		/// </summary>
		/// <param name="width">The width in millimeters, as stored in the project.</param>
		/// <returns>The width of the <paramref name="width" /> in meters.</returns>
		private static double GetClimateWindowCavityWidth(LengthInMilliMeter width)
		{
			// Millimetres to metres: 120 mm gives 0.120, which matches the "0.000" display format.
			return (double)width * 0.001;
		}
		#endregion

		#region Native access
		/// <summary>
		/// Gets the frame type of the transparent construction.
		/// </summary>
		/// <value>The frame type.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		internal virtual FrameType? FrameType
		{
			// Null-conditional access: opaque constructions give null, and Frame is assumed to be
			// present on every transparent construction.
			get { return _transparentConstructionData?.Frame.Type; }
		}

		/// <summary>
		/// Gets the type of the glass in the climate window/standard window, depending on <see cref="IsClimateWindow" />.
		/// </summary>
		/// <value>The type.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		internal virtual WindowType? WindowTypeGlazingOutside
		{
			// For a climate window this is its outer glazing, otherwise the standard window
			// glazing, as chosen in Init.
			get { return _glazingOutside?.Type; }
		}

		/// <summary>
		/// Gets the localized text of the type of the glass in the climate window/standard window, depending on <see cref="IsClimateWindow" />.
		/// </summary>
		/// <value>The text.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual string WindowTypeGlazingOutsideAsText
		{
			get
			{
				WindowType? windowType = WindowTypeGlazingOutside;
				// Null stays null so plugins can tell "no glazing" apart from a named type.
				return windowType.HasValue ? EnumExtensions.GetDisplayName(windowType.Value) : null;
			}
		}

		/// <summary>
		/// Gets the type of the glass that lies inside of the climate window, <see langword="null" /> when <see cref="IsClimateWindow" /> is <see langword="false" />.
		/// </summary>
		/// <value>The type.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		internal virtual WindowType? WindowTypeGlazingInside
		{
			// Non-null only for climate windows, since _glazingInside is set only there.
			get { return _glazingInside?.Type; }
		}

		/// <summary>
		/// Gets the localized text of the type of the glass that lies inside of the climate window, <see langword="null" /> when <see cref="IsClimateWindow" /> is <see langword="false" />.
		/// </summary>
		/// <value>The text.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual string WindowTypeGlazingInsideAsText
		{
			get
			{
				WindowType? windowType = WindowTypeGlazingInside;
				return windowType.HasValue ? EnumExtensions.GetDisplayName(windowType.Value) : null;
			}
		}

		/// <summary>
		/// Gets the U-value of outside glazing.
		/// </summary>
		/// <value>The U-value.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? UValueGlazingOutside
		{
			// These raw optical values bypass display formatting and are meant for plugins; each
			// is null whenever its source object (outside glazing, inside glazing or blinds) is
			// absent.
			get { return (double?)_glazingOutside?.U; }
		}

		/// <summary>
		/// Gets the U-value of inside glass.
		/// </summary>
		/// <value>The U-value.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: uValueGlazingInside.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.UValueGlazingInsideCaption), ShortName = nameof(PublicResources.UValueGlazingInsideShortCaption), ResourceType = typeof(PublicResources)),
		 UnitOfMeasurement(UnitOfMeasurement = "W/(m².K)"),
		 MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = NullDisplayText, ColumnWidth = 1.9, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm)
		]
		public virtual double? UValueGlazingInside
		{
			// This is the only inside-glazing value shown as a column; it stays empty for
			// everything but climate windows.
			get { return (double?)_glazingInside?.U; }
		}

		/// <summary>
		/// Gets the G-fraction of outside glazing.
		/// </summary>
		/// <value>The G-fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? GFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.GFraction; }
		}

		/// <summary>
		/// Gets the G-fraction of inside glass.
		/// </summary>
		/// <value>The G-fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? GFractionGlazingInside
		{
			get { return (double?)_glazingInside?.GFraction; }
		}

		/// <summary>
		/// Gets the transmission fraction of the outside glazing.
		/// </summary>
		/// <value>The transmission fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? TransmissionFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.TransmissionFraction; }
		}

		/// <summary>
		/// Gets the transmission fraction of the inside glazing.
		/// </summary>
		/// <value>The transmission fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? TransmissionFractionGlazingInside
		{
			get { return (double?)_glazingInside?.TransmissionFraction; }
		}

		/// <summary>
		/// Gets the transmission fraction of the blinds.
		/// </summary>
		/// <value>The transmission fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? TransmissionFractionBlinds
		{
			// Blinds values are null whenever the construction has no blinds, including every
			// opaque construction.
			get { return (double?)_blinds?.TransmissionFraction; }
		}

		/// <summary>
		/// Gets the absorption fraction of the outside glazing.
		/// </summary>
		/// <value>The absorption fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? AbsorptionFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.AbsorptionFraction; }
		}

		/// <summary>
		/// Gets the absorption fraction of the inside glazing.
		/// </summary>
		/// <value>The absorption fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? AbsorptionFractionGlazingInside
		{
			get { return (double?)_glazingInside?.AbsorptionFraction; }
		}

		/// <summary>
		/// Gets the absorption fraction of the blinds.
		/// </summary>
		/// <value>The absorption fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? AbsorptionFractionBlinds
		{
			get { return (double?)_blinds?.AbsorptionFraction; }
		}

		/// <summary>
		/// Gets the reflection fraction of the outside glazing.
		/// </summary>
		/// <value>The reflection fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? ReflectionFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.ReflectionFraction; }
		}

		/// <summary>
		/// Gets the reflection fraction of the inside glazing.
		/// </summary>
		/// <value>The reflection fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? ReflectionFractionGlazingInside
		{
			get { return (double?)_glazingInside?.ReflectionFraction; }
		}

		/// <summary>
		/// Gets the reflection fraction of the blinds.
		/// </summary>
		/// <value>The reflection fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? ReflectionFractionBlinds
		{
			get { return (double?)_blinds?.ReflectionFraction; }
		}

		/// <summary>
		/// Gets the luminous transmission fraction of the outside glazing.
		/// </summary>
		/// <value>The transmission fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousTransmissionFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.LuminousTransmissionFraction; }
		}

		/// <summary>
		/// Gets the luminous transmission fraction of the inside glazing.
		/// </summary>
		/// <value>The transmission fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousTransmissionFractionGlazingInside
		{
			get { return (double?)_glazingInside?.LuminousTransmissionFraction; }
		}

		/// <summary>
		/// Gets the luminous transmission fraction of the blinds.
		/// </summary>
		/// <value>The transmission fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousTransmissionFractionBlinds
		{
			get { return (double?)_blinds?.LuminousTransmissionFraction; }
		}

		/// <summary>
		/// Gets the luminous absorption fraction of the outside glazing.
		/// </summary>
		/// <value>The absorption fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousAbsorptionFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.LuminousAbsorptionFraction; }
		}

		/// <summary>
		/// Gets the luminous absorption fraction of the inside glazing.
		/// </summary>
		/// <value>The absorption fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousAbsorptionFractionGlazingInside
		{
			get { return (double?)_glazingInside?.LuminousAbsorptionFraction; }
		}

		/// <summary>
		/// Gets the luminous absorption fraction of the blinds.
		/// </summary>
		/// <value>The absorption fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousAbsorptionFractionBlinds
		{
			get { return (double?)_blinds?.LuminousAbsorptionFraction; }
		}

		/// <summary>
		/// Gets the luminous outside reflection fraction of the outside glazing.
		/// </summary>
		/// <value>The reflection fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousOutsideReflectionFractionGlazingOutside
		{
			get { return (double?)_glazingOutside?.LuminousOutsideReflectionFraction; }
		}

		/// <summary>
		/// Gets the luminous outside reflection fraction of the inside glazing.
		/// </summary>
		/// <value>The reflection fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousOutsideReflectionFractionGlazingInside
		{
			get { return (double?)_glazingInside?.LuminousOutsideReflectionFraction; }
		}

		/// <summary>
		/// Gets the luminous outside reflection fraction of the blinds.
		/// </summary>
		/// <value>The reflection fraction.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: none (just native access).
		/// </para>
		/// </remarks>
		[Visible(false, false)]
		public virtual double? LuminousOutsideReflectionFractionBlinds
		{
			get { return (double?)_blinds?.LuminousOutsideReflectionFraction; }
		}
		#endregion

		#region Construction

		/// <summary>
		/// Gets the <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType" /> of the building construction outside.
		/// </summary>
		/// <value>The <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType" />.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: coveringTypeOutside.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.CoveringTypeOutsideCaption), ShortName = nameof(PublicResources.CoveringTypeOutsideShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertCoveringTypeOutsideToText"),
		 Reference(Reference = "3")
		]
		public virtual CoveringType? CoveringTypeOutside
		{
			// Transparent constructions, doors and panels have no covering; only faces get a
			// value.
			get { return _constructionData.IsTransparent || _constructionData.IsDoorOrPanel ? (CoveringType?)null : _constructionData.GetCoveringTypeOutside(); }
		}

		/// <summary>
		/// Finds display text for a value of <see cref="CoveringType" />.
		/// </summary>
		/// <returns>
		/// Text depending on <see cref="CoveringTypeOutside" />.
		/// </returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertCoveringTypeOutsideToText()
		{
			return ConvertCoveringTypeToText(CoveringTypeOutside);
		}


		/// <summary>
		/// Finds display text for a value of <see cref="CoveringType" />.
		/// </summary>
		/// <param name="coveringType">Type of the covering.</param>
		/// <returns>Text depending on <paramref name="coveringType" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private static string ConvertCoveringTypeToText(CoveringType? coveringType)
		{
			// The covering is shown as a reference code "1" to "3" rather than as a name, which
			// fits the Reference attribute on the covering properties.
			if (coveringType.HasValue)
			{
				switch (coveringType.Value)
				{
					case CoveringType.Stony:
						return "1";
					case CoveringType.StonyWithInsulationCovering:
						return "2";
					case CoveringType.NotStony:
						return "3";
					default:
						// A new covering type must get its own code here, otherwise rendering
						// throws.
						throw new ArgumentOutOfRangeException("coveringType", coveringType, null);
				}
			}

			// Unlike the yes/no converters, a missing covering returns NullDisplayText directly
			// instead of null.
			return NullDisplayText;
		}

		/// <summary>
		/// Gets the <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType" /> of the building construction inside.
		/// </summary>
		/// <value>The <see cref="NuoGui.DomainModel.ProjectModel.ArchitecturalModel.CoveringType" />.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: coveringTypeInside.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.CoveringTypeInsideCaption), ShortName = nameof(PublicResources.CoveringTypeInsideShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertCoveringTypeInsideToText"),
		 Reference(Reference = "3")
		]
		public virtual CoveringType? CoveringTypeInside
		{
			get { return _constructionData.IsTransparent || _constructionData.IsDoorOrPanel ? (CoveringType?)null : _constructionData.GetCoveringTypeInside(); }
		}

		/// <summary>
		/// Finds display text for a value of <see cref="CoveringType" />.
		/// </summary>
		/// <returns>Text depending on <see cref="CoveringTypeInside" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertCoveringTypeInsideToText()
		{
			return ConvertCoveringTypeToText(CoveringTypeInside);
		}

		/// <summary>
		/// Gets the heating in construction.
		/// </summary>
		/// <value>The thermal active.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: heatingInConstruction.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.HeatingInConstructionCaption), ShortName = nameof(PublicResources.HeatingInConstructionShortCaption), ResourceType = typeof(PublicResources)),
		 MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 2.1, ColumnWidthUnit = TypographyWidthUnit.AbsoluteInCm),
		 DisplayValue(ConversionMethodName = "ConvertHeatingInConstructionToText"),
		 ColorScheme(ColorScheme = ColorScheme.RedBlue),
		 Reference(Reference = "6")
		]
		public virtual bool? HeatingInConstruction
		{
			// Heating in the construction applies only to faces; transparent constructions, doors
			// and panels give null.
			get { return _constructionData.IsTransparent || _constructionData.IsDoorOrPanel ? (bool?)null : _constructionData.IsThermalActive; }
		}

		/// <summary>
		/// Converts the value indicating whether the heating is in construction to text.
		/// </summary>
		/// <returns>"No", "Yes" or <see langword="null" />, depending on <see cref="HeatingInConstruction" />.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Called through reflection")]
		private string ConvertHeatingInConstructionToText()
		{
			if (!HeatingInConstruction.HasValue)
			{
				return null;
			}

			
			return HeatingInConstruction.Value ? Resources.Yes : Resources.No;
		}

		/// <summary>
		/// Gets the thermal active.
		/// </summary>
		/// <value>The thermal active.</value>
		/// <remarks>
		/// <para>
		/// <see cref="IntegratedPluginItem.Property" />: thermalActive.
		/// </para>
		/// </remarks>
		[Visible(false, true), 
		 Display(Name = nameof(PublicResources.ThermalActiveCaption), ShortName = nameof(PublicResources.ThermalActiveShortCaption), ResourceType = typeof(PublicResources)),
		 DisplayFormat(NullDisplayText = NullDisplayText),
		 DisplayValue(ConversionMethodName = "ConvertHeatingInConstructionToText"),
		 ColorScheme(ColorScheme = ColorScheme.RedBlue),
		 Reference(Reference = "3")
		]
		public virtual bool? ThermalActive
		{
			// Same value as HeatingInConstruction and formatted by the same converter, but shown
			// in another column with another reference.
			get { return HeatingInConstruction; }
		}

		#endregion
	}
}
