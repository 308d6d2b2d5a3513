/*
 * Writes the building's occupancy schedule to a text file as a grid of flags. The Dutch header
 * says that 1 means people are present and 0 means absent, indexed by weekday (Monday is 1) and
 * hour. Export opens the file, writes the header and gets a 9-by-24 grid from
 * DetermineUseSchedule. That grid comes from the building group's own use schedule when it has
 * one. Otherwise the user is notified, and the grid is merged from each calculated room's emission
 * operation schedule, where an hour is marked in use once any room marks it.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class UseScheduleExport
    {
        private readonly ModelExport _modelExport;
        private readonly GroupBase _buildingGroup;
        private readonly IEnumerable<RoomBase> _calculatedRooms;
        private readonly CalculationProcessBase _calculationProcess;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OperationScheduleExport));

        public UseScheduleExport(ModelExport modelExport, GroupBase buildingGroup,
            IEnumerable<RoomBase> calculatedRooms, CalculationProcessBase calculationProcess)
        {
            _calculationProcess = calculationProcess;
            _modelExport = modelExport;
            _buildingGroup = buildingGroup;
            _calculatedRooms = calculatedRooms;
        }

        public void Export()
        {
            // GetNameOfGbkFile is called with one flag pair for the file that is opened and
            // another for the name printed in the header. The using block closes the writer even
            // if building the schedule throws.
            using (var fileWriter = new FormattedWriter(_modelExport.GetNameOfGbkFile(true, false)))
            {
                fileWriter.WriteLine("File {0} met info over het in gebruik zijn van het gebouw",
                    _modelExport.GetNameOfGbkFile(false, true));
                fileWriter.WriteLine("IGBRK(IWKDAG,IUUR) = 1: mensen zijn aanwezig");
                fileWriter.WriteLine("IGBRK(IWKDAG,IUUR) = 0: mensen zijn niet aanwezig");
                fileWriter.WriteLine("Met IWKDAG  = dag van de week (maandag is 1)");
                fileWriter.WriteLine("en  IUUR    = uur van de dag");
                var useSchedule = DetermineUseSchedule(_buildingGroup);
                ScheduleExportHelper.ExportSchedule(fileWriter, useSchedule);
            }
        }

        private int[,] DetermineUseSchedule(GroupBase buildingGroup)
        {
            // Reads the use schedule from the group's native building data for this calculation
            // process. A null schedule sends the export to the room-by-room fallback.
            StateSchedule stateSchedule = buildingGroup.GetAspectData<HostPluginModule.NativeBuildingData>(_calculationProcess).Control.UseSchedule;
            if (stateSchedule != null)
            {
                return CountScheduleExport.DetermineOperationSchedule(stateSchedule);
            }
            // The user is told the group has no data, but the export still completes using the
            // room schedules.
            Logger.NotifyUserFormat(ErrorKey.BuildingSimulation_GroupHasNoData, buildingGroup);
            return DetermineUseSchedulesTotal();
        }

        private int[,] DetermineUseSchedulesTotal()
        {
            // Starts all zero, so any cell that no room marks stays 0. With no calculated rooms,
            // the file gets an all-zero grid.
            var useSchedule = new int[9,24];

            foreach (var room in _calculatedRooms)
            {
                var roomUseSchedule = DetermineUseSchedulesRoomFromEmission(room);
                ScheduleExportHelper.AddScheduleToTotal(useSchedule, roomUseSchedule, AddHourlyUseToTotal);
            }
            return useSchedule;
        }

        /// <summary>
        /// Keeps the first nonzero value seen for a cell. For example, total 0 with use 1 gives 1,
        /// total 1 with use 0 stays 1, and 0 with 0 stays 0. Once an hour is marked, later rooms
        /// cannot clear it, so for 0/1 values this acts as a logical OR.
        /// </summary>
        private static int AddHourlyUseToTotal(int hourlyUseTotal, int hourlyUse)
        {
            int hourlyUseTotalResult = hourlyUseTotal;
            if (hourlyUseTotal == 0 && hourlyUse != 0)
            {
                hourlyUseTotalResult = hourlyUse;
            }
            return hourlyUseTotalResult;
        }

        private int[,] DetermineUseSchedulesRoomFromEmission(RoomBase room)
        {
            int[,] useSchedule;
            // Takes the room's emission operation schedule for this calculation process and
            // converts each entry to 0 or 1 through GetUse.
            var schedule = room.GetAspectData<HostPluginModule.NativeRoomData>(_calculationProcess).Emission.OperationSchedule;
            if (schedule != null)
            {
                useSchedule = schedule.Data.DetermineSchedule(GetUse);
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.BuildingSimulation_RoomHasNoEmissionData, room);
                // A room without emission data contributes an all-zero grid, so it adds no
                // occupied hours to the total.
                useSchedule = new int[9, 24];
            }
            return useSchedule;
        }

        private static int GetUse(OperationMode operationMode)
        {
            // Only OnDay counts as in use; every other operation mode is written as 0.
            return operationMode == OperationMode.OnDay ? 1 : 0;
        }
    }
}
