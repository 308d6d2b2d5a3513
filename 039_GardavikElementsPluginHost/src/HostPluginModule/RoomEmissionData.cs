/*
 * Exposes one room's emission settings for a chosen variant to the plugin side, translating the
 * domain model's enums and values into the plugin's own enum types. Init must run first: it binds
 * the room, picks the variant, caches the room's actual emission data and resolves the
 * simplified-input facade. Every property getter reads those fields. The type and power properties
 * read the first device through index 0 and the second through index 1. Power values pass through
 * one shared clamp, and each has a text converter that turns the clamped value into display text.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Globalization;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Elements.Common;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.Interfaces;
	using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
	using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
	using Gardavik.Plugin.Framework;
	using Gardavik.Plugin.HostModules.HostEmissionModule;
	using EmissionControlType = Gardavik.Plugin.HostModules.HostEmissionModule.EmissionControlType;
	using VentilationSystemType = Gardavik.Plugin.HostModules.HostEmissionModule.VentilationSystemType;

	/// <summary>
	/// Represents the emission data of a <see cref="Gardavik.NuoGui.DomainModel.ProjectModel.Room" /> container.
	/// </summary>
	[Serializable]
	internal class RoomEmissionData : RoomEmissionDataBase, INativeAccess
	{
		/// <summary>
		/// The room whose emission data is read. It is not serialized, so after deserialization it
		/// stays null until Init runs again.
		/// </summary>
		[NonSerialized]
		private Room _room;

		/// <summary>
		/// The room's actual emission data for the variant, cached by Init. Only
		/// EmissionControlType reads it, so it reflects the state at the last Init call.
		/// </summary>
		[NonSerialized]
		private EmissionData _emissionData;

		/// <summary>
		/// Facade resolved in Init and used by all four power properties to look up the device
		/// power in W/m².
		/// </summary>
		[NonSerialized]
		private ISimplifiedInputDataContainerFacade _simplifiedInputDataContainerFacade;

		/// <summary>
		/// Variant used for every lookup. Init sets it to the variant passed in, or to the current
		/// variant when none is passed.
		/// </summary>
		[NonSerialized]
		private Variant _variant;

		#region Init

		/// <summary>
		/// Must be called before any property is read, because every getter dereferences the fields
		/// set here. The room is bound only on the first call. Later calls ignore dataContainer,
		/// but they still refresh the variant, the cached emission data and the facade.
		/// </summary>
		public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			// A null variant falls back to the current variant of the current project version,
			// resolved through the service locator.
			this._variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

			// Once a room is bound, this check stops a later Init from replacing it or rejecting a
			// container that is not a room.
			if (this._room == null)
			{
				var room = dataContainer as Room;
				if (room != null)
				{
					this._room = room;
				}
				else
				{
					// A container that is not a Room fails here, before any field that depends on
					// the room has been set.
					throw new ArgumentException(Resources.DataContainerIsNotRoom, nameof(dataContainer));
				}
			}

			// Cached per variant. Calling Init again with another variant replaces this snapshot.
			this._emissionData = this._room.GetActualEmission(this._variant);
			this._simplifiedInputDataContainerFacade = ServiceLocator.Container.Resolve<ISimplifiedInputDataContainerFacade>();
		}
		#endregion

		#region VentilationSystemType

		/// <summary>
		/// Visibility depends on the static predicate named here. Unlike EmissionControlType, this
		/// getter calls GetActualEmission again on each read instead of using the cached
		/// _emissionData.
		/// </summary>
		[Visible(false, nameof(IsVisibleVentilationSystemType))]
		[Display(Name = nameof(PublicResources.VentilationSystemTypeCaption), ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public override VentilationSystemType VentilationSystemType => GetVentilationSystemType(this._room.GetActualEmission(this._variant).VentilationSystemType);

		/// <summary>
		/// Maps the five domain values A, B, C, D and X one to one to the plugin enum. Any other
		/// value throws ArgumentOutOfRangeException, so the property getter throws too.
		/// </summary>
		private static VentilationSystemType GetVentilationSystemType(NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType ventilationSystemType)
		{
			var result = ventilationSystemType switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType.A => VentilationSystemType.A,
				NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType.B => VentilationSystemType.B,
				NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType.C => VentilationSystemType.C,
				NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType.D => VentilationSystemType.D,
				NuoGui.DomainModel.ProjectModel.EmissionModel.VentilationSystemType.X => VentilationSystemType.X,
				var _ => throw new ArgumentOutOfRangeException(nameof(ventilationSystemType), ventilationSystemType, null)
			};

			return result;
		}

		/// <summary>
		/// Reflects on the domain EmissionData.VentilationSystemType property and asks whether it
		/// is visible in the native aspect. The Visible attribute above refers to this method by
		/// name.
		/// </summary>
		public static bool IsVisibleVentilationSystemType()
			=> MemberInfoExtensions.IsVisibleInNativeAspect(typeof(EmissionData).GetProperty(nameof(EmissionData.VentilationSystemType)));
		#endregion

		#region EmissionControlType

		/// <summary>
		/// Reads the emission data cached by Init, so a change made after Init is not seen until
		/// Init is called again.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionControlType))]
		[Display(Name = nameof(PublicResources.EmissionControlTypeCaption), ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public override EmissionControlType EmissionControlType => GetEmissionControlType(this._emissionData.EmissionControlType);

		/// <summary>
		/// Translates the domain control type into the plugin enum through the table below. A value
		/// not listed throws ArgumentOutOfRangeException.
		/// </summary>
		private static EmissionControlType GetEmissionControlType(NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType emissionControlType)
		{
			var result = emissionControlType switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AirTemperature => EmissionControlType.AirTemperature,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.ComfortTemperature => EmissionControlType.ComfortTemperature,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AdaptiveTemperatureLimitsClassAForAlpha => EmissionControlType.AdaptiveTemperatureLimitsClassAForAlpha,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AdaptiveTemperatureLimitsClassBForAlpha => EmissionControlType.AdaptiveTemperatureLimitsClassCForAlpha,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AdaptiveTemperatureLimitsClassCForAlpha => EmissionControlType.AdaptiveTemperatureLimitsClassDForAlpha,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AdaptiveTemperatureLimitsClassAForBeta => EmissionControlType.AdaptiveTemperatureLimitsClassAForBeta,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AdaptiveTemperatureLimitsClassBForBeta => EmissionControlType.AdaptiveTemperatureLimitsClassCForBeta,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionControlType.AdaptiveTemperatureLimitsClassCForBeta => EmissionControlType.AdaptiveTemperatureLimitsClassDForBeta,
				var _ => throw new ArgumentOutOfRangeException(nameof(emissionControlType), emissionControlType, null)
			};

			return result;
		}


		/// <summary>
		/// Same reflection check as for ventilation, applied to the domain EmissionControlType
		/// property.
		/// </summary>
		public static bool IsVisibleEmissionControlType()
			=> MemberInfoExtensions.IsVisibleInNativeAspect(typeof(EmissionData).GetProperty(nameof(EmissionData.EmissionControlType)));
		#endregion

		#region EmissionDevice1HeatingType
		/// <summary>
		/// Null when the room has no device at index 0 for the variant. Otherwise the device's type
		/// and subtype decide the result through GetHeatingType.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDevices))]
		[Display(Name = nameof(PublicResources.EmissionDevice1HeatingTypeCaption), ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public override EmissionDeviceHeatingType? EmissionDevice1HeatingType => this._room.TryGetEmissionDevice(0, this._variant, out EmissionDevice emissionDevice)
			? GetHeatingType(emissionDevice)
			: null;

		/// <summary>
		/// Dispatches on the device's main type and reads only the subtype property that matches
		/// it. A Heating device uses SubtypeHeating, for example. A cooling-only device has no
		/// heating type and yields null, not an exception. An unhandled main type throws
		/// InvalidOperationException with a formatted resource message.
		/// </summary>
		private static EmissionDeviceHeatingType? GetHeatingType(EmissionDevice emissionDevice)
		{
			EmissionDeviceHeatingType? result = emissionDevice.Type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.Heating => GetHeatingType(emissionDevice.SubtypeHeating),
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.HeatingAndCoolingSeparated => GetHeatingType(emissionDevice.SubtypeHeatingAndCoolingSeparated),
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.HeatingAndCoolingCombined => GetHeatingType(emissionDevice.SubtypeHeatingAndCoolingCombined),
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.Cooling => null,
				var _ => throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, emissionDevice.Type))
			};
			return result;
		}

		/// <summary>
		/// Reached only for devices whose main type is Heating. Its result is wrapped as a
		/// nullable, but it never returns null.
		/// </summary>
		private static EmissionDeviceHeatingType? GetHeatingType(EmissionDeviceTypeHeating type)
		{
			// Heating-only subtypes map to the plugin heating enum, and an unlisted subtype
			// throws. Some targets, such as ThermalActiveCeiling, are shared with the
			// combined mapping below.
			var result = type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalElectricHeating => EmissionDeviceHeatingType.LocalElectricalHeating,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalGasHeating => EmissionDeviceHeatingType.LocalGasHeating,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalOilHeating => EmissionDeviceHeatingType.LocalOilHeating,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalAirHeating => EmissionDeviceHeatingType.LocalAirHeating,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.Radiator => EmissionDeviceHeatingType.Radiator,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.RadiantHeatingCeiling => EmissionDeviceHeatingType.RadiantHeatingCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.RadiantHeatingPanel => EmissionDeviceHeatingType.RadiantHeatingPanel,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces => EmissionDeviceHeatingType.RadiantHeaterForHighSpaces,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.HeatedCeiling => EmissionDeviceHeatingType.HeatedCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.FloorHeating => EmissionDeviceHeatingType.FloorHeating,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.FloorHeatingBelow27 => EmissionDeviceHeatingType.FloorHeatingBelow27,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.WallHeating => EmissionDeviceHeatingType.WallHeating,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.ThermalActiveCeiling => EmissionDeviceHeatingType.ThermalActiveCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.ThermalActiveFloor => EmissionDeviceHeatingType.ThermalActiveFloor,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.TwoPipeFancoilUnit => EmissionDeviceHeatingType.TwoPipeFancoilUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.TwoPipeInductionUnit => EmissionDeviceHeatingType.TwoPipeInductionUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.SingleSplitUnit => EmissionDeviceHeatingType.SinglesplitUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.MultiSplitUnit => EmissionDeviceHeatingType.MultisplitUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalBiomassDevice => EmissionDeviceHeatingType.LocalBiomassDevice,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalInfraredHeatingWall => EmissionDeviceHeatingType.LocalInfraredHeatingWall,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling => EmissionDeviceHeatingType.LocalInfraredHeatingCeiling,
				var _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
			};
			return result;
		}

		/// <summary>
		/// Used by the heating dispatcher. Its cooling counterpart, GetCoolingType, maps the same
		/// three subtypes, so both sides agree for separated devices.
		/// </summary>
		private static EmissionDeviceHeatingType? GetHeatingType(EmissionDeviceTypeHeatingAndCoolingSeparated type)
		{
			// Separated heating and cooling subtypes map to the heating enum values of the same
			// name. An unlisted subtype throws.
			var result = type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling => EmissionDeviceHeatingType.FourPipeClimateCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit => EmissionDeviceHeatingType.FourPipeFancoilUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit => EmissionDeviceHeatingType.FourPipeInductionUnit,
				var _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
			};
			return result;
		}

		/// <summary>
		/// Combined devices map each subtype to the heating enum value of the same meaning. The
		/// cooling overload for combined devices lists the same six subtypes. An unlisted subtype
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private static EmissionDeviceHeatingType? GetHeatingType(EmissionDeviceTypeHeatingAndCoolingCombined type)
		{
			var result = type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling => EmissionDeviceHeatingType.HeatedAndChilledCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling => EmissionDeviceHeatingType.ThermalActiveCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor => EmissionDeviceHeatingType.ThermalActiveFloor,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit => EmissionDeviceHeatingType.TwoPipeInductionUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit => EmissionDeviceHeatingType.SinglesplitUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit => EmissionDeviceHeatingType.MultisplitUnit,
				var _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
			};
			return result;
		}

		/// <summary>
		/// Shared by all four device type properties. It checks the visibility of the domain
		/// EmissionDevices collection property, not of a single device.
		/// </summary>
		public static bool IsVisibleEmissionDevices()
			=> MemberInfoExtensions.IsVisibleInNativeAspect(typeof(EmissionData).GetProperty(nameof(EmissionData.EmissionDevices)));
		#endregion

		#region   EmissionDevice1HeatingPower

		/// <summary>
		/// Heating power of the first device. It passes index 0, true for the heating side and the
		/// day time of day to the facade. If the facade reports no value, the result is null.
		/// Otherwise the value goes through GetPower before it is converted to double.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDeviceHeatingPower))]
		[Display(Name = nameof(PublicResources.EmissionDevice1HeatingPowerCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "0.0", HorizontalAlign = HorizontalAlign.Right)]
		[DisplayValue(ConversionMethodName = nameof(ConvertEmissionDevice1HeatingPowerToText))]
		public override double? EmissionDevice1HeatingPower => this._simplifiedInputDataContainerFacade.TryGetEmissionPowerInWattPerMeter2(this._room, 0, true, TimeOfDayType.Day, this._variant, out PowerInWattPerMeter2 power)
			? (double)GetPower(power)
			: (double?)null;

		/// <summary>
		/// Any value of 200 W/m² or more becomes positive infinity, which the text converters show
		/// as the Unlimited resource. For example, 250 becomes infinity and 199.9 is returned
		/// unchanged. Exactly 200 also becomes infinity because the comparison is inclusive.
		/// </summary>
		private static PowerInWattPerMeter2 GetPower(PowerInWattPerMeter2 power) => (double)power >= 200 ? (PowerInWattPerMeter2)double.PositiveInfinity : power;

		/// <summary>
		/// The DisplayValue attribute on EmissionDevice1HeatingPower refers to this method by name.
		/// It reads the property up to three times, and each read queries the facade again. Null
		/// gives null, infinity gives the localized Unlimited text, and any other value is
		/// formatted with "#.0" in the current culture. For example, 123.4 becomes "123.4".
		/// </summary>
		[Visible(false)]
		public string ConvertEmissionDevice1HeatingPowerToText()
			=> EmissionDevice1HeatingPower switch
			{
				var _ when EmissionDevice1HeatingPower == null => null,
				var _ when double.IsPositiveInfinity(EmissionDevice1HeatingPower.Value) => Resources.Unlimited,
				_ => EmissionDevice1HeatingPower.Value.ToString("#.0", CultureInfo.CurrentCulture)
			};
		/// <summary>
		/// Both heating power properties use this check. It tests the visibility of the domain
		/// EmissionDevice.PowerHeating property.
		/// </summary>
		public static bool IsVisibleEmissionDeviceHeatingPower()
			=> MemberInfoExtensions.IsVisibleInNativeAspect(typeof(EmissionDevice).GetProperty(nameof(EmissionDevice.PowerHeating)));

		#endregion

		#region EmissionDevice2HeatingType
		/// <summary>
		/// Same as the first device heating type, but for the device at index 1. The result is null
		/// if the room has fewer than two devices for the variant.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDevices))]
		[Display(Name = nameof(PublicResources.EmissionDevice2HeatingTypeCaption), ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public override EmissionDeviceHeatingType? EmissionDevice2HeatingType => this._room.TryGetEmissionDevice(1, this._variant, out EmissionDevice emissionDevice)
			? GetHeatingType(emissionDevice)
			: null;
		#endregion

		#region   EmissionDevice2HeatingPower
		/// <summary>
		/// Heating power of the second device. It passes index 1 and true for heating, and is
		/// clamped by GetPower in the same way as the first device.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDeviceHeatingPower))]
		[Display(Name = nameof(PublicResources.EmissionDevice2HeatingPowerCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "0.0", HorizontalAlign = HorizontalAlign.Right)]
		[DisplayValue(ConversionMethodName = nameof(ConvertEmissionDevice2HeatingPowerToText))]
		public override double? EmissionDevice2HeatingPower => this._simplifiedInputDataContainerFacade.TryGetEmissionPowerInWattPerMeter2(this._room, 1, true, TimeOfDayType.Day, this._variant, out PowerInWattPerMeter2 power)
			? (double)GetPower(power)
			: (double?)null;

		/// <summary>
		/// Formats the second device's heating power by the same three cases as the first device's
		/// converter, re-reading the property for each check.
		/// </summary>
		[Visible(false)]
		public string ConvertEmissionDevice2HeatingPowerToText()
			=> EmissionDevice2HeatingPower switch
			{
				var _ when EmissionDevice2HeatingPower == null => null,
				var _ when double.IsPositiveInfinity(EmissionDevice2HeatingPower.Value) => Resources.Unlimited,
				_ => EmissionDevice2HeatingPower.Value.ToString("#.0", CultureInfo.CurrentCulture)
			};
		#endregion

		#region EmissionDevice1CoolingType
		/// <summary>
		/// Cooling type of the first device. It is null when the device is missing, and also when
		/// the device is heating-only.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDevices))]
		[Display(Name = nameof(PublicResources.EmissionDevice1CoolingTypeCaption), ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public override EmissionDeviceCoolingType? EmissionDevice1CoolingType => this._room.TryGetEmissionDevice(0, this._variant, out EmissionDevice emissionDevice)
			? GetCoolingType(emissionDevice)
			: null;

		/// <summary>
		/// Mirrors the heating dispatcher. A Heating device yields null, while Cooling, Separated
		/// and Combined devices are resolved through the matching subtype property. An unhandled
		/// main type throws InvalidOperationException.
		/// </summary>
		private static EmissionDeviceCoolingType? GetCoolingType(EmissionDevice emissionDevice)
		{
			EmissionDeviceCoolingType? result = emissionDevice.Type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.Cooling => GetCoolingType(emissionDevice.SubtypeCooling),
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.HeatingAndCoolingSeparated => GetCoolingType(emissionDevice.SubtypeHeatingAndCoolingSeparated),
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.HeatingAndCoolingCombined => GetCoolingType(emissionDevice.SubtypeHeatingAndCoolingCombined),
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceType.Heating => null,
				var _ => throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, emissionDevice.Type))
			};
			return result;
		}

		/// <summary>
		/// Reached only for devices whose main type is Cooling. It maps nine cooling subtypes, and
		/// an unlisted subtype throws ArgumentOutOfRangeException.
		/// </summary>
		private static EmissionDeviceCoolingType? GetCoolingType(EmissionDeviceTypeCooling type)
		{
			var result = type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.ChilledCeiling => EmissionDeviceCoolingType.ChilledCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.FloorCooling => EmissionDeviceCoolingType.FloorCooling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.ThermalActiveCeiling => EmissionDeviceCoolingType.ThermalActiveCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.ThermalActiveFloor => EmissionDeviceCoolingType.ThermalActiveFloor,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.TwoPipeFancoilUnit => EmissionDeviceCoolingType.TwoPipeFancoilUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.TwoPipeInductionUnit => EmissionDeviceCoolingType.TwoPipeInductionUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.DxCooling => EmissionDeviceCoolingType.DxCooling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.SingleSplitUnit => EmissionDeviceCoolingType.SinglesplitUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeCooling.MultiSplitUnit => EmissionDeviceCoolingType.MultisplitUnit,
				var _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
			};
			return result;
		}

		/// <summary>
		/// Separated devices have both a heating and a cooling type, so the same subtype value
		/// feeds both this overload and the heating one.
		/// </summary>
		private static EmissionDeviceCoolingType? GetCoolingType(EmissionDeviceTypeHeatingAndCoolingSeparated type)
		{
			// Separated subtypes map to the cooling enum values of the same name, as on the
			// heating side.
			var result = type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling => EmissionDeviceCoolingType.FourPipeClimateCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit => EmissionDeviceCoolingType.FourPipeFancoilUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit => EmissionDeviceCoolingType.FourPipeInductionUnit,
				var _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
			};
			return result;
		}

		/// <summary>
		/// Combined devices map to the cooling enum by the same six subtypes as the heating
		/// overload. A device with a combined subtype therefore reports both a heating type and a
		/// cooling type.
		/// </summary>
		private static EmissionDeviceCoolingType? GetCoolingType(EmissionDeviceTypeHeatingAndCoolingCombined type)
		{
			var result = type switch
			{
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling => EmissionDeviceCoolingType.HeatedAndChilledCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling => EmissionDeviceCoolingType.ThermalActiveCeiling,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor => EmissionDeviceCoolingType.ThermalActiveFloor,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit => EmissionDeviceCoolingType.TwoPipeInductionUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit => EmissionDeviceCoolingType.SinglesplitUnit,
				NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit => EmissionDeviceCoolingType.MultisplitUnit,
				var _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
			};
			return result;
		}
		#endregion

		#region EmissionDevice1CoolingPower
		/// <summary>
		/// Cooling power of the first device. It passes false as the heating flag, index 0 and the
		/// day time of day. It is clamped by the same GetPower rule, so 200 W/m² or more is shown
		/// as unlimited.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDeviceCoolingPower))]
		[Display(Name = nameof(PublicResources.EmissionDevice1CoolingPowerCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "0.0", HorizontalAlign = HorizontalAlign.Right)]
		[DisplayValue(ConversionMethodName = nameof(ConvertEmissionDevice1CoolingPowerToText))]
		public override double? EmissionDevice1CoolingPower => this._simplifiedInputDataContainerFacade.TryGetEmissionPowerInWattPerMeter2(this._room, 0, false, TimeOfDayType.Day, this._variant, out PowerInWattPerMeter2 power)
			? (double)GetPower(power)
			: (double?)null;

		/// <summary>
		/// Converts the first device's cooling power to text by the same rule as the heating
		/// converters: null, Unlimited for infinity, or "#.0" in the current culture.
		/// </summary>
		[Visible(false)]
		public string ConvertEmissionDevice1CoolingPowerToText()
			=> EmissionDevice1CoolingPower switch
			{
				var _ when EmissionDevice1CoolingPower == null => null,
				var _ when double.IsPositiveInfinity(EmissionDevice1CoolingPower.Value) => Resources.Unlimited,
				_ => EmissionDevice1CoolingPower.Value.ToString("#.0", CultureInfo.CurrentCulture)
			};
		/// <summary>
		/// Both cooling power properties use this check. It tests the visibility of the domain
		/// EmissionDevice.PowerCooling property.
		/// </summary>
		public static bool IsVisibleEmissionDeviceCoolingPower()
			=> MemberInfoExtensions.IsVisibleInNativeAspect(typeof(EmissionDevice).GetProperty(nameof(EmissionDevice.PowerCooling)));
		#endregion

		#region EmissionDevice2CoolingType
		/// <summary>
		/// Cooling type of the device at index 1. It is null when no second device exists or when
		/// that device is heating-only.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDevices))]
		[Display(Name = nameof(PublicResources.EmissionDevice2CoolingTypeCaption), ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		public override EmissionDeviceCoolingType? EmissionDevice2CoolingType => this._room.TryGetEmissionDevice(1, this._variant, out EmissionDevice emissionDevice)
			? GetCoolingType(emissionDevice)
			: null;
		#endregion

		#region   EmissionDevice2CoolingPower
		/// <summary>
		/// Cooling power of the second device, using index 1 and false for the heating flag. It is
		/// clamped like the other power properties.
		/// </summary>
		[Visible(false, nameof(IsVisibleEmissionDeviceCoolingPower))]
		[Display(Name = nameof(PublicResources.EmissionDevice2CoolingPowerCaption), ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
		[MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "0.0", HorizontalAlign = HorizontalAlign.Right)]
		[DisplayValue(ConversionMethodName = nameof(ConvertEmissionDevice2CoolingPowerToText))]
		public override double? EmissionDevice2CoolingPower => this._simplifiedInputDataContainerFacade.TryGetEmissionPowerInWattPerMeter2(this._room, 1, false, TimeOfDayType.Day, this._variant, out PowerInWattPerMeter2 power)
			? (double)GetPower(power)
			: (double?)null;

		/// <summary>
		/// Text for the second device's cooling power. Each branch reads the property again, so the
		/// facade is queried up to three times per call.
		/// </summary>
		[Visible(false)]
		public string ConvertEmissionDevice2CoolingPowerToText()
			=> EmissionDevice2CoolingPower switch
			{
				var _ when EmissionDevice2CoolingPower == null => null,
				var _ when double.IsPositiveInfinity(EmissionDevice2CoolingPower.Value) => Resources.Unlimited,
				_ => EmissionDevice2CoolingPower.Value.ToString("#.0", CultureInfo.CurrentCulture)
			};
		#endregion
	}//end class
}
