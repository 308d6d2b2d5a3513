// Stand-in for the climate file conversion tool ClimateFileConversion.exe: writes the chosen period of a climate file as a .kln hourly file plus the climate summary XML the program lists.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ClimateFiles;

namespace ClimateFileConversion
{
    internal static class Program
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // Arguments: climate file folder, file name, climate files folder, start yyyyMMdd, end yyyyMMdd, description, year type.
        // Exit codes as the wizard reads them: 1 file not read, 2 parameters, 3 no data in the period, 5 no data, 12 output not written, 15 fatal.
        private static int Main(string[] args)
        {
            if (args.Length < 6
                || !DateTime.TryParseExact(args[3], "yyyyMMdd", Inv, DateTimeStyles.None, out var start)
                || !DateTime.TryParseExact(args[4], "yyyyMMdd", Inv, DateTimeStyles.None, out var end)
                || end < start)
            {
                return 2;
            }
            ClimateFile climate;
            try
            {
                climate = ClimateFile.Read(Path.Combine(args[0], args[1]));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            if (climate.Hours.Count == 0)
            {
                return 5;
            }
            // A typical year's months come from different years: its whole set is taken as it is, set in the fictional year 1906.
            var hours = climate.YearType == "TYPICAL"
                ? climate.Hours.Where(h => !(h.Time.Month == 2 && h.Time.Day == 29))
                    .Select(h => new HourRecord { Time = new DateTime(1906, h.Time.Month, h.Time.Day, h.Time.Hour, 0, 0), Temperature = h.Temperature, Humidity = h.Humidity, Radiation = h.Radiation, WindSpeed = h.WindSpeed })
                    .OrderBy(h => h.Time).ToList()
                : climate.Hours.Where(h => h.Time.Date >= start && h.Time.Date <= end).OrderBy(h => h.Time).ToList();
            if (hours.Count == 0)
            {
                return 3;
            }

            var baseName = Path.GetFileNameWithoutExtension(args[1]);
            var fileName = climate.StationType == "SCENARIO" ? baseName : baseName + "_" + args[3] + args[4];
            var description = args[5];
            var days = hours.GroupBy(h => h.Time.Date).Select(g => new { Day = g.Key, Mean = g.Average(h => h.Temperature) }).ToList();
            var periodStart = hours.First().Time.Date;
            var periodEnd = hours.Last().Time.Date;
            try
            {
                var data = new StringBuilder();
                data.AppendLine($"# {description}; {climate.Station}; {periodStart:yyyy-MM-dd} - {periodEnd:yyyy-MM-dd}");
                data.AppendLine("# date hour temperature(C) humidity(%) radiation(W/m2) wind(m/s)");
                foreach (var h in hours)
                {
                    data.AppendLine(string.Join(" ", h.Time.ToString("yyyyMMdd", Inv), h.Time.Hour.ToString(Inv),
                        Value(h.Temperature), Value(h.Humidity), Value(h.Radiation), Value(h.WindSpeed)));
                }
                File.WriteAllText(Path.Combine(args[2], fileName + ".kln"), data.ToString());

                new XDocument(new XElement("ClimateSummary",
                    new XElement("Name", string.IsNullOrEmpty(description) ? climate.Station : description),
                    new XElement("BaseFileName", fileName + ".kln"),
                    new XElement("Latitude", climate.Latitude),
                    new XElement("Longitude", climate.Longitude),
                    new XElement("GroundReflection", 0.2),
                    new XElement("PeriodStart", periodStart),
                    new XElement("PeriodLength", (periodEnd - periodStart).Days + 1),
                    new XElement("WeekDayOfJan1", ((int)new DateTime(periodStart.Year, 1, 1).DayOfWeek + 6) % 7 + 1),
                    new XElement("HottestDay", days.OrderByDescending(d => d.Mean).First().Day),
                    new XElement("ColdestDay", days.OrderBy(d => d.Mean).First().Day)))
                    .Save(Path.Combine(args[2], fileName + ".xml"));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 12;
            }
            return 0;
        }

        private static string Value(double value) => (double.IsNaN(value) ? 0 : value).ToString("0.##", Inv);
    }
}
