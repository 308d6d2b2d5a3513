/*
 * Reads the ventilation systems from a heat-loss XML result and stores each one's results on a
 * module group for the current calculation process. Import walks the ventilation system entries,
 * takes each entry's Id, and fetches the matching group through the AhuGroupDefinition with the
 * shared UniqueNumbers. It then fills a fresh AhuData from the entry's child elements and sets it
 * as that group's result data. Integer codes are turned into enums by static switch mappers, which
 * throw InvalidOperationException for any code they do not list.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class AhuImport
	{
		private readonly ModuleBase _module;
		private readonly CalculationProcessBase _calculationProcess;
		private readonly UniqueNumbers _uniqueNumbers;

		public AhuImport(ModuleBase module, CalculationProcessBase calculationProcess, UniqueNumbers uniqueNumbers)
		{
			_module = module;
			_calculationProcess = calculationProcess;
			_uniqueNumbers = uniqueNumbers;
		}

		/// <summary>
		/// Only direct children named "Ventilationsystem" are imported; other children are skipped,
		/// and an empty list imports nothing. The "Ventilationsystems" element must exist: Element
		/// returns null otherwise, and the Elements call on it throws.
		/// </summary>
		public void Import(XElement heatLossElement)
		{
			var ventilationSystemsElement = heatLossElement.Element("Ventilationsystems");
			var ventilationSystemElements = ventilationSystemsElement.Elements().Where(e => e.Name == "Ventilationsystem").ToArray();

			foreach (var ahuElement in ventilationSystemElements)
			{
				ImportAhu(ahuElement);
			}
		}

		private void ImportAhu(XElement ahuElement)
		{
			var ahuNumber = ahuElement.GetInt("Id");
			var ahu = GetAhuGroup(_module, ahuNumber);

			ImportAhuResults(ahuElement, ahu);
		}

		/// <summary>
		/// The definition is always taken from the _module field, while the module argument is only
		/// passed on to GetOrCreateAhuGroup. The only caller passes _module for both.
		/// </summary>
		private GroupBase GetAhuGroup(ModuleBase module, int ahuNumber)
		{
			return _module.GetExternalDefinition<AhuGroupDefinition>().GetOrCreateAhuGroup(module, ahuNumber, _uniqueNumbers);
		}

		/// <summary>
		/// A new AhuData is built on every call and handed to SetResultData before its properties
		/// are filled.
		/// </summary>
		private void ImportAhuResults(XContainer ahuElement, DataContainerBase ahu)
		{
			var ahuData = new AhuData();
			ahu.SetResultData(ahuData, _calculationProcess);

			// Type is the only value read with GetValue and a converter. The other values use the
			// nullable readers, and heat recovery and frost protection are also converted through
			// mappers.
			ahuData.VentilationSystemType = ahuElement.GetValue("./Type", GetVentilationSystemType);
			ahuData.SupplyFanTemperatureRise = ahuElement.GetNullableDouble("./HeatGainVentilator");
			ahuData.HasHeatingCoil = ahuElement.GetNullableBool("./HeatingCoil");
			ahuData.SupplyAirTemperature = ahuElement.GetNullableDouble("./SupplyTemperature");
			ahuData.HasHeatRecovery = ahuElement.GetNullableBool("./HeatRecovery");
			ahuData.HeatRecoveryType = ahuElement.GetNullableValue("./TypeOfWTW", GetHeatRecoveryType);
			ahuData.FrostProtectionType = ahuElement.GetNullableValue("./FrostProtectionWTW", GetFrostProtectionType);
			ahuData.TemperatureAfterPreheating = ahuElement.GetNullableDouble("./TemperatureAfterPreheating");
			ahuData.HasThermalEfficiency = ahuElement.GetNullableBool("./HasCustomThermalEfficiency");

			ahuData.ThermalEfficiency = ahuElement.GetNullableDouble("./ThermalEfficiency");
			ahuData.EfficiencyContainsFanDissipation = ahuElement.GetNullableBool("./DissipationInCOP");
			ahuData.HasVentilationNightSetback = ahuElement.GetNullableBool("./NightSetback");
		}

		/// <summary>
		/// int.Parse throws FormatException on non-numeric text before the switch is reached. Codes
		/// 4 and 5 both give X, so "5" and "4" import alike. Codes such as 0 or 6 throw.
		/// </summary>
		private static VentilationSystemType GetVentilationSystemType(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 1:
					return VentilationSystemType.C;

				case 2:
					return VentilationSystemType.B;

				case 3:
					return VentilationSystemType.D;

				case 4:
					return VentilationSystemType.X;

				case 5:
					return VentilationSystemType.X;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}

		/// <summary>
		/// Each code from 0 to 8 maps to exactly one heat recovery type. For example, "4" gives
		/// CounterFlowHeatExchangerAluminium, while "9" or "-1" throws.
		/// </summary>
		private static HeatRecoveryType GetHeatRecoveryType(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 0:
					return HeatRecoveryType.CrossFlowHeatExchanger;

				case 1:
					return HeatRecoveryType.RotatingHeatExchanger;

				case 2:
					return HeatRecoveryType.PlateHeatExchanger;

				case 3:
					return HeatRecoveryType.HeatPipe;

				case 4:
					return HeatRecoveryType.CounterFlowHeatExchangerAluminium;

				case 5:
					return HeatRecoveryType.CounterFlowHeatExchangerPlastic;

				case 6:
					return HeatRecoveryType.TwinCoilHeatExchanger;

				case 7:
					return HeatRecoveryType.EnthalpyHeatExchanger;

				case 8:
					return HeatRecoveryType.TubeHeatExchanger;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}

		/// <summary>
		/// Only codes 0 to 4 are accepted. For example, "2" gives OutsideAirPreheating, while "5"
		/// throws InvalidOperationException.
		/// </summary>
		private static FrostProtectionType GetFrostProtectionType(string value)
		{
			var intValue = int.Parse(value);
			switch (intValue)
			{
				case 0:
					return FrostProtectionType.None;

				case 1:
					return FrostProtectionType.FanSpeedReduction;

				case 2:
					return FrostProtectionType.OutsideAirPreheating;

				case 3:
					return FrostProtectionType.OutsideAirPreheatingByRecirculation;

				case 4:
					return FrostProtectionType.MixingWithIndoorAir;

				default:
					throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
			}
		}
	}
}
