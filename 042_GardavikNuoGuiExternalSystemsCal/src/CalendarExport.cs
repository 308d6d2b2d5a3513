/*
 * Writes the day-by-day calendar file for the building simulation. It starts with a fixed header
 * explaining the codes and the number of days, then writes one line per day of the calculation
 * period. Each line holds day, month, year, a day code and two output flags. The day code is the
 * weekday from 1 (Monday) to 7 (Sunday), replaced by 9 for a day off or 8 for a holiday when the
 * calendar has such days. Both flags are set together, and only for chosen output days when the
 * count of resolved rooms does not exceed the configured maximum.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    class CalendarExport
    {
        private readonly ModelExport _modelExport;
        private readonly NativeProjectData _projectData;
        private readonly ClimateSummary _climateSummary;
        private readonly ModuleBase _module;

        /// <summary>
        /// These are the building simulation climate settings, taken once from the project
        /// environment; they decide which days get daily output.
        /// </summary>
        private readonly ClimateBuildingSimulation _climate;

        public CalendarExport(ModelExport modelExport, NativeProjectData projectData, ClimateSummary climateSummary, ModuleBase module)
        {
            _modelExport    = modelExport;
            _projectData    = projectData;
            _climateSummary = climateSummary;
            _climate        = projectData.Environment.Climate.ClimateBuildingSimulation;
            _module         = module;
        }

        public void Export()
        {
            // The file is created under one name variant while the header below prints another;
            // the using block disposes the writer after ExportCalendar has written every day.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfJrdFile(true, false)))
            {
                fw.WriteLine("File {0} met info over elke dag van het jaar", _modelExport.GetNameOfJrdFile(false, true));
                fw.WriteLine("Weekdag, feest- of vakantiedag; opm: 1964 1 januari = woensdag, 27 april = maandag");
                fw.WriteLine("IJRDG(IJRDAG) = 1 t/m 7    betekent welke dag van de week; 1 is maandag");
                fw.WriteLine("IJRDG(IJRDAG) = 8          betekent feestdag");
                fw.WriteLine("IJRDG(IJRDAG) = 9          betekent vakantiedag");
                fw.WriteLine("UDAG en UPER  = 0/1        dag-/periodeuitvoer");

                ExportCalendar(fw);
            }
        }

        private void ExportCalendar(FormattedWriter fw)
        {
            var calendar    = _projectData.Calendar;
            var dayOffData  = calendar.DayOffData;
            var holidayData = calendar.HolidayData;

            // The limit is resolved from the application-wide service container each time the
            // calendar is exported.
            var maxNumRoomsForDailyOutput = ServiceLocator.Container.Resolve<Elements.Config.ApplicationSettings>().MaximumRoomsForDetailedOutput;

            int    periodLength  = _climateSummary.PeriodLength;
            var    periodStart   = _climateSummary.PeriodStart;
            var    hasDaysOffAndHolidays = calendar.HasDaysOffAndHolidays;

            fw.WriteCommentAndDataLine("IDGN", periodLength);
            fw.WriteLine("DD\tMM\tJJJJ\tDGWK\tUDAG\tUPER");
            // Daily output will be activated when the day is in the DaysOutput collection or in the Summary calendar and
            // when the number of rooms does not exceed the maximum.
            bool roomsResolved  = _module.Host.Rooms.Count(x => x.CalculatedResolved(_module)) <= maxNumRoomsForDailyOutput;
            var  daysOutput     = GetDaysOutput();
            // Writes one line per day starting at periodStart; a period of 365 days starting on 1
            // January ends on 31 December of a non-leap year.
            for (int day = 0; day < periodLength; day++)
            {
                var date         = periodStart.AddDays(day);
                var weekDay      = GetWeekDay(date, hasDaysOffAndHolidays, dayOffData, holidayData);
                // Contains uses DateTime equality, which includes the time of day, so an output
                // date with a time part never matches.
                bool daysOfItput = roomsResolved && daysOutput.Contains(date);
                fw.WriteDataLine(date.Day, date.Month, date.Year, weekDay, daysOfItput ? 1 : 0, daysOfItput ? 1 : 0);
            }
        }

        /// <summary>
        /// The day-off check runs first, so a date in both collections gets 9, not 8. When
        /// HasDaysOffAndHolidays is false, both collections are ignored and the plain weekday is
        /// kept.
        /// </summary>
        private static int GetWeekDay(DateTime day, bool hasDaysOffAndHolidays, DayOffData dayOffData, HolidayData holidayData)
        {
            var weekday = GetDayOfWeekAsInt(day.DayOfWeek);
            if (hasDaysOffAndHolidays)
            {
                if (dayOffData.DateFallsWithinCollectionOfPeriods(day)) { weekday = 9; }
                else if (holidayData.DateFallsWithinCollectionOfPeriods(day)) { weekday = 8; }
            }

            return weekday;
        }

        /// <summary>
        /// Shifts the enum so Monday becomes 1 and Sunday 7. Sunday 0 gives 1 + (6 % 7) = 7, Monday
        /// 1 gives 1 + (7 % 7) = 1, and Saturday 6 gives 1 + (12 % 7) = 6.
        /// </summary>
        private static int GetDayOfWeekAsInt(DayOfWeek dayOfWeek)
        {
            // dayOfWeek  DayOfWeek.Monday      = 1, DayOfWeek.Sunday = 0
            // expected               monday    = 1
            return 1 + (((int) dayOfWeek + 6) % 7);
        }

        /// <summary>
        /// Output days set explicitly in the climate settings take precedence; otherwise the list
        /// holds exactly the hottest and the coldest day from the climate summary.
        /// </summary>
        private IList<DateTime> GetDaysOutput()
        {
            if (_climate.HasDaysOutput)
            {
                return _climate.DaysOutput.Select(dayOutput => dayOutput.Date).ToList();
            }

            // Fallback to ensure this is only done for the coldest and hotest day
            return new List<DateTime> { _climateSummary.HottestDay, _climateSummary.ColdestDay };
        }
    }
}
