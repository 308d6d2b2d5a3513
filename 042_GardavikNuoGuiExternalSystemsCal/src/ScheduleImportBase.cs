/*
 * Reads week-day schedules from XML and stores each day's 24 hourly values on a group that a
 * subclass picks. ImportSchedule walks the "weekday" children of a schedule element. For each one,
 * ImportWeekDayScheduleData turns the "nr" attribute into a ResultsWeekDay, turns that into an
 * index from 0 to 8, and asks the abstract GetWeekDayGroup for the target group. It then parses
 * the space-separated hourly text into a TData record and passes it to SetResultData with the
 * calculation process given at construction.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    abstract class ScheduleImportBase
    {
        /// <summary>
        /// Set once by the constructor and passed unchanged to every SetResultData call this
        /// importer makes.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// TData is chosen by the caller, so one routine fills operation, occupation or
        /// counting-hours records alike. An unknown day name throws before any values are read.
        /// </summary>
        private void ImportWeekDayScheduleData<
            TData>(
            XElement weekDayElement,
            string hourlyValuesExpression)
            where TData : WeekDayDataBase, new()
        {
            var weekDay = GetWeekDay(weekDayElement.GetString("@nr"));

            var weekDayNumber = GetWeekDayNumber(weekDay);

            var weekDayGroup = GetWeekDayGroup(weekDayNumber);

            // The array must hold at least 24 numbers, because indices 0 to 23 are read below.
            // With 23 an IndexOutOfRangeException is thrown, and numbers past the 24th are
            // ignored.
            var hourlyValues = GetHourlyValues(weekDayElement, hourlyValuesExpression);

            var weekDayData = new TData
            {
                WeekDay = weekDay,
                ValueHour01 = hourlyValues[0],
                ValueHour02 = hourlyValues[1],
                ValueHour03 = hourlyValues[2],
                ValueHour04 = hourlyValues[3],
                ValueHour05 = hourlyValues[4],
                ValueHour06 = hourlyValues[5],
                ValueHour07 = hourlyValues[6],
                ValueHour08 = hourlyValues[7],
                ValueHour09 = hourlyValues[8],
                ValueHour10 = hourlyValues[9],
                ValueHour11 = hourlyValues[10],
                ValueHour12 = hourlyValues[11],
                ValueHour13 = hourlyValues[12],
                ValueHour14 = hourlyValues[13],
                ValueHour15 = hourlyValues[14],
                ValueHour16 = hourlyValues[15],
                ValueHour17 = hourlyValues[16],
                ValueHour18 = hourlyValues[17],
                ValueHour19 = hourlyValues[18],
                ValueHour20 = hourlyValues[19],
                ValueHour21 = hourlyValues[20],
                ValueHour22 = hourlyValues[21],
                ValueHour23 = hourlyValues[22],
                ValueHour24 = hourlyValues[23]
            };

            // The group only receives the record after every value has been parsed and assigned.
            weekDayGroup.SetResultData(weekDayData, _calculationProcess);
        }

        /// <summary>
        /// Only space characters separate values, and RemoveEmptyEntries keeps runs of spaces from
        /// producing empty tokens. Invariant culture means "0.5" always reads as one half, while
        /// "0,5" throws a FormatException.
        /// </summary>
        private static double[] GetHourlyValues(XElement weekDayElement, string expression)
        {
            return weekDayElement
                .GetString(expression)
                .Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => double.Parse(x, CultureInfo.InvariantCulture))
                .ToArray();
        }

        /// <summary>
        /// Maps Monday to 0 through Sunday to 6, then PrivateHoliday to 7 and PublicHoliday to 8.
        /// These indices are what GetWeekDayGroup receives. Any other enum value throws.
        /// </summary>
        private static int GetWeekDayNumber(ResultsWeekDay weekDay)
        {
            switch (weekDay)
            {
                case ResultsWeekDay.Monday:
                    return 0;
                case ResultsWeekDay.Tuesday:
                    return 1;
                case ResultsWeekDay.Wednesday:
                    return 2;
                case ResultsWeekDay.Thursday:
                    return 3;
                case ResultsWeekDay.Friday:
                    return 4;
                case ResultsWeekDay.Saturday:
                    return 5;
                case ResultsWeekDay.Sunday:
                    return 6;
                case ResultsWeekDay.PrivateHoliday:
                    return 7;
                case ResultsWeekDay.PublicHoliday:
                    return 8;
                default:
                    throw new InvalidOperationException(string.Format(
                        Resources.Exception_ValueNotHandledFormat,
                        weekDay));
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "monday" or "Public Holiday" throws. The
        /// holiday names contain a space.
        /// </summary>
        private static ResultsWeekDay GetWeekDay(string weekDayId)
        {
            switch (weekDayId)
            {
                case "Monday":
                    return ResultsWeekDay.Monday;
                case "Tuesday":
                    return ResultsWeekDay.Tuesday;
                case "Wednesday":
                    return ResultsWeekDay.Wednesday;
                case "Thursday":
                    return ResultsWeekDay.Thursday;
                case "Friday":
                    return ResultsWeekDay.Friday;
                case "Saturday":
                    return ResultsWeekDay.Saturday;
                case "Sunday":
                    return ResultsWeekDay.Sunday;
                case "Public holiday":
                    return ResultsWeekDay.PublicHoliday;
                case "Private holiday":
                    return ResultsWeekDay.PrivateHoliday;
                default:
                    throw new InvalidOperationException(string.Format(
                        Resources.Exception_ValueNotHandledFormat,
                        weekDayId));
            }
        }

        protected ScheduleImportBase(CalculationProcessBase calculationProcess)
        {
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Days are imported in document order, and a day that appears twice is passed to its group
        /// twice. A schedule with no weekday children changes nothing.
        /// </summary>
        public void ImportSchedule<TData>(XElement scheduleElement, string hourlyValuesExpression)
            where TData : WeekDayDataBase, new()
        {
            var weekDayElements = scheduleElement.GetChildElements("./weekday");

            foreach (var weekDayElement in weekDayElements)
            {
                ImportWeekDayScheduleData<TData>(weekDayElement, hourlyValuesExpression);
            }
        }

        /// <summary>
        /// Implementations map each index from 0 to 8 to the group that holds that day's data.
        /// </summary>
        protected abstract GroupBase GetWeekDayGroup(int weekDayNumber);
    }
}
