/*
 * Writes the bdf operation-schedule file: a fixed text header, then for each air handling unit in
 * the topology a label line, its unique number and its hourly schedule. An AHU's own operation
 * schedule is used when present. Otherwise the user is notified and the schedules of its
 * calculated coupled rooms are merged into one total. For room values 0, 1 and 2, the merge rule
 * makes 1 win over 2, and any nonzero value win over 0. The file name comes from ModelExport and
 * the numbers from UniqueNumbers.
 */
using log4net;
using System.Collections.Generic;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Handles export of operation schedules
    /// </summary>
    internal class OperationScheduleExport
    {
        #region Fields

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OperationScheduleExport));

        private readonly ModelExport _modelExport;
        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// Supplies both the list of AHUs to export and, for an AHU without a schedule, its
        /// calculated coupled rooms.
        /// </summary>
        private readonly HvacSystemTopology _hvacSystemTopology;
        private readonly CalculationProcessBase _calculationProcess;

        #endregion

        #region Construction

        public OperationScheduleExport(ModelExport modelExport, UniqueNumbers uniqueNumbers, HvacSystemTopology hvacSystemTopology, CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;
            _uniqueNumbers = uniqueNumbers;
            _hvacSystemTopology = hvacSystemTopology;
            _calculationProcess = calculationProcess;
        }

        #endregion

        #region Export

        public void Export()
        {
            // Writes to the full, lower-case path. The using block disposes the writer even if a
            // schedule lookup throws partway through the AHU list.
            using (var tw = new FormattedWriter(_modelExport.GetNameOfBdfFile(true, false)))
            {
                // The header shows the capitalized short name, e.g. "VA114IN.BDF", not the path
                // actually written to.
                tw.WriteLine("File {0} met info over het in bedrijf zijn van de totale installatie", _modelExport.GetNameOfBdfFile(false, true));
                tw.WriteLine("IBEDF(ILBK,IWKDAG,IUUR) = 1: dagbedrijf");
                tw.WriteLine("IBEDF(ILBK,IWKDAG,IUUR) = 2: nachtbedrijf");
                tw.WriteLine("Met ILBK  = volgnr LBK (aan de hand van Id LBK)");
                tw.WriteLine("en IWKDAG  = dag van de week (maandag is 1)");
                tw.WriteLine("en  IUUR    = uur van de dag");

                foreach (var ahu in _hvacSystemTopology.Ahus)
                {
                    // The schedule is determined before the label is written, so a throwing lookup
                    // leaves no label without its number and schedule.
                    int[,] schedule = DetermineOperationSchedule(ahu);
                    tw.WriteLine("Id luchtbehandeling");
                    tw.WriteLine("{0}", _uniqueNumbers.GetUniqueAhuNumber(ahu));
                    ScheduleExportHelper.ExportSchedule(tw, schedule);
                }
            }
        }

        /// <summary>
        /// Determines the operation schedule of an air handling unit, falling back to the coupled rooms when it has none
        /// </summary>
        private int[,] DetermineOperationSchedule(Ahu ahu)
        {
            // A defined AHU schedule wins outright, and the coupled rooms are not consulted.
            if (ahu.Data.OperationSchedule != null)
            {
                return OperationScheduleRoomExport.DetermineOperationSchedule(ahu.Data.OperationSchedule);
            }

            // The user is notified that the AHU lacks a usage profile, and export continues with
            // the room-based fallback instead of stopping.
            Logger.NotifyUserFormat(ErrorKey.SystemUsageProfileNotDefined, ahu);
            IEnumerable<HvacRoomSystem> roomSystems = _hvacSystemTopology.GetCalculatedCoupledRooms(ahu);
            return DetermineOperationScheduleTotal(roomSystems);
        }

        private int[,] DetermineOperationScheduleTotal(IEnumerable<HvacRoomSystem> roomSystems)
        {
            // The total starts all zero, so an AHU with no calculated coupled rooms exports an
            // all-zero schedule.
            var totalSchedule = new int[9, 24];

            foreach (HvacRoomSystem roomSystem in roomSystems)
            {
                int[,] roomSchedule = OperationScheduleRoomExport.DetermineOperationScheduleRoom(roomSystem.Room, _calculationProcess);
                // AddHourlyOperationToTotal is the rule that combines each total value with the
                // matching room value.
                ScheduleExportHelper.AddScheduleToTotal(totalSchedule, roomSchedule, AddHourlyOperationToTotal);
            }
            return totalSchedule;
        }
        /// <summary>
        /// Rooms with 2 then 1 give 0, then 2, then 1. Rooms with 1 then 2 give 0, then 1, then 1.
        /// So 1 wins regardless of order, and 0 remains only if every room is 0.
        /// </summary>
        private static int AddHourlyOperationToTotal(int hourlyOperationTotal, int hourlyOperation)
        {
            int newValue = hourlyOperationTotal;
            if (hourlyOperationTotal == 0 && hourlyOperation != 0)
            {
                newValue = hourlyOperation;
            }
            else if (hourlyOperationTotal == 2 && hourlyOperation == 1)
            {
                newValue = hourlyOperation;
            }
            return newValue;
        }

        #endregion
    }
}
