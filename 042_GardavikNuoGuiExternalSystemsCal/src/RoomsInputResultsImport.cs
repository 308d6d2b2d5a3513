/*
 * Imports per-room results from one XML element by running the supply, ventilation, Ihg and
 * schedule importers in that order over the same element. The first three receive this instance
 * and call GetRoomData. GetRoomData caches one RoomData per room unique number, so all of them
 * fill the same object for a given room. The schedule importer gets the UniqueNumbers lookup
 * instead and does not use this cache.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class RoomsInputResultsImport
    {
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// The cache lives as long as this instance, so calling ImportResults again reuses the
        /// RoomData objects created earlier.
        /// </summary>
        private readonly Dictionary<int, (RoomBase room, RoomData data)> _roomResults;

        public RoomsInputResultsImport(ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
            _roomResults = new Dictionary<int, (RoomBase, RoomData)>();
        }

        public void ImportResults(XElement outputOfInputElement)
        {
            this.ImportSupplyResults(outputOfInputElement);
            this.ImportVentilationResults(outputOfInputElement);
            this.ImportIhgResults(outputOfInputElement);
            this.ImportScheduleResults(outputOfInputElement);
        }

        private void ImportSupplyResults(XElement outputOfInputElement)
        {
            SupplyResultsImport supplyResultsImport = new SupplyResultsImport(this, _module, _calculationProcess);
            supplyResultsImport.ImportResults(outputOfInputElement);
        }

        private void ImportVentilationResults(XElement outputOfInputElement)
        {
            VentilationResultsImport ventilationResultsImport = new VentilationResultsImport(this, _module, _calculationProcess);
            ventilationResultsImport.ImportResults(outputOfInputElement);
        }

        private void ImportIhgResults(XElement outputOfInputElement)
        {
            IhgResultsImport ihgResultsImport = new IhgResultsImport(this, _module, _calculationProcess);
            ihgResultsImport.ImportResults(outputOfInputElement);
        }

        private void ImportScheduleResults(XElement outputOfInputElement)
        {
            // Unlike the three importers above, this one is not given this instance.
            ScheduleResultsImport scheduleResultsImport = new ScheduleResultsImport(_module, _uniqueNumbers, _calculationProcess);
            scheduleResultsImport.ImportResults(outputOfInputElement);
        }

        internal (RoomBase room, RoomData data) GetRoomData(XElement roomElement)
        {
            // The roomunr attribute is the cache key; a room seen by both the supply and
            // ventilation importers resolves to the same tuple.
            int roomUnr = roomElement.GetInt("@roomunr");
            if (!_roomResults.TryGetValue(roomUnr, out (RoomBase room, RoomData data) resultTuple))
            {
                // On the first sight of a number, the room is looked up, and an empty RoomData is
                // attached to it for this calculation process before any field is filled in. Later
                // calls hand back the cached instance.
                RoomBase room = _uniqueNumbers.GetRoom(roomUnr);
                RoomData data = new RoomData();
                room.SetResultData(data, _calculationProcess);

                _roomResults[roomUnr] = (room, data);
                resultTuple = (room, data);
            }
            return resultTuple;
        }
    }
}
