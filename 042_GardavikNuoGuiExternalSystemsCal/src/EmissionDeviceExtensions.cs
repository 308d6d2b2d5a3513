/*
 * Turns an emission device from the project model into the numbers a building-simulation
 * calculation reads: a device type code, a heating-or-cooling flag, a position code, a convection
 * fraction and an internal heat exchange value, plus peak power and supply and return water
 * temperatures. Each mapping method rejects a null device and switches on the device's main Type.
 * It then hands off to a private helper that switches only on the subtype property belonging to
 * that Type, and any enum value not listed throws InvalidOperationException. The mappings share no
 * state and can be called in any order. Only the heating type-code mapping has a side effect, a
 * user warning through Logger when a subtype is exported under a substitute code. The power and
 * temperature methods first pass through ValidateDevice, which requires the device to support the
 * requested heating or cooling mode.
 */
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
	/// <summary>
	/// The four mapping families (type, position, convection, heat exchange) keep parallel case
	/// lists, so a new subtype enum member needs a case in every helper for its Type. If one is
	/// missed, only that method throws while the others return values.
	/// </summary>
	static class EmissionDeviceExtensions
	{
		/// <summary>
		/// The two fixed convection fractions: 0.0 for purely radiant export and 1.0 for purely
		/// convective export. The other cases pass the device's own fraction through or use the
		/// literal 0.7.
		/// </summary>
		private const double ConvectionFractionNoConvection = 0.0;
		private const double ConvectionFractionOnlyConvection = 1.0;

		/// <summary>
		/// Every subtype maps to one of these two internal heat exchange values; no branch reads a
		/// heat exchange value from the device itself.
		/// </summary>
		private const double InternalHeatExchangeFreeStanding = 10000;
		private const double InternalHeatExchangeInConstruction = 50;

		/// <summary>
		/// The code comes from the subtype property that matches device.Type, and the other subtype
		/// properties are ignored. For example, Type Cooling with SubtypeCooling FloorCooling gives
		/// 6, whatever SubtypeHeating holds.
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
					// Reached only for a Type value outside the four listed, such as an integer
					// cast to the enum. The message is built from a resource format with the
					// invariant culture, the same pattern every helper's default case uses.
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.Type));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Several heating subtypes share a code; for example the ceiling kinds, gas and oil
		/// heaters give 5. The code alone therefore does not identify the
		/// subtype.
		/// </summary>
		private static int GetDeviceTypeHeating(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
				case EmissionDeviceTypeHeating.RadiantHeatingPanel:
				case EmissionDeviceTypeHeating.HeatedCeiling:
				case EmissionDeviceTypeHeating.ThermalActiveCeiling:
					deviceTypeValue = 5;
					break;

				// This is the only floor kind with a code of its own; the other floor heating
				// kinds and wall heating all give 6.
				case EmissionDeviceTypeHeating.FloorHeatingBelow27:
					deviceTypeValue = 7;
					break;

				case EmissionDeviceTypeHeating.FloorHeating:
				case EmissionDeviceTypeHeating.ThermalActiveFloor:
					deviceTypeValue = 6;
					break;

				case EmissionDeviceTypeHeating.WallHeating:
					// Wall heating has no code of its own, so it is exported as floor heating (code 6) and the
					// user is told which type it was replaced by.
					Logger.NotifyUserFormat(device, ErrorKey.ei_EmissionDevice_TypeNotSupported, Resources.EmissionDeviceTypeText, ResourceEnumConverter.ConvertToString(device.SubtypeHeating), ResourceEnumConverter.ConvertToString(EmissionDeviceTypeHeating.FloorHeating));
					deviceTypeValue = 6;
					break;

				case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
				case EmissionDeviceTypeHeating.SingleSplitUnit:
				case EmissionDeviceTypeHeating.MultiSplitUnit:
					// Fancoil and split units share 8 only for heating. In the cooling helper the
					// split units give 1 and the two-pipe fancoil gives 9.
					deviceTypeValue = 8;
					break;

				case EmissionDeviceTypeHeating.Radiator:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeHeating.LocalAirHeating:
				case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
					// TwoPipeInductionUnit also gives 3 as a cooling subtype, but 2 as a combined
					// subtype.
					deviceTypeValue = 3;
					break;

				case EmissionDeviceTypeHeating.LocalElectricHeating:
					deviceTypeValue = 1;
					break;

				case EmissionDeviceTypeHeating.LocalGasHeating:
				case EmissionDeviceTypeHeating.LocalOilHeating:
					deviceTypeValue = 5;
					// Gas and oil heaters are exported with the ceiling code 5, and the warning
					// names ceiling heating as the substitute. Their position, convection fraction and
					// heat exchange are still taken from their own cases in the other methods, not
					// from the ceiling kinds.
					Logger.NotifyUserFormat(device, ErrorKey.ei_EmissionDevice_TypeNotSupported, Resources.EmissionDeviceTypeText, ResourceEnumConverter.ConvertToString(device.SubtypeHeating), ResourceEnumConverter.ConvertToString(EmissionDeviceTypeHeating.RadiantHeatingCeiling));
					break;

				// No warning is raised for a biomass device, although it shares code 11 with the
				// approximated types below.
				case EmissionDeviceTypeHeating.LocalBiomassDevice:
					deviceTypeValue = 11;
					break;

				case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
				case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
				case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
					deviceTypeValue = 11;
					// These heaters all fall back to code 11, the same code as a biomass device. The warning names electrical heating as the substitute
					// rather than an enum member.
					Logger.NotifyUserFormat(device, ErrorKey.ei_EmissionDevice_TypeNotSupported, Resources.EmissionDeviceTypeText, ResourceEnumConverter.ConvertToString(device.SubtypeHeating), Resources.ElectricalHeatingText);
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Unlike heating, no cooling subtype triggers a user warning.
		/// </summary>
		private static int GetDeviceTypeCooling(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.ChilledCeiling:
				case EmissionDeviceTypeCooling.ThermalActiveCeiling:
					// The same subtype name can give different codes under different Types.
					// ThermalActiveCeiling gives 5 for heating but 7 here.
					deviceTypeValue = 7;
					break;

				case EmissionDeviceTypeCooling.FloorCooling:
				case EmissionDeviceTypeCooling.ThermalActiveFloor:
					deviceTypeValue = 6;
					break;

				case EmissionDeviceTypeCooling.TwoPipeInductionUnit:
					deviceTypeValue = 3;
					break;

				case EmissionDeviceTypeCooling.DxCooling:
				case EmissionDeviceTypeCooling.SingleSplitUnit:
				case EmissionDeviceTypeCooling.MultiSplitUnit:
					deviceTypeValue = 1;
					break;

				case EmissionDeviceTypeCooling.TwoPipeFancoilUnit:
					deviceTypeValue = 9;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Both split unit kinds share code 9.
		/// </summary>
		private static int GetDeviceTypeHeatingAndCoolingCombined(EmissionDevice device)
		{
			// ThermalActiveFloor is grouped with the ceilings here and gives 7, while as a heating
			// or cooling subtype it gives 6.
			int deviceTypeValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
					deviceTypeValue = 7;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
				case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
					deviceTypeValue = 9;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
					deviceTypeValue = 2;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// All three four-pipe subtypes give code 5; any other value throws.
		/// </summary>
		private static int GetDeviceTypeHeatingAndCoolingSeparated(EmissionDevice device)
		{
			int deviceTypeValue;
			switch (device.SubtypeHeatingAndCoolingSeparated)
			{
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling:
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit:
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit:
					deviceTypeValue = 5;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingSeparated));
			}

			return deviceTypeValue;
		}

		/// <summary>
		/// Only device.Type is read and no subtype property, so an unlisted subtype never makes
		/// this method throw. Example: Heating gives 1, Cooling gives 2, and either combined or
		/// separated heating-and-cooling gives 0.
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
		/// Separated devices get a fixed value, and the other Types are resolved by subtype helpers
		/// whose results range from 1 to 3.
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
					// SubtypeHeatingAndCoolingSeparated is not read here. An unlisted separated
					// subtype therefore returns 1 instead of throwing as it would in GetDeviceType
					// or GetConvectionFraction.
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
		/// The ceiling kinds and every free-standing or non-water heater give 1; floor-type emitters,
		/// wall heating, fancoil and split units give 2; only the radiator gives 3.
		/// </summary>
		private static int GetDevicePositionHeating(EmissionDevice device)
		{
			int devicePositionValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
				case EmissionDeviceTypeHeating.RadiantHeatingPanel:
				case EmissionDeviceTypeHeating.HeatedCeiling:
				case EmissionDeviceTypeHeating.ThermalActiveCeiling:
					devicePositionValue = 1;
					break;

				case EmissionDeviceTypeHeating.FloorHeatingBelow27:
				case EmissionDeviceTypeHeating.FloorHeating:
				case EmissionDeviceTypeHeating.ThermalActiveFloor:
				case EmissionDeviceTypeHeating.WallHeating:
				case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
				case EmissionDeviceTypeHeating.SingleSplitUnit:
				case EmissionDeviceTypeHeating.MultiSplitUnit:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeHeating.Radiator:
					// The radiator is the only heating subtype given position 3; in the type
					// mapping it is also the only heating subtype with code 9.
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
				case EmissionDeviceTypeHeating.LocalGasHeating:
				case EmissionDeviceTypeHeating.LocalOilHeating:
				case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
				case EmissionDeviceTypeHeating.LocalAirHeating:
				case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
				case EmissionDeviceTypeHeating.LocalElectricHeating:
				case EmissionDeviceTypeHeating.LocalBiomassDevice:
				case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
					devicePositionValue = 1;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return devicePositionValue;
		}

		/// <summary>
		/// Both cooling surfaces give 2, the fancoil unit gives 3, and every other cooling subtype
		/// gives 1.
		/// </summary>
		private static int GetDevicePositionCooling(EmissionDevice device)
		{
			int devicePositionValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.ChilledCeiling:
				case EmissionDeviceTypeCooling.ThermalActiveCeiling:
					// Chilled ceilings give 2 here, while the heating ceiling kinds give 1 in
					// GetDevicePositionHeating.
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeCooling.FloorCooling:
				case EmissionDeviceTypeCooling.ThermalActiveFloor:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeCooling.TwoPipeInductionUnit:
					devicePositionValue = 1;
					break;

				case EmissionDeviceTypeCooling.DxCooling:
				case EmissionDeviceTypeCooling.SingleSplitUnit:
				case EmissionDeviceTypeCooling.MultiSplitUnit:
					devicePositionValue = 1;
					break;

				case EmissionDeviceTypeCooling.TwoPipeFancoilUnit:
					devicePositionValue = 3;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return devicePositionValue;
		}

		/// <summary>
		/// Ceiling and floor surfaces give 2, both split units give 3, and the two-pipe induction
		/// unit gives 1. Any other value throws.
		/// </summary>
		private static int GetDevicePositionHeatingAndCoolingCombined(EmissionDevice device)
		{
			int devicePositionValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
					devicePositionValue = 2;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
				case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
					devicePositionValue = 3;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
					devicePositionValue = 1;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return devicePositionValue;
		}

		/// <summary>
		/// The fixed cases return 0.0, 0.7 or 1.0. The pass-through cases return
		/// device.ConvectionFraction unchanged, without any range check here, so whatever value the
		/// model holds is exported.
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

		/// <summary>
		/// Only the four ceiling kinds read the device's own fraction. Example: a
		/// RadiantHeatingPanel with ConvectionFraction 0.4 returns 0.4, while a Radiator returns
		/// 0.0 whatever its ConvectionFraction is.
		/// </summary>
		private static double GetConvectionFractionHeating(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
				case EmissionDeviceTypeHeating.RadiantHeatingPanel:
				case EmissionDeviceTypeHeating.HeatedCeiling:
				case EmissionDeviceTypeHeating.ThermalActiveCeiling:
					convectionFractionValue = device.ConvectionFraction;
					break;

				case EmissionDeviceTypeHeating.FloorHeatingBelow27:
				case EmissionDeviceTypeHeating.Radiator:
				case EmissionDeviceTypeHeating.FloorHeating:
				case EmissionDeviceTypeHeating.ThermalActiveFloor:
				case EmissionDeviceTypeHeating.WallHeating:
				case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
				case EmissionDeviceTypeHeating.SingleSplitUnit:
				case EmissionDeviceTypeHeating.MultiSplitUnit:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeHeating.LocalAirHeating:
				case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeHeating.LocalElectricHeating:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeHeating.LocalGasHeating:
				case EmissionDeviceTypeHeating.LocalOilHeating:
				case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
					// RadiantHeaterForHighSpaces shares type code 11 with the infrared heaters and
					// the biomass device, yet it exports 0.0 here, against 0.7 for infrared and
					// 1.0 for biomass. The type code alone therefore does not fix the fraction.
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
				case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
					// This is the only literal fraction that is not one of the two named
					// constants; it applies only to the wall and ceiling infrared heaters.
					convectionFractionValue = 0.7;
					break;

				case EmissionDeviceTypeHeating.LocalBiomassDevice:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeating));
			}

			return convectionFractionValue;
		}

		/// <summary>
		/// No cooling subtype reads the device's own fraction. The surfaces and the two-pipe
		/// fancoil give 0.0, and the induction, DX and split units give 1.0.
		/// </summary>
		private static double GetConvectionFractionCooling(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeCooling)
			{
				case EmissionDeviceTypeCooling.ChilledCeiling:
				case EmissionDeviceTypeCooling.ThermalActiveCeiling:
				case EmissionDeviceTypeCooling.FloorCooling:
				case EmissionDeviceTypeCooling.ThermalActiveFloor:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeCooling.TwoPipeInductionUnit:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeCooling.DxCooling:
				case EmissionDeviceTypeCooling.SingleSplitUnit:
				case EmissionDeviceTypeCooling.MultiSplitUnit:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				case EmissionDeviceTypeCooling.TwoPipeFancoilUnit:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return convectionFractionValue;
		}

		/// <summary>
		/// Separated is the only Type whose every subtype passes the device's fraction through.
		/// Unlike the position and heat exchange mappings, this path still checks the subtype and
		/// throws on an unlisted one.
		/// </summary>
		private static double GetConvectionFractionHeatingAndCoolingSeparated(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeHeatingAndCoolingSeparated)
			{
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling:
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit:
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit:
					// Four-pipe devices keep the user's fraction.
					convectionFractionValue = device.ConvectionFraction;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingSeparated));
			}

			return convectionFractionValue;
		}

		/// <summary>
		/// Split units give 0.0 here, although as cooling subtypes they give 1.0. Only the two-pipe
		/// induction unit is fully convective among the combined subtypes.
		/// </summary>
		private static double GetConvectionFractionHeatingAndCoolingCombined(EmissionDevice device)
		{
			double convectionFractionValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
				case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
				case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
					convectionFractionValue = ConvectionFractionNoConvection;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
					convectionFractionValue = ConvectionFractionOnlyConvection;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return convectionFractionValue;
		}

		/// <summary>
		/// The result is always InternalHeatExchangeFreeStanding or
		/// InternalHeatExchangeInConstruction, since every reachable branch returns one of the two
		/// constants.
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
					// As in GetDevicePosition, separated devices skip their subtype, so no subtype
					// value can make this branch throw.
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
		/// ceiling types use the in-construction value. Local gas and oil heating are treated as
		/// free-standing, like the other local heaters.
		/// </summary>
		private static double GetInternalHeatExchangeHeating(EmissionDevice device)
		{
			double internalHeatExchangeValue;
			switch (device.SubtypeHeating)
			{
				case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
				case EmissionDeviceTypeHeating.RadiantHeatingPanel:
				case EmissionDeviceTypeHeating.HeatedCeiling:
				case EmissionDeviceTypeHeating.ThermalActiveCeiling:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				case EmissionDeviceTypeHeating.FloorHeating:
				case EmissionDeviceTypeHeating.ThermalActiveFloor:
				case EmissionDeviceTypeHeating.FloorHeatingBelow27:
				case EmissionDeviceTypeHeating.Radiator:
				case EmissionDeviceTypeHeating.WallHeating:
				case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
				case EmissionDeviceTypeHeating.SingleSplitUnit:
				case EmissionDeviceTypeHeating.MultiSplitUnit:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
				case EmissionDeviceTypeHeating.LocalGasHeating:
				case EmissionDeviceTypeHeating.LocalOilHeating:
				case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
				case EmissionDeviceTypeHeating.LocalAirHeating:
				case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
				case EmissionDeviceTypeHeating.LocalElectricHeating:
				case EmissionDeviceTypeHeating.LocalBiomassDevice:
				case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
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
				case EmissionDeviceTypeCooling.ChilledCeiling:
				case EmissionDeviceTypeCooling.ThermalActiveCeiling:
				case EmissionDeviceTypeCooling.FloorCooling:
				case EmissionDeviceTypeCooling.ThermalActiveFloor:
					// The cooling surfaces and, at the end of this switch, the two-pipe fancoil
					// use the in-construction value. The induction, DX and split units are
					// free-standing.
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeCooling.TwoPipeInductionUnit:
				case EmissionDeviceTypeCooling.DxCooling:
				case EmissionDeviceTypeCooling.SingleSplitUnit:
				case EmissionDeviceTypeCooling.MultiSplitUnit:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				case EmissionDeviceTypeCooling.TwoPipeFancoilUnit:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeCooling));
			}

			return internalHeatExchangeValue;
		}

		/// <summary>
		/// Split units use the in-construction value here but the free-standing value as cooling
		/// subtypes. Only the two-pipe induction unit is free-standing among the combined subtypes.
		/// </summary>
		private static double GetInternalHeatExchangeHeatingAndCoolingCombined(EmissionDevice device)
		{
			double internalHeatExchangeValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor:
				case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
				case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
					internalHeatExchangeValue = InternalHeatExchangeInConstruction;
					break;

				case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit:
					internalHeatExchangeValue = InternalHeatExchangeFreeStanding;
					break;

				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandledFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return internalHeatExchangeValue;
		}

		/// <summary>
		/// The room's data for the given calculation process is asked for the device's power by day
		/// and by night, and the larger value is returned. A failed lookup counts as 0.0. For
		/// example, day 1500 with night missing gives 1500, and both missing gives 0. Because 0.0
		/// always takes part in the Max, a single negative value with the other one missing also
		/// gives 0.
		/// </summary>
		public static PowerInWatt GetPowerInWatt(this EmissionDevice device, bool forHeating, RoomBase room, CalculationProcessBase calculationProcess)
		{
			// The room data is fetched before ValidateDevice runs, so for a device of the wrong
			// kind this lookup still happens before the exception is thrown.
			NativeRoomData nativeRoomData = room.GetAspectData<NativeRoomData>(calculationProcess);
			ValidateDevice(device, forHeating);

			double valueDay;
			double valueNight;
			// The maximum is computed as a double and then turned into PowerInWatt by the type's
			// explicit conversion.
			return (PowerInWatt)new[]
			{
				nativeRoomData.TryGetEmissionPowerInWatt(device, forHeating, TimeOfDayType.Day, out valueDay) ? valueDay : 0.0,
				nativeRoomData.TryGetEmissionPowerInWatt(device, forHeating, TimeOfDayType.Night, out valueNight) ? valueNight : 0.0
			}.Max();
		}

		/// <summary>
		/// The forHeating flag picks PowerHeating, and otherwise PowerCooling. Validation runs
		/// first, so asking a cooling-only device for its heating temperature throws instead of
		/// reading PowerHeating.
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
		/// This uses the same pair selection as GetSupplyTemperature and reads ReturnTemperature
		/// from the chosen pair, so both methods must keep choosing the pair in the same way.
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
		/// A device that reports both IsHeatingDevice and IsCoolingDevice passes for either flag,
		/// and one that reports neither fails for both. These messages are plain format strings
		/// that embed the device's string form, unlike the resource-based messages used by the
		/// mapping methods.
		/// </summary>
		private static void ValidateDevice(EmissionDevice device, bool forHeating)
		{
			if (device == null)
			{
				throw new ArgumentNullException("device");
			}

			if (forHeating && !device.IsHeatingDevice)
			{
				throw new InvalidOperationException(string.Format("Emission device '{0}' is not a heating device", device));
			}

			if (!forHeating && !device.IsCoolingDevice)
			{
				throw new InvalidOperationException(string.Format("Emission device '{0}' is not a cooling device", device));
			}
		}

		/// <summary>
		/// The type initializer sets this field before any static member of the class runs, so
		/// declaring it last does not matter. Only GetDeviceTypeHeating uses it, to tell the user
		/// when a heating subtype is exported under a substitute code.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(EmissionDeviceExtensions));
	}
}
