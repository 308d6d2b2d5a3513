/*
 * Imports per-room heat-loss results for the building parts listed under a room's "Areas" element.
 * Each "Area" Id is resolved to a building part through UniqueNumbers. The part's
 * BuildingPartResults2023 lives in a dictionary supplied by the caller, so a part reached from
 * several rooms shares one results object, holding one per-room entry per room ObjectId. After
 * each area is read, that results object is set again as the part's result data for the
 * calculation process.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class BuildingPartImport
	{
		private readonly CalculationProcessBase _calculationProcess;
		private readonly UniqueNumbers _uniqueNumbers;
		/// <summary>
		/// This dictionary is owned by the caller and is added to here, so its contents outlive a
		/// single Import call and span all rooms.
		/// </summary>
		private readonly IDictionary<BuildingPartBase, BuildingPartResults2023> _buildingPartResults;		

		public BuildingPartImport(CalculationProcessBase calculationProcess, UniqueNumbers uniqueNumbers, IDictionary<BuildingPartBase, BuildingPartResults2023> 
			buildingPartResults)
		{
			_calculationProcess = calculationProcess;
			_uniqueNumbers = uniqueNumbers;
			_buildingPartResults = buildingPartResults;
		}

		public void Import(XContainer roomElement, RoomBase room)
		{
			var areasElement = roomElement.Element("Areas");
			foreach (var buildingPartElement in areasElement.Elements().Where(e => e.Name == "Area"))
			{
				ImportBuildingPart(buildingPartElement, room);
			}
		}

		private void ImportBuildingPart(XNode buildingPartElement, RoomBase room)
		{
			var buildingPartNumber = buildingPartElement.GetInt("./Id");
			// Only the building part is used; the second output of GetBuildingPart is discarded.
			var buildingPart = _uniqueNumbers.GetBuildingPart(buildingPartNumber, out var _);

			ImportBuildingPartResults(buildingPartElement, buildingPart, room);
		}

		private void ImportBuildingPartResults(XNode buildingPartElement, BuildingPartBase buildingPartBase, RoomBase room)
		{
			// A results object is created only the first time a part is seen; later rooms reuse
			// it.
			if (!_buildingPartResults.TryGetValue(buildingPartBase, out var results))
			{
				results = new BuildingPartResults2023();
				_buildingPartResults.Add(buildingPartBase, results);
			}

			var totalElement = buildingPartElement.GetChildElement("./Total");
			// Total values are stored on the shared part results, not per room. When a part
			// appears in two rooms, the later room's Area and thermal bridge overwrite the earlier
			// ones.
			var isVirtual = ImportTotal(buildingPartElement, totalElement, results);

			ImportBuildingPartForRoomOfView(totalElement, results, room, isVirtual);

			buildingPartBase.SetResultData(results, _calculationProcess);
		}

		private static bool ImportTotal(XNode buildingPartElement, XNode totalElement, BuildingPartResults2023 results)
		{
			results.Area = (Area)totalElement.GetDouble("./Area");

			// When Imaginary is true, the thermal bridge value is dropped to null even if
			// HeatBridge has a value; Area is stored either way.
			var isVirtual = buildingPartElement.GetBoolOrFalse("./Imaginary");
			var thermalBridgeHeatConduction = totalElement.GetNullableDouble("HeatBridge");
			results.ThermalBridgeHeatConduction = isVirtual ? null : (HeatConduction?)thermalBridgeHeatConduction;

			return isVirtual;
		}

		private static void ImportBuildingPartForRoomOfView(XNode totalElement, BuildingPartResults2023 results, RoomBase room, bool isVirtual)
		{
			// Per-room results are keyed by room.ObjectId. Importing the same room twice reuses
			// its entry and overwrites its values.
			if (!results.TryGetResultsPerRoom(room.ObjectId, out var resultsPerRoom))
			{
				resultsPerRoom = new BuildingPartResultsPerRoom2023();
				results.AddResultsPerRoom(room.ObjectId, resultsPerRoom);
			}

			// For imaginary parts, only the U value is forced to null; Cz, temperature,
			// transmission, gradient and correction factor are still read.
			var uEquivalentValue = isVirtual ? null : totalElement.GetNullableDouble("UValue");
			resultsPerRoom.UEquivalentValue = (HeatConduction?)uEquivalentValue;

			resultsPerRoom.CzValue = totalElement.GetNullableDouble("./Cz");

			var adjacentTemperature = totalElement.GetNullableDouble("Temperature");
			resultsPerRoom.AdjacentTemperature = (AirTemperature?)adjacentTemperature;

			var transmission = totalElement.GetNullableDouble("./Transmission");
			resultsPerRoom.Transmission = (PowerInWatt?)transmission;

			var temperatureGradient = totalElement.GetNullableDouble("./TemperatureGradient");
			resultsPerRoom.TemperatureGradient = (AirTemperatureRise?)temperatureGradient;

			var correctionFactor = totalElement.GetNullableDouble("CorrectionFactor");
			resultsPerRoom.CorrectionFactor = (Factor?)correctionFactor;
		}
	}
}
