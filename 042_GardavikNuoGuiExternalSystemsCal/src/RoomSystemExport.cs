/*
 * Export opens the room's file and writes a header and room-level values. It then writes one block
 * per emission device through ExportDevice and closes the file before taking the checksum. The
 * constructor only stores its inputs. Every number written for rooms, air handling units and nets
 * comes from the shared UniqueNumbers instance.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Writes the installation of one room to that room's engine input file: its air handling
    /// unit, its VAV device and its local emission devices with their powers, water temperatures
    /// and distribution nets.
    /// </summary>
    internal class RoomSystemExport
    {
        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly HvacSystemTopology _hvacSystemTopology;
        private readonly HvacRoomSystem _roomSystem;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Written as 1 when set and 0 otherwise.
        /// </summary>
        private readonly bool _calculatesOverheatingRiskJuly;

        public RoomSystemExport(ModelExport modelExport, UniqueNumbers uniqueNumbers, HvacSystemTopology hvacSystemTopology,
            HvacRoomSystem roomSystem, CalculationProcessBase calculationProcess, bool calculatesOverheatingRiskJuly)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _hvacSystemTopology = hvacSystemTopology;
            _roomSystem = roomSystem;
            _calculationProcess = calculationProcess;
            _calculatesOverheatingRiskJuly = calculatesOverheatingRiskJuly;
        }

        /// <summary>
        /// Returns the checksum of the written file.
        /// </summary>
        public int Export()
        {
            var roomNumber = _uniqueNumbers.GetUniqueRoomNumber(_roomSystem.Room);
            // The two flag pairs select different forms of the name: this one is opened for
            // writing, the other is printed in the header line.
            var file = _modelExport.GetNameOfTchRoomFile(roomNumber, true, false);
            using (var fw = new FormattedWriter(file))
            {
                fw.WriteLine("File {0} met gegevens van de installatie van het vertrek", _modelExport.GetNameOfTchRoomFile(roomNumber, false, true));
                fw.WriteCommentAndDataLine("Overschrijdingsrisico juli", _calculatesOverheatingRiskJuly ? 1 : 0);
                var ahu = _roomSystem.Ahu;
                // The unit's number is written only when the room has a unit that belongs to this
                // topology; otherwise 0 means no unit.
                fw.WriteCommentAndDataLine("Luchtbehandelingskast", ahu != null && _hvacSystemTopology.Ahus.Contains(ahu) ? _uniqueNumbers.GetUniqueAhuNumber(ahu) : 0);
                fw.WriteCommentAndDataLine("VAV", _roomSystem.VavDevice != null ? 1 : 0);
                // The count comes before the device blocks. Each block is three lines: number and
                // function, heating values, cooling values.
                fw.WriteCommentAndDataLine("Aantal", _roomSystem.Devices.Count);
                foreach (var device in _roomSystem.Devices)
                {
                    ExportDevice(fw, device);
                }
            }
            // The checksum is taken after the using block, so the writer has been disposed and the
            // file is complete when Engine.Cfc is called.
            return Engine.Cfc(file);
        }

        /// <summary>
        /// The function code is 0 for heating and cooling, 1 for heating only and 2 for cooling
        /// only, as the engine reports it back. A mode the device lacks gets zeros.
        /// </summary>
        private void ExportDevice(FormattedWriter fw, EmissionDevice device)
        {
            var heating = device.IsHeatingDevice;
            var cooling = device.IsCoolingDevice;
            // The nested conditional gives 0 for both modes, 1 for heating only and 2 otherwise. A
            // device with neither mode is therefore also written as 2.
            fw.WriteCommentAndDataLine("Nummer\tFunctie", _roomSystem.GetDeviceNumber(device), heating && cooling ? 0 : heating ? 1 : 2);
            // The first argument to the power and temperature calls selects heating (true) or
            // cooling (false). The net number is 0 when the device has no heating mode or
            // TryGetHeatingNet finds no net.
            fw.WriteCommentAndDataLine("Vermogen\tAanvoer\tRetour\tNet (verwarmen)",
                heating ? (double)device.GetPowerInWatt(true, _roomSystem.Room, _calculationProcess) : 0.0,
                heating ? (double)device.GetSupplyTemperature(true) : 0.0,
                heating ? (double)device.GetReturnTemperature(true) : 0.0,
                heating && device.TryGetHeatingNet(out var heatingNet) ? _uniqueNumbers.GetUniqueDistributionNetNumber(heatingNet) : 0);
            // Same layout for cooling, with false passed and the cooling net.
            fw.WriteCommentAndDataLine("Vermogen\tAanvoer\tRetour\tNet (koelen)",
                cooling ? (double)device.GetPowerInWatt(false, _roomSystem.Room, _calculationProcess) : 0.0,
                cooling ? (double)device.GetSupplyTemperature(false) : 0.0,
                cooling ? (double)device.GetReturnTemperature(false) : 0.0,
                cooling && device.TryGetCoolingNet(out var coolingNet) ? _uniqueNumbers.GetUniqueDistributionNetNumber(coolingNet) : 0);
        }
    }
}
