/*
 * Runs a staged, cancellable calculation over the host's project, rooms and building parts,
 * reporting progress from 0 to 100. Calculate creates one CalculationOneResults, passes it through
 * the room-level and building-part helpers, which add per-room rows and totals, and stores it on
 * the owning module after the building-part stage. Each room also receives a RoomResultAData
 * record as its result data. The sleeps pace the stages so that progress is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class CalculationOneDefinition : CalculationDefinitionBase
    {
        /// <summary>
        /// The owning module supplies the host whose project, rooms and building parts are read,
        /// and it receives the finished report in CalculationResults.
        /// </summary>
        private readonly ModuleOne _module;

        public CalculationOneDefinition(ModuleOne module)
        {
            _module = module;
        }

        public override Guid TypeId => new Guid("1927E50F-70B0-4BAE-80C9-040674DA1A69");

        public override string Caption => "Calculate One";

        public override bool ReportsProgress => true;

        public override bool SupportsCancellation => true;

        /// <summary>
        /// Each stage reports progress and then checks for cancellation. IsCanceled is only called
        /// when a cancellation is pending. A cancel returns at once, so a run cancelled before the
        /// building-part stage leaves the module's CalculationResults unchanged.
        /// </summary>
        public override void Calculate(CalculationProcessBase calculationProcess)
        {
            var host = _module.Host;
            // With no host, nothing is calculated and no progress is reported.
            if (host != null)
            {
                var progress = 0;

                calculationProcess.ReportProgress(progress, "Process project data");
                if (calculationProcess.CancellationPending && calculationProcess.IsCanceled())
                    return;

                var resultsForReport = CalculateResultsForReportOnProjectLevel(host.Project);
                Thread.Sleep(1000);

                progress = 10;

                var count = host.Rooms.Count;
                // Progress over 10 to 90 uses integer division. With 4 rooms the step is 20 and
                // the loop reports 10, 30, 50 and 70. With 3 rooms the step is 26 and it reports
                // 10, 36 and 62, then jumps to 90. With no rooms the step is 0 and the loop does
                // not run.
                var step = count > 0 ? (90 - progress) / count : 0;
                foreach (var room in host.Rooms)
                {
                    // Progress is reported before the step is added, so each room's message shows
                    // the value reached before that room.
                    calculationProcess.ReportProgress(progress, "Process data for room '" + room.Name + "'");
                    if (calculationProcess.CancellationPending && calculationProcess.IsCanceled())
                        return;

                    progress += step;

                    CalculateResultsForReportOnRoomLevel(room, resultsForReport, calculationProcess);

                    CalculateResultsForKpiOnRoomLevel(room, calculationProcess);

                    Thread.Sleep(500);
                }

                progress = 90;

                calculationProcess.ReportProgress(progress, "Process data for building parts");
                if (calculationProcess.CancellationPending && calculationProcess.IsCanceled())
                    return;

                CalculateResultsForReportOnBuildingPartLevel(host.BuildingParts, resultsForReport, calculationProcess);

                // This is assigned before the final report, so a cancel seen at the 100 check
                // still keeps these results.
                _module.CalculationResults = resultsForReport;

                Thread.Sleep(500);

                progress = 100;

                calculationProcess.ReportProgress(progress, "Finished");
                if (calculationProcess.CancellationPending && calculationProcess.IsCanceled())
                    return;

                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// This only starts the report: the room list begins empty and the window total at zero,
        /// ready for the room-level helper to add to.
        /// </summary>
        private static CalculationOneResults CalculateResultsForReportOnProjectLevel(ProjectBase project)
        {
            var resultsForReport = new CalculationOneResults
                {
                    ProjectName = project.Name,
                    RoomResultsList = new List<CalculationOneRoomResults>(),
                    TotalNumberOfWindows = 0
                };

            return resultsForReport;
        }

        /// <summary>
        /// Adds one row per room and keeps TotalNumberOfWindows as the running sum of the rows.
        /// Outlets are the sum of aspect A over the room's building parts, so a room without parts
        /// counts 0.
        /// </summary>
        private static void CalculateResultsForReportOnRoomLevel(RoomBase room, CalculationOneResults resultsForReport, CalculationProcessBase calculationProcess)
        {
            var resultForReport = new CalculationOneRoomResults
                {
                    RoomName = room.Name,
                    NumberOfWindows = room.GetAspectData<RoomAspectAData>(calculationProcess).NumberOfWindows,
                    NumberOfOutlets =
                        room.GetBuildingParts().Sum(bp => bp.GetAspectData<BuildingPartAspectAData>(calculationProcess).NumberOfOutlets),
                    Volume = room.GetVolume(VolumeType.InternalDimensionsIncludingPlenum, calculationProcess),
                    FloorArea = room.GetFloorArea(AreaType.InternalDimensionsIncludingPlenum, calculationProcess),
                    UsageArea = room.GetUsageArea(calculationProcess)
                };

            resultsForReport.RoomResultsList.Add(resultForReport);

            resultsForReport.TotalNumberOfWindows += resultForReport.NumberOfWindows;
        }

        /// <summary>
        /// Sets the part count and sums investment cost times area over parts that have a
        /// construction; parts without one add nothing. For example, cost 50 and area 12 add 600.
        /// The sequence is enumerated twice, and GetConstruction is called twice for each included
        /// part.
        /// </summary>
        private static void CalculateResultsForReportOnBuildingPartLevel(
            IEnumerable<BuildingPartBase> buildingParts,
            CalculationOneResults resultsForReport,
            CalculationProcessBase calculationProcess
            )
        {
            resultsForReport.TotalNumberOfBuildingParts = buildingParts.Count();

            // Investment costs
            // -----------------

            resultsForReport.TotalInvestmentCost =
                buildingParts
                    .Where(bp => bp.GetConstruction(calculationProcess) != null)
                    .Sum(bp => bp.GetConstruction(calculationProcess).GetAspectData<ConstructionAspectAData>(calculationProcess).InvestmentCost * bp.GetArea(AreaType.InternalDimensionsIncludingPlenum, calculationProcess, true));
        }

        /// <summary>
        /// Computes the same window and outlet counts as the report row, but stores them on the
        /// room as a RoomResultAData, the type that RoomResultADefinition reads.
        /// </summary>
        private static void CalculateResultsForKpiOnRoomLevel(RoomBase room, CalculationProcessBase calculationProcess)
        {
            // Per room
            // --------

            var resultForKpi = new RoomResultAData
                {
                    NumberOfWindows = room.GetAspectData<RoomAspectAData>(calculationProcess).NumberOfWindows,
                    NumberOfOutlets =
                        room.GetBuildingParts().Sum(bp => bp.GetAspectData<BuildingPartAspectAData>(calculationProcess).NumberOfOutlets)
                };
            room.SetResultData(resultForKpi, calculationProcess);
        }

        /// <summary>
        /// Ties this calculation to the module passed to the constructor.
        /// </summary>
        public override ModuleBase ContainingModule => _module;
    }
}
