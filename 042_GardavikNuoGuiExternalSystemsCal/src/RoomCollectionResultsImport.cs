/*
 * Writes simulation results into the report's OutputOfResults node: first a BuildingResults
 * element filled from all rooms' and the central system's hourly data, then a RoomResults element
 * with one entry per room. Each room is matched to its hourly data by mapping the room to its
 * unique number and then through the caller's lookup to the internal room number used in the
 * results. Overrun temperatures are worked out once for the whole room set and passed to every
 * per-room import.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;

using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Central;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults.Local;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
	internal class RoomCollectionResultsImport {
		private readonly IEnumerable<Room> _rooms;
		private readonly UniqueNumbers _uniqueNumbers;

		public RoomCollectionResultsImport(IEnumerable<Room> rooms, UniqueNumbers uniqueNumbers) {
			_rooms = rooms;
			_uniqueNumbers = uniqueNumbers;
		}

		/// <summary>
		/// Building results are always written before room results, so BuildingResults precedes
		/// RoomResults inside OutputOfResults.
		/// </summary>
		public void AddResultsData(XDocument xmlReport, Dictionary<int, int> internalRoomNumberLookup, LocalData hourlyResultsOfAllRooms, CentralData hourlyResultsOfCentralSystem, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup) {
			var resultsElement = xmlReport.XPathSelectElement("/BuildingSimulation/OutputOfResults");
			AddBuildingResultsData(resultsElement, hourlyResultsOfAllRooms, hourlyResultsOfCentralSystem);
			AddRoomResultsData(resultsElement, internalRoomNumberLookup, hourlyResultsOfAllRooms, internalConstructionNumberLookup);
		}

		/// <summary>
		/// The empty element is attached to the report first and then filled in place by
		/// BuildingResultsImport.
		/// </summary>
		private void AddBuildingResultsData(XElement resultsElement, LocalData hourlyResultsOfAllRooms, CentralData hourlyResultsOfCentralSystem) {
			var element = new XElement("BuildingResults");
			resultsElement.Add(element);

			var buildingResultsImport = new BuildingResultsImport();
			var localDataHours = hourlyResultsOfAllRooms.GetAllLocalDataHours();
			var centralDataHours = hourlyResultsOfCentralSystem.CentralDataHours.Values;
			buildingResultsImport.AddResultsData(element, localDataHours, centralDataHours);
		}



		private void AddRoomResultsData(XElement resultsElement, Dictionary<int, int> internalRoomNumberLookup,
			LocalData hourlyResultsOfAllRooms, Dictionary<ResultsImport.ConstructionKey, int> internalConstructionNumberLookup) {
			var element = new XElement("RoomResults");
			resultsElement.Add(element);

			AirTemperature overrunTemperature;
			AirTemperature desiredOverrunTemperature;
			// Determined from all rooms together, so every room's results use the same pair of
			// temperatures.
			ProjectSettingsExport.DetermineOverrunTemperatures(_rooms, out overrunTemperature, out desiredOverrunTemperature);

			foreach (var room in _rooms) {

				var uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(room);
				// Each room needs an entry in the lookup, because the dictionary indexer throws
				// for a missing key. For example, if the room's unique number is 7 and the lookup
				// maps 7 to 3, hourly data is read from room 3 and 3 is passed on as its number.
				var internalRoomNumberForRcie = internalRoomNumberLookup[uniqueRoomNumber];
				var roomResultsImport = new RoomResultsImport(room, _uniqueNumbers, overrunTemperature, desiredOverrunTemperature);
				var localDataHours = hourlyResultsOfAllRooms.GetRoomByNumber(internalRoomNumberForRcie).LocalDataHours;
				roomResultsImport.AddResultsData(element, internalRoomNumberForRcie, localDataHours.Values, internalRoomNumberLookup, internalConstructionNumberLookup);
			}
		}
	}
}
