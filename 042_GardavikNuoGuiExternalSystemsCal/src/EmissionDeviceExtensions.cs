using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	static class EmissionDeviceExtensions
	{
		/// <summary>
		/// Convective share of emitted heat as a fraction of 1: 0.0 is treated as purely radiant
		/// and 1.0 as purely convective.
		/// </summary>
		private const double ConvectionFractionNoConvection = 0.0;
		private const double ConvectionFractionOnlyConvection = 1.0;

		/// <summary>
		/// Heat exchange coefficient for devices treated as free-standing in the room, as opposed
		/// to the value below for devices built into a construction. The two values differ by a
		/// factor of 200.
		/// </summary>
		private const double InternalHeatExchangeFreeStanding = 10000;
		private const double InternalHeatExchangeInConstruction = 50;

		/// <summary>
		/// Maps the device's main type and subtype to the engine's integer device type code. Every
		/// main type and every subtype switch throws InvalidOperationException for a value it does
		/// not list, so a new enum member needs a case in each switch of this class, not only here.
		/// </summary>
		public static int GetDeviceType(this EmissionDevice device)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			int deviceTypeValue;
			switch (device.Type)
			{
				case EmissionDeviceType.Heating:
					deviceTypeValue = GetDeviceTypeHeating(device);
					break;

				case EmissionDeviceType.Cooling:
					deviceTypeValue = GetDeviceTypeCooling(device);
					break;

				case EmissionDeviceType.HeatingAndCoolingSeparated:
					deviceTypeValue = GetDeviceTypeHeatingAndCoolingSeparated(device);
					break;

				case EmissionDeviceType.HeatingAndCoolingCombined:
					deviceTypeValue = GetDeviceTypeHeatingAndCoolingCombined(device);
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.Type));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Several heating subtypes share a code; for example both radiator kinds give 9 and
		/// Ceiling, gas and oil heaters give 5. The code alone therefore does not identify the
		/// subtype.
		/// </summary>
		private static int GetDeviceTypeHeating(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.Ceiling:
					deviceTypeValue = 5;
					break;

				case EmissionDeviceTypeHeating.RadiantFloor:
					deviceTypeValue = 7;
					break;

				case EmissionDeviceTypeHeating.Floor:
					deviceTypeValue = 6;
					break;

				case EmissionDeviceTypeHeating.Skirting:
					// Skirting has no code of its own, so it is exported as Floor (code 6) and the
					// user is told which type it was replaced by.
					Logger.NotifyUserFormat(device, ErrorKey.ei_EmissionDevice_TypeNotSupported, Resources.EmissionDeviceTypeText, ResourceEnumConverter.ConvertToString(device.SubtypeHeating), ResourceEnumConverter.ConvertToString(EmissionDeviceTypeHeating.Floor));
					deviceTypeValue = 6;
					break;

				case EmissionDeviceTypeHeating.Fancoil:
					deviceTypeValue = 8;
					break;

				case EmissionDeviceTypeHeating.RadiatorHighTemperature:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeHeating.RadiatorLowTemperature:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeHeating.Convector:
					deviceTypeValue = 3;
					break;

				case EmissionDeviceTypeHeating.ElectricRadiator:
					deviceTypeValue = 1;
					break;

				case EmissionDeviceTypeHeating.GasHeater:
				case EmissionDeviceTypeHeating.OilHeater:
					deviceTypeValue = 5;
					// Gas and oil heaters are exported with the Ceiling code 5, and the warning
					// names Ceiling as the substitute. Their position, convection fraction and
					// heat exchange are still taken from their own cases in the other methods, not
					// from Ceiling.
					Logger.NotifyUserFormat(device, ErrorKey.ei_EmissionDevice_TypeNotSupported, Resources.EmissionDeviceTypeText, ResourceEnumConverter.ConvertToString(device.SubtypeHeating), ResourceEnumConverter.ConvertToString(EmissionDeviceTypeHeating.Ceiling));
					break;

				// No warning is raised for these three, although they share code 11 with the
				// approximated types below.
				case EmissionDeviceTypeHeating.NoHeating:
				case EmissionDeviceTypeHeating.HeatingStove:
				case EmissionDeviceTypeHeating.DistrictHeating:
					deviceTypeValue = 11;
					break;

				case EmissionDeviceTypeHeating.InfraredTubularHeater:
				case EmissionDeviceTypeHeating.InfraredCeramicHeater:
				case EmissionDeviceTypeHeating.ElectricalHeater:
				case EmissionDeviceTypeHeating.IrHeaterGasDark:
				case EmissionDeviceTypeHeating.IrHeaterElectric:
				case EmissionDeviceTypeHeating.FixedLampElectric:
				case EmissionDeviceTypeHeating.FixedLampGas:
					deviceTypeValue = 11;
					// These heaters all fall back to code 11, the same code as NoHeating, stove
					// and district heating. The warning names electrical heating as the substitute
					// rather than an enum member.
					Logger.NotifyUserFormat(device, ErrorKey.ei_EmissionDevice_TypeNotSupported, Resources.EmissionDeviceTypeText, ResourceEnumConverter.ConvertToString(device.SubtypeHeating), Resources.ElectricalHeatingText);
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Unlike heating, no cooling subtype triggers a user warning; the three "no cooling" style
		/// subtypes all give code 10.
		/// </summary>
		private static int GetDeviceTypeCooling(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.CoolingCeiling:
					deviceTypeValue = 7;
					break;

				case EmissionDeviceTypeCooling.CoolingFloor:
					deviceTypeValue = 6;
					break;

				case EmissionDeviceTypeCooling.Cooler:
					deviceTypeValue = 3;
					break;

				case EmissionDeviceTypeCooling.AirConditioner:
					deviceTypeValue = 1;
					break;

				case EmissionDeviceTypeCooling.FancoilLowTemperature:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeCooling.FancoilHighTemperature:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeCooling.NoCooling:
				case EmissionDeviceTypeCooling.HealthCoolingSupply:
				case EmissionDeviceTypeCooling.IndustryCooling:
					deviceTypeValue = 10;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// NoHeatingAndCooling and NoCoolingWithAirConditioning both give code 12; Fancoil and
		/// RoomAirConditioner share code 9.
		/// </summary>
		private static int GetDeviceTypeHeatingAndCoolingCombined(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.ClimateCeiling:
					deviceTypeValue = 7;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.Fancoil:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.RoomAirConditioner:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.ActiveChilledBeam:
					deviceTypeValue = 2;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.NoHeatingAndCooling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoCoolingWithAirConditioning:
					deviceTypeValue = 12;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Only three separated subtypes are accepted; any other value throws.
		/// </summary>
		private static int GetDeviceTypeHeatingAndCoolingSeparated(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeHeatingAndCoolingSeparated)
			{
				case EmissionDeviceTypeHeatingAndCoolingSeparated.Convector:
					deviceTypeValue = 5;
					break;

				case EmissionDeviceTypeHeatingAndCoolingSeparated.ConvectorCoolingOnly:
					deviceTypeValue = 4;
					break;

				case EmissionDeviceTypeHeatingAndCoolingSeparated.ConvectorHeatingOnly:
					deviceTypeValue = 2;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingSeparated));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Returns 1 for heating only, 2 for cooling only and 0 for both combined and separated
		/// devices.
		/// </summary>
		public static int GetHeatingOrCooling(this EmissionDevice device)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			int heatingOrCoolingValue;
			switch (device.Type)
			{
				case EmissionDeviceType.Heating:
					heatingOrCoolingValue = 1;
					break;

				case EmissionDeviceType.Cooling:
					heatingOrCoolingValue = 2;
					break;

				case EmissionDeviceType.HeatingAndCoolingSeparated:
				case EmissionDeviceType.HeatingAndCoolingCombined:
					heatingOrCoolingValue = 0;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.Type));
			}

			return heatingOrCoolingValue;
		}

		/// <summary>
		/// Returns the engine's position code (1, 2 or 3). Separated heating and cooling devices
		/// always get 1 without looking at their subtype.
		/// </summary>
		public static int GetDevicePosition(this EmissionDevice device)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			int devicePositionValue;
			switch (device.Type)
			{
				case EmissionDeviceType.Heating:
					devicePositionValue = GetDevicePositionHeating(device);
					break;

				case EmissionDeviceType.Cooling:
					devicePositionValue = GetDevicePositionCooling(device);
					break;

				case EmissionDeviceType.HeatingAndCoolingSeparated:
					devicePositionValue = 1;
					break;

				case EmissionDeviceType.HeatingAndCoolingCombined:
					devicePositionValue = GetDevicePositionHeatingAndCoolingCombined(device);
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.Type));
			}

			return devicePositionValue;
		}

		/// <summary>
		/// Ceiling and every free-standing or non-water heater give 1; floor-type emitters and
		/// Fancoil give 2; only the two radiator kinds give 3.
		/// </summary>
		private static int GetDevicePositionHeating(EmissionDevice device)
		{
			int devicePositionValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.Ceiling:
					devicePositionValue = 1;
					break;

				case EmissionDeviceTypeHeating.RadiantFloor:
				case EmissionDeviceTypeHeating.Floor:
				case EmissionDeviceTypeHeating.Skirting:
				case EmissionDeviceTypeHeating.Fancoil:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeHeating.RadiatorLowTemperature:
				case EmissionDeviceTypeHeating.RadiatorHighTemperature:
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeHeating.NoHeating:
				case EmissionDeviceTypeHeating.InfraredTubularHeater:
				case EmissionDeviceTypeHeating.InfraredCeramicHeater:
				case EmissionDeviceTypeHeating.ElectricalHeater:
				case EmissionDeviceTypeHeating.GasHeater:
				case EmissionDeviceTypeHeating.OilHeater:
				case EmissionDeviceTypeHeating.IrHeaterGasDark:
				case EmissionDeviceTypeHeating.Convector:
				case EmissionDeviceTypeHeating.ElectricRadiator:
				case EmissionDeviceTypeHeating.HeatingStove:
				case EmissionDeviceTypeHeating.DistrictHeating:
				case EmissionDeviceTypeHeating.IrHeaterElectric:
				case EmissionDeviceTypeHeating.FixedLampElectric:
				case EmissionDeviceTypeHeating.FixedLampGas:
					devicePositionValue = 1;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return devicePositionValue;
		}

		/// <summary>
		/// Both cooling surfaces give 2, both fancoil kinds give 3, and every other cooling subtype
		/// gives 1.
		/// </summary>
		private static int GetDevicePositionCooling(EmissionDevice device)
		{
			int devicePositionValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.CoolingCeiling:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeCooling.CoolingFloor:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeCooling.Cooler:
					devicePositionValue = 1;
					break;

				case EmissionDeviceTypeCooling.AirConditioner:
					devicePositionValue = 1;
					break;

				case EmissionDeviceTypeCooling.FancoilLowTemperature:
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeCooling.FancoilHighTemperature:
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeCooling.NoCooling:
				case EmissionDeviceTypeCooling.HealthCoolingSupply:
				case EmissionDeviceTypeCooling.IndustryCooling:
					devicePositionValue = 1;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return devicePositionValue;
		}

		private static int GetDevicePositionHeatingAndCoolingCombined(EmissionDevice device)
		{
			int devicePositionValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.ClimateCeiling:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.RoomAirConditioner:
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.Fancoil:
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.ActiveChilledBeam:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoCoolingWithAirConditioning:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoHeatingAndCooling:
					devicePositionValue = 1;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return devicePositionValue;
		}

		/// <summary>
		/// Returns a convective fraction in the range 0.0 to 1.0 for every fixed case. Where the
		/// device's own ConvectionFraction is passed through, its range is whatever the model holds
		/// and is not checked here.
		/// </summary>
		public static double GetConvectionFraction(this EmissionDevice device)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			double convectionFractionValue;
			switch (device.Type)
			{
				case EmissionDeviceType.Heating:
					convectionFractionValue = GetConvectionFractionHeating(device);
					break;

				case EmissionDeviceType.Cooling:
					convectionFractionValue = GetConvectionFractionCooling(device);
					break;

				case EmissionDeviceType.HeatingAndCoolingSeparated:
					convectionFractionValue = GetConvectionFractionHeatingAndCoolingSeparated(device);
					break;

				case EmissionDeviceType.HeatingAndCoolingCombined:
					convectionFractionValue = GetConvectionFractionHeatingAndCoolingCombined(device);
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.Type));
			}

			return convectionFractionValue;
		}

		private static double GetConvectionFractionHeating(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.Ceiling:
					// Ceiling heating keeps the user-entered fraction instead of a fixed value.
					convectionFractionValue = device.ConvectionFraction;
					break;

				case EmissionDeviceTypeHeating.RadiantFloor:
				case EmissionDeviceTypeHeating.RadiatorHighTemperature:
				case EmissionDeviceTypeHeating.RadiatorLowTemperature:
				case EmissionDeviceTypeHeating.Floor:
				case EmissionDeviceTypeHeating.Skirting:
				case EmissionDeviceTypeHeating.Fancoil:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeHeating.Convector:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeHeating.ElectricRadiator:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeHeating.GasHeater:
				case EmissionDeviceTypeHeating.OilHeater:
				case EmissionDeviceTypeHeating.IrHeaterGasDark:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeHeating.NoHeating:
				case EmissionDeviceTypeHeating.FixedLampElectric:
				case EmissionDeviceTypeHeating.FixedLampGas:
					// These subtypes also pass through the device's own fraction, so NoHeating is
					// not forced to any fixed value.
					convectionFractionValue = device.ConvectionFraction;
					break;

				case EmissionDeviceTypeHeating.InfraredTubularHeater:
				case EmissionDeviceTypeHeating.InfraredCeramicHeater:
				case EmissionDeviceTypeHeating.IrHeaterElectric:
					// Infrared heaters use a fixed share of 0.7, the only fixed value between the
					// two constants.
					convectionFractionValue = 0.7;
					break;

				case EmissionDeviceTypeHeating.ElectricalHeater:
				case EmissionDeviceTypeHeating.HeatingStove:
				case EmissionDeviceTypeHeating.DistrictHeating:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return convectionFractionValue;
		}

		private static double GetConvectionFractionCooling(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.CoolingCeiling:
				case EmissionDeviceTypeCooling.CoolingFloor:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeCooling.Cooler:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeCooling.AirConditioner:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeCooling.FancoilHighTemperature:
				case EmissionDeviceTypeCooling.FancoilLowTemperature:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeCooling.NoCooling:
				case EmissionDeviceTypeCooling.HealthCoolingSupply:
				case EmissionDeviceTypeCooling.IndustryCooling:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return convectionFractionValue;
		}

		private static double GetConvectionFractionHeatingAndCoolingSeparated(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeHeatingAndCoolingSeparated)
			{
				case EmissionDeviceTypeHeatingAndCoolingSeparated.Convector:
					// Only the combined-role Convector keeps the user's fraction; the single-role
					// convectors are forced to fully convective.
					convectionFractionValue = device.ConvectionFraction;
					break;

				case EmissionDeviceTypeHeatingAndCoolingSeparated.ConvectorCoolingOnly:
				case EmissionDeviceTypeHeatingAndCoolingSeparated.ConvectorHeatingOnly:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingSeparated));
			}

			return convectionFractionValue;
		}

		private static double GetConvectionFractionHeatingAndCoolingCombined(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.ClimateCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.RoomAirConditioner:
				case EmissionDeviceTypeHeatingAndCoolingCombined.Fancoil:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.ActiveChilledBeam:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoHeatingAndCooling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoCoolingWithAirConditioning:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return convectionFractionValue;
		}

		/// <summary>
		/// Returns one of the two heat exchange constants. Separated heating and cooling devices
		/// always use the free-standing value, regardless of subtype.
		/// </summary>
		public static double GetInternalHeatExchange(this EmissionDevice device)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			double internalHeatExchangeValue;
			switch (device.Type)
			{
				case EmissionDeviceType.Heating:
					internalHeatExchangeValue = GetInternalHeatExchangeHeating(device);
					break;

				case EmissionDeviceType.Cooling:
					internalHeatExchangeValue = GetInternalHeatExchangeCooling(device);
					break;

				case EmissionDeviceType.HeatingAndCoolingSeparated:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				case EmissionDeviceType.HeatingAndCoolingCombined:
					internalHeatExchangeValue = GetInternalHeatExchangeHeatingAndCoolingCombined(device);
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.Type));
			}

			return internalHeatExchangeValue;
		}

		/// <summary>
		/// Ceiling heating uses the free-standing value even though the cooling and combined
		/// ceiling types use the in-construction value. GasHeater is grouped with the built-in
		/// emitters, while OilHeater is treated as free-standing.
		/// </summary>
		private static double GetInternalHeatExchangeHeating(EmissionDevice device)
		{
			double internalHeatExchangeValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.Ceiling:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				case EmissionDeviceTypeHeating.Floor:
				case EmissionDeviceTypeHeating.RadiantFloor:
				case EmissionDeviceTypeHeating.RadiatorHighTemperature:
				case EmissionDeviceTypeHeating.RadiatorLowTemperature:
				case EmissionDeviceTypeHeating.Skirting:
				case EmissionDeviceTypeHeating.GasHeater:
				case EmissionDeviceTypeHeating.Fancoil:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeHeating.NoHeating:
				case EmissionDeviceTypeHeating.InfraredTubularHeater:
				case EmissionDeviceTypeHeating.InfraredCeramicHeater:
				case EmissionDeviceTypeHeating.ElectricalHeater:
				case EmissionDeviceTypeHeating.OilHeater:
				case EmissionDeviceTypeHeating.IrHeaterGasDark:
				case EmissionDeviceTypeHeating.Convector:
				case EmissionDeviceTypeHeating.ElectricRadiator:
				case EmissionDeviceTypeHeating.HeatingStove:
				case EmissionDeviceTypeHeating.DistrictHeating:
				case EmissionDeviceTypeHeating.IrHeaterElectric:
				case EmissionDeviceTypeHeating.FixedLampElectric:
				case EmissionDeviceTypeHeating.FixedLampGas:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return internalHeatExchangeValue;
		}

		private static double GetInternalHeatExchangeCooling(EmissionDevice device)
		{
			double internalHeatExchangeValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.CoolingCeiling:
				case EmissionDeviceTypeCooling.CoolingFloor:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeCooling.Cooler:
				case EmissionDeviceTypeCooling.AirConditioner:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				case EmissionDeviceTypeCooling.FancoilHighTemperature:
				case EmissionDeviceTypeCooling.FancoilLowTemperature:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeCooling.NoCooling:
				case EmissionDeviceTypeCooling.HealthCoolingSupply:
				case EmissionDeviceTypeCooling.IndustryCooling:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return internalHeatExchangeValue;
		}

		private static double GetInternalHeatExchangeHeatingAndCoolingCombined(EmissionDevice device)
		{
			double internalHeatExchangeValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.ClimateCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.RoomAirConditioner:
				case EmissionDeviceTypeHeatingAndCoolingCombined.Fancoil:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.ActiveChilledBeam:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoHeatingAndCooling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.NoCoolingWithAirConditioning:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return internalHeatExchangeValue;
		}

		/// <summary>
		/// Requires a non-null room with native room data available for the given calculation
		/// process. forHeating selects whether heating or cooling power is read, and the device
		/// must be able to play that role.
		/// </summary>
		public static PowerInWatt GetPowerInWatt(this EmissionDevice device, bool forHeating, RoomBase room, CalculationProcessBase calculationProcess)
		{
			// Room data is read before the device is validated, so a null or wrong-role device is
			// only rejected after the room lookup has run.
			NativeRoomData nativeRoomData = room.GetAspectData<NativeRoomData>(calculationProcess);
			ValidateDevice(device, forHeating);

			double valueDay;
			double valueNight;
			// The larger of the day and night emission power is reported, so the engine sizes the
			// device for its peak. A period with no stored value counts as 0.0; for example day
			// 1500 W with night missing gives 1500 W, and both missing gives 0 W rather than an
			// error. Because 0.0 takes part in the maximum, a negative stored value never wins
			// over a missing one.
			return (PowerInWatt)new[]
			{
				nativeRoomData.TryGetEmissionPowerInWatt(device, forHeating, TimeOfDayType.Day, out valueDay) ? valueDay : 0.0,
				nativeRoomData.TryGetEmissionPowerInWatt(device, forHeating, TimeOfDayType.Night, out valueNight) ? valueNight : 0.0
			}.Max();
		}

		/// <summary>
		/// Picks the heating or the cooling power pair according to forHeating, after validation
		/// has confirmed the device supports that role.
		/// </summary>
		public static WaterTemperature GetSupplyTemperature(this EmissionDevice device, bool forHeating)
		{
			ValidateDevice(device, forHeating);

			EmissionPower powerPair;
			if (!forHeating)
			{
				powerPair = device.PowerCooling;
			}
			else
			{
				powerPair = device.PowerHeating;
			}

			return powerPair.SupplyTemperature;
		}

		/// <summary>
		/// Mirrors the supply temperature lookup and uses the same choice between the heating and
		/// cooling power pairs.
		/// </summary>
		public static WaterTemperature GetReturnTemperature(this EmissionDevice device, bool forHeating)
		{
			ValidateDevice(device, forHeating);

			EmissionPower powerPair;
			if (!forHeating)
			{
				powerPair = device.PowerCooling;
			}
			else
			{
				powerPair = device.PowerHeating;
			}

			return powerPair.ReturnTemperature;
		}

		/// <summary>
		/// Throws when the device is null or cannot play the requested role. Combined devices pass
		/// for both values of forHeating only if they report both IsHeatingDevice and
		/// IsCoolingDevice.
		/// </summary>
		private static void ValidateDevice(EmissionDevice device, bool forHeating)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			if (forHeating && !device.IsHeatingDevice)
			{
				// The message uses the current culture and the device's ToString, unlike the
				// resource-based messages elsewhere in this class.
				throw new InvalidOperationException(string.Format("Emission device '{0}' is not a heating device", device));
			}

			if (!forHeating && !device.IsCoolingDevice)
			{
				throw new InvalidOperationException(string.Format("Emission device '{0}' is not a cooling device", device));
			}
		}

		/// <summary>
		/// Static field initializers run before any static method can read this field, so placing
		/// it last in the class does not leave it null during the warnings above.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(EmissionDeviceExtensions));
	}
}
