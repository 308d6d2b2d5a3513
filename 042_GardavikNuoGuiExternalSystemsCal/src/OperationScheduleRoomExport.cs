/*
 * Writes one room's operation schedule to a per-room text file. Export gets the room's unique
 * number and opens the file named from it. It then writes a fixed explanatory header and turns the
 * room's schedule into an integer grid, which ScheduleExportHelper writes out. The static
 * DetermineOperationScheduleRoom reads the schedule from the room's aspect data for the given
 * calculation process; if no schedule is set, it notifies the user and returns an all-zero 9 by 24
 * grid. Each schedule slot becomes 2 for night operation, 1 for day operation or 0 for off.
 */
using System;
using System.IO;
using Gardavik.Elements.PluginHost.HostPluginModule;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class OperationScheduleRoomExport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OperationScheduleRoomExport));

        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly RoomBase _room;
        private readonly CalculationProcessBase _calculationProcess;

        public OperationScheduleRoomExport(
            ModelExport modelExport,
            UniqueNumbers uniqueNumbers,
            RoomBase room,
            CalculationProcessBase calculationProcess)
        {
            _room = room;
            _calculationProcess = calculationProcess;
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
        }

        public void Export()
        {
            var uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);

            // The room file name is requested twice with different flag pairs: once here for the
            // path the writer opens, and once for the name printed in the header line. The using
            // block disposes the writer after the grid is written.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfBdfRoomFile(uniqueRoomNumber, true, false)))
            {
                fw.WriteLine("File {0} met info over het in bedrijf zijn van de lokale installatie",
                    _modelExport.GetNameOfBdfRoomFile(uniqueRoomNumber, false, true));

                fw.WriteLine("IBEDF(IV,IWKDAG,IUUR) = 1: dagbedrijf");
                fw.WriteLine("IBEDF(IV,IWKDAG,IUUR) = 2: nachtbedrijf");
                fw.WriteLine("Met IV  = volgnr ruimte");
                fw.WriteLine("en IWKDAG  = dag van de week (maandag is 1)");
                fw.WriteLine("en  IUUR    = uur van de dag");

                // The grid is built inside the using block after the header lines, so the header
                // always comes before the schedule rows in the file.
                int[,] schedule = DetermineOperationScheduleRoom(_room, _calculationProcess);
                ScheduleExportHelper.ExportSchedule(fw, schedule);
            }
        }

        public static int[,] DetermineOperationScheduleRoom(RoomBase room, CalculationProcessBase calculationProcess)
        {
            var roomData = room.GetAspectData<NativeRoomData>(calculationProcess);
            var operationSchedule = roomData.Emission.OperationSchedule;

            if (operationSchedule != null)
            {
                return DetermineOperationSchedule(operationSchedule);
            }
            
            Logger.NotifyUserFormat(ErrorKey.OperationScheduleRoomExportMissingOperationSchedule, room);
            // With no schedule, an all-zero grid is returned instead of failing; zero is the code
            // GetOperationMode uses for off, so the room is written as never operating. The 24
            // columns are the hours of a day.
            return new int[9,
                24     /* aantal uren per dag */];
        }

        public static int[,] DetermineOperationSchedule(OperationModeSchedule operationSchedule)
        {
            // GetOperationMode is passed as the mapping that turns each OperationMode entry into
            // its integer code.
            return operationSchedule.Data.DetermineSchedule(GetOperationMode);
        }

        private static int GetOperationMode(OperationMode mode)
        {
            switch (mode)
            {
                case OperationMode.OnNight:
                    return 2 /* nachtbedrijf */;
                case OperationMode.OnDay:
                    return 1 /* dagbedrijf */;
                case OperationMode.Off:
                    return 0 /* uit bedrijf */;
                default:
                    // An OperationMode value outside the three handled cases throws instead of
                    // writing an unknown code, which stops the export.
                    throw new ArgumentOutOfRangeException("mode");
            }
        }
    }
}
