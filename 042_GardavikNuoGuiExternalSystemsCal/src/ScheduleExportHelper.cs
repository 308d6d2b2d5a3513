/*
 * Writes day-by-hour schedule grids as text tables and merges one integer schedule into a running
 * total. Each ExportSchedule writes a header line, a row of 1-based hour numbers, and then one row
 * per day, taking both dimensions from the array; one overload takes integer values and one takes
 * floating-point values. AddScheduleToTotal combines two grids cell by cell through a delegate
 * supplied by the caller, writing the results into the total in place.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

    internal static class ScheduleExportHelper
    {
        /// <summary>
        /// The export and total loops take their bounds from the arrays themselves, not from these
        /// constants.
        /// </summary>
        public const int NumDays = 9;
        public const int NumHours = 24;

        /// <summary>
        /// Dimension 0 is the day and dimension 1 is the hour; a 9×24 grid gives a header of hour
        /// numbers 1 to 24, followed by 9 rows labelled 1 to 9.
        /// </summary>
        public static void ExportSchedule(FormattedWriter fw, int[,] schedule)
        {
            fw.WriteLine("IWKDAG\tIUUR --->");

            // Fills the day-number position of the header row, ahead of the hour numbers.
            fw.Write(@"\|/");
            for (var i = 0; i < schedule.GetLength(1); i++)
            {
                fw.WriteData(true, i + 1);
            }

            fw.WriteLine();

            for (var dayIndex = 0; dayIndex < schedule.GetLength(0); dayIndex++)
            {
                fw.Write("{0}", dayIndex + 1);
                for (var hourIndex = 0; hourIndex < schedule.GetLength(1); hourIndex++)
                {
                    fw.WriteData(true, schedule[dayIndex, hourIndex]);
                }

                fw.WriteLine();
            }
        }

        /// <summary>
        /// Same layout as the integer overload; only the cell values are doubles.
        /// </summary>
        public static void ExportSchedule(FormattedWriter fw, double[,] schedule)
        {
            fw.WriteLine("IWKDAG\tIUUR --->");

            fw.Write(@"\|/");
            for (var i = 0; i < schedule.GetLength(1); i++)
            {
                fw.WriteData(true, i + 1);
            }

            fw.WriteLine();

            for (var dayIndex = 0; dayIndex < schedule.GetLength(0); dayIndex++)
            {
                fw.Write("{0}", dayIndex + 1);
                for (var hourIndex = 0; hourIndex < schedule.GetLength(1); hourIndex++)
                {
                    fw.WriteData(true, schedule[dayIndex, hourIndex]);
                }

                fw.WriteLine();
            }
        }

        /// <summary>
        /// Loops over totalSchedule's bounds, so schedule must be at least as large in both
        /// dimensions, or indexing throws IndexOutOfRangeException. Each cell becomes the
        /// delegate's result for (total, schedule); with an adding delegate, cells holding 2 and 3
        /// become 5.
        /// </summary>
        public static void AddScheduleToTotal(int[,] totalSchedule, int[,] schedule, AddHourlyStateToTotal addHourlyStateToTotal)
        {
            for (var dayIndex = 0; dayIndex < totalSchedule.GetLength(0); dayIndex++)
            {
                for (var hourIndex = 0; hourIndex < totalSchedule.GetLength(1); hourIndex++)
                {
                    totalSchedule[dayIndex, hourIndex] =
                        addHourlyStateToTotal(
                            totalSchedule[dayIndex, hourIndex],
                            schedule[dayIndex, hourIndex]);
                }
            }
        }

        /// <summary>
        /// Combines the running total's hourly value (left) with the new schedule's value (right)
        /// into the new total value.
        /// </summary>
        public delegate int AddHourlyStateToTotal(int hourlyStateLeft, int hourlyStateRight);
    }
}
