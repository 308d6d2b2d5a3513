/*
 * Writes the thermal bridges of one room to that room's own text file and returns how many were
 * written. `Export` finds the room's unique number and opens a `FormattedWriter` on a file name
 * built from it. It writes a header line naming the file, selects the project's thermal bridges
 * whose room is this room, and writes their count. After that it writes one block per bridge: its
 * unique number, cleaned description, and a line holding length, psi value and a numeric
 * connection-type code.
 */
using System;
using System.Linq;

using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class ThermalBridgeExport
    {
        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly Elements.PluginHost.HostPluginModule.NativeProjectData _projectData;
        private readonly RoomBase _room;

        public ThermalBridgeExport(ModelExport modelExport, UniqueNumbers uniqueNumbers,
            Elements.PluginHost.HostPluginModule.NativeProjectData projectData, RoomBase room)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _projectData = projectData;
            _room = room;
        }

        public int Export()
        {
            var roomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);
            ThermalBridge[] thermalBridges;
            // The writer's path and the name in the header both come from `GetNameOfKbgRoomFile`
            // for the same room number, but with different flag arguments.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfKbgRoomFile(roomNumber, true, false)))
            {
                fw.WriteLine("File {0} met informatie over koudebruggen", _modelExport.GetNameOfKbgRoomFile(roomNumber, false, true));
                // Bridges are matched to the room with `==` on the room object that
                // `GetThermalBridgeRoom` returns, so the count written next agrees exactly with
                // the blocks that follow.
                thermalBridges = _projectData.ThermalBridges
                    .Where(x => _projectData.GetThermalBridgeRoom(x) == _room).ToArray();
                fw.WriteCommentAndDataLine("Aantal", thermalBridges.Length);
                foreach (var thermalBridge in thermalBridges)
                {
                    ExportThermalBridge(fw, thermalBridge);
                }
            }
            // The count is returned after the writer has been disposed. A room with no bridges
            // still gets a file with the header and a count of 0.
            return thermalBridges.Length;
        }

        private void ExportThermalBridge(FormattedWriter fw, ThermalBridge thermalBridge)
        {
            fw.WriteCommentAndDataLine("Uniek nummer", _uniqueNumbers.GetUniqueThermalBridgeNumber(thermalBridge));
            fw.WriteCommentAndDataLine("Beschrijving", FormattedWriter.CleanText(thermalBridge.Description));
            // Length, psi and the connection-type code go on one data line, matching the
            // tab-separated labels.
            fw.WriteCommentAndDataLine("Lengte\tPsi\tType", thermalBridge.Length.Value, thermalBridge.PsiE.Value,
                GetConnectionType(thermalBridge.ConnectionType));
        }

        private static int GetConnectionType(ConnectionType connectionType)
        {
            // Codes are 1 outside air, 2 basement or floor, 3 crawl space, 4 unheated space. Any
            // other value throws inside the writer's `using`, which leaves a partly written file.
            switch (connectionType)
            {
                case ConnectionType.OutsideAir:
                    return 1;
                case ConnectionType.BasementOrFloor:
                    return 2;
                case ConnectionType.CrawlSpace:
                    return 3;
                case ConnectionType.UnheatedSpace:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException("connectionType");
            }
        }
    }
}
