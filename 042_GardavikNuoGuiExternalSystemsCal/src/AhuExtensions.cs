/*
 * Computes AHU coil power, supply and return water temperatures, and summed mechanical supply or
 * exhaust air flows for room systems. The power is a heating or cooling coil rating, or a value
 * derived from air flow if the rating is unlimited. That power is then scaled by the share of
 * supply air that the calculated rooms draw from all rooms on the AHU. The flows come from each
 * room's daytime emission ventilation balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Additional methods for AHU.
	/// </summary>
	internal static class AhuExtensions
	{
		#region Methods

		/// <summary>
		/// Every room system in both sets must point to this AHU. If the coil exists, the result is
		/// the correction factor times the coil power, otherwise 0.
		/// </summary>
		public static PowerInWatt GetPowerInWatt(this Ahu ahu, bool forHeating, IEnumerable<HvacRoomSystem> calculatedRoomSystems, IEnumerable<HvacRoomSystem> allRoomSystems, CalculationProcessBase calculationProcess)
		{
			if (ahu == null)
			{
				throw new ArgumentNullException(nameof(ahu));
			}

			var roomSystems = calculatedRoomSystems.ToArray();
			var allratedRoomSystems = allRoomSystems.ToArray();

			// Both sequences are copied to arrays first, so they are enumerated only once here and
			// again in the flow sums.
			if (roomSystems.Any(x => x.Ahu != ahu) || allratedRoomSystems.Any(x => x.Ahu != ahu))
			{
				throw new InvalidOperationException($"Mismatch between AHU '{ahu}' and the coupled rooms");
			}

			if (forHeating)
			{
				var heatingCoilPower = ahu.Data.HeatingCoil.HeatingCoilPower;
				// A rated coil power is multiplied by 1000. For example, a rating of 5 becomes
				// 5000 before the correction factor is applied.
				return ahu.Data.HasHeatingCoil
					   ? GetAhuPowerCorrectionFactor(roomSystems, allratedRoomSystems, calculationProcess) * (heatingCoilPower.PowerIsUnlimited ? GetUnlimitedCoilPower(allratedRoomSystems, calculationProcess) : heatingCoilPower.Power * 1000)
					   : 0;
			}
			// The cooling branch mirrors the heating branch, using the cooling coil data.
			var coolingCoilPower = ahu.Data.CoolingCoil.CoolingCoilPower;
			return ahu.Data.HasCoolingCoil
				   ? GetAhuPowerCorrectionFactor(roomSystems, allratedRoomSystems, calculationProcess) * (coolingCoilPower.PowerIsUnlimited ? GetUnlimitedCoilPower(allratedRoomSystems, calculationProcess) : coolingCoilPower.Power * 1000)
				   : 0;
		}

		/// <summary>
		/// The power is derived at 2000 per 100 m³/h of mechanical supply flow summed over all
		/// coupled rooms. For example, 500 m³/h gives 2000 × 5 = 10000.
		/// </summary>
		private static double GetUnlimitedCoilPower(IEnumerable<HvacRoomSystem> allRoomSystems, CalculationProcessBase calculationProcess)
		{
			return 2000 * (GetAggregatedSupplyFlowRateOfRooms(allRoomSystems, calculationProcess) / 100);
		}

		/// <summary>
		/// Returns the share of supply flow held by the calculated rooms. For example, 300 m³/h of
		/// 1200 m³/h gives 0.25. An empty calculated set, or rooms without supply flow, makes a sum
		/// of 0, which throws instead of dividing.
		/// </summary>
		private static double GetAhuPowerCorrectionFactor(IEnumerable<HvacRoomSystem> calculatedRoomSystems, IEnumerable<HvacRoomSystem> allRoomSystems, CalculationProcessBase calculationProcess)
		{
			var totalRoomLoad = GetAggregatedSupplyFlowRateOfRooms(allRoomSystems, calculationProcess);
			var coupledRoomsLoad = GetAggregatedSupplyFlowRateOfRooms(calculatedRoomSystems, calculationProcess);
			if (totalRoomLoad <= 0 || coupledRoomsLoad <= 0)
			{
				throw new InvalidOperationException("Mechanical supply without air flow");
			}
			return coupledRoomsLoad / totalRoomLoad;
		}

		public static  AirFlowRateInMeter3PerHour GetAggregatedSupplyFlowRateOfRooms([Gardavik.NuoGui.Presenters.Library.Annotations.NotNullAttribute] IEnumerable<HvacRoomSystem> roomSystems, CalculationProcessBase calculationProcess)
		{
			if (roomSystems == null)
			{
				throw new ArgumentNullException(nameof(roomSystems));
			}
			// A room whose daytime emission flow rates cannot be determined adds 0 to the sum.
			return roomSystems.Sum(x => x.Room.GetAspectData<NativeRoomData>(calculationProcess).TryDetermineActualFlowRatesVentilation(CalculationModuleType.Emission, TimeOfDayType.Day, out var ventilationBalance) // use the emission flow
																																 ? ventilationBalance.SupplyFlowRateMechanical
																																 : 0);
		}

		/// <summary>
		/// Same sum as the supply method, but over mechanical exhaust flow, and without its null
		/// guard.
		/// </summary>
		public static AirFlowRateInMeter3PerHour GetAggregatedExhaustFlowRateOfRooms(IEnumerable<HvacRoomSystem> roomSystems, CalculationProcessBase calculationProcess)
		{
			return roomSystems.Sum(x => x.Room.GetAspectData<NativeRoomData>(calculationProcess).TryDetermineActualFlowRatesVentilation(CalculationModuleType.Emission, TimeOfDayType.Day, out var ventilationBalance) // use the emission flow
																															   ? ventilationBalance.ExhaustFlowRateMechanical
																															   : 0);
		}

		/// <summary>
		/// Throws unless the requested coil exists; the temperature is then read from that coil's
		/// power data.
		/// </summary>
		public static WaterTemperature GetSupplyTemperature(this Ahu ahu, bool forHeating)
		{
			ValidateAhu(ahu, forHeating);
			if (!forHeating)
			{
				return ahu.Data.CoolingCoil.CoolingCoilPower.WaterSupplyTemperature;
			}

			return ahu.Data.HeatingCoil.HeatingCoilPower.WaterSupplyTemperature;
		}

		public static WaterTemperature GetReturnTemperature(this Ahu ahu, bool forHeating)
		{
			ValidateAhu(ahu, forHeating);
			if (!forHeating)
			{
				return ahu.Data.CoolingCoil.CoolingCoilPower.WaterReturnTemperature;
			}
			return ahu.Data.HeatingCoil.HeatingCoilPower.WaterReturnTemperature;
		}

		/// <summary>
		/// Rejects a null AHU, or one lacking the coil that forHeating selects.
		/// </summary>
		private static void ValidateAhu(Ahu ahu, bool forHeating)
		{
			if (ahu == null)
			{
				throw new ArgumentNullException(nameof(ahu));
			}

			if (forHeating && !ahu.Data.HasHeatingCoil)
			{
				throw new InvalidOperationException($"AHU '{ahu}' does not have a heating coil");
			}

			if (!forHeating && !ahu.Data.HasCoolingCoil)
			{
				throw new InvalidOperationException($"AHU '{ahu}' does not have a cooling coil");
			}
		}

		#endregion
	}
}
