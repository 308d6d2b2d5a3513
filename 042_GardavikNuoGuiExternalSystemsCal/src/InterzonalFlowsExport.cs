/*
 * Writes the interzonal ventilation file for the building simulation: a header, a caption row of
 * the calculated rooms' unique numbers, then one row per calculated room with its air exchange
 * with every calculated room in m3/s. One selector turns a room pair into a flow. It is applied to
 * the calculated rooms for the columns and summed over the host's other rooms, and that sum
 * replaces the row's own-room entry. Problems with non-calculated rooms or outside exchange are
 * logged as warnings and do not stop the export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class InterzonalFlowsExport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(InterzonalFlowsExport));
        private readonly ModelExport _modelExport;

        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// Sets both the column order of the caption and the row order of the data; both walk this
        /// list, so rows and columns line up.
        /// </summary>
        private readonly IList<RoomBase> _calculatedRooms;
        private readonly ModuleBase _module;
        private readonly CalculationProcessBase _calculationProcess;

        public InterzonalFlowsExport(ModelExport modelExport,
            UniqueNumbers uniqueNumbers, IList<RoomBase> calculatedRooms, ModuleBase module,
            CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;

            _uniqueNumbers = uniqueNumbers;
            _calculatedRooms = calculatedRooms;
            _module = module;
            _calculationProcess = calculationProcess;
        }

        public void Export()
        {
            // The writer is disposed when the block ends, so the file is closed even if writing a
            // row throws part way.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfIzvFile(true, false)))
            {
                fw.WriteLine(
                    "File {0} met informatie over interzonale ventilatie", _modelExport.GetNameOfIzvFile(false, true));
                fw.WriteLine("opgegeven interzonale ventilatiestromen (m3/s)");
                ExportFlowRatesCaption(fw);
                ExportFlowRatesData(fw);
            }
        }

        private void ExportFlowRatesCaption(FormattedWriter fw)
        {
            fw.Write("Ruimte\t");
            fw.WriteDataLine(_calculatedRooms.Select(
                room => _uniqueNumbers.GetUniqueRoomNumber(room)).ToArray());
        }

        private void ExportFlowRatesData(FormattedWriter fw)
        {
            foreach (var room in _calculatedRooms)
            {
                ExportFlowRatesData(fw, room);
            }
        }

        private void ExportFlowRatesData(FormattedWriter fw, RoomBase room)
        {
            // One entry per calculated room in list order, the room's own slot included; that slot
            // is overwritten below.
            var flowRateExchangePerAdjacentRoom =
                _calculatedRooms.Select(SelectorExchangeFlowRateWithAdjacentRoom(room)).ToArray();

            // Except removes the calculated rooms, this room included, from the host's rooms; e.g.
            // exchanges of 360 and 720 m3/h with two such rooms give 0.1 + 0.2 = 0.3 m3/s.
            double sumOfNonCalculatedRooms =
                _module.Host.Rooms.Except(_calculatedRooms).Sum(SelectorExchangeFlowRateWithAdjacentRoom(room));
            if (sumOfNonCalculatedRooms > 0)
            {
                Logger.Warn("Room '" + room.Name + "' has an air exchange with other non-calculated rooms; the mappings assumes that these rooms have the same temperature as the room");
            }

            int indexOfRoom = _calculatedRooms.IndexOf(room);
            if (indexOfRoom < 0)
            {
                throw new BuildingSimulationException("Cannot export the ventilation flows between room '" + room.Name +
                                                    "' and non-calculated adjacent rooms");
            }

            // The diagonal slot carries the lumped exchange with non-calculated rooms, in line
            // with the logged assumption that they share this room's temperature.
            flowRateExchangePerAdjacentRoom[indexOfRoom] = sumOfNonCalculatedRooms;

            if (SelectorExchangeFlowRateWithAdjacentRoom(room)(null) > 0)
            {
                Logger.Warn("Room '" + room.Name +
                            "' has an air exchange with outside; the mappings neglects this exchange");
            }

            fw.WriteDataLine(_uniqueNumbers.GetUniqueRoomNumber(room), flowRateExchangePerAdjacentRoom);
        }

        /// <summary>
        /// Returns a closure over room so the same mapping feeds both Select and Sum; a null
        /// otherRoom asks for the exchange with outside.
        /// </summary>
        private Func<RoomBase, double> SelectorExchangeFlowRateWithAdjacentRoom(RoomBase room)
        {
            return otherRoom =>
            {
                var exchangeFlowRate = GetExchangeFlowRate(room, otherRoom);
                // Converts m3/h to m3/s, e.g. 180 m3/h becomes 0.05.
                return ((double) exchangeFlowRate.Value)/3600;
            };
        }

        private Gardavik.NuoGui.DomainModel.QuantityTypeModel.AirFlowRateInMeter3PerHour GetExchangeFlowRate(RoomBase room, RoomBase otherRoom)
        {
            double flowRate =
                room.GetAspectData<NativeRoomData>(_calculationProcess)
                    .DetermineExchangeFlowRateByAirExchangeWithRoom(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.BuildingSimulation, otherRoom);

            // For outside (null), a positive exchange is logged and set to 0, so the value
            // returned for that case is never positive.
            if (otherRoom == null)
            {
                if (flowRate > 0)
                {
                    Logger.Warn("Ruimte '" + room.Name +
                                "' heeft interzonale luchtuitwisseling met buiten of met een ruimte gedefinieerd door een begrenzing; de berekening negeert deze uitwisseling");
                    flowRate = 0;
                }
            }

            return flowRate;
        }
    }
}
