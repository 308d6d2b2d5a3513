// Stand-in climate file reader shared by the ClimateFileAnalysis and ClimateFileConversion stand-ins: reads KNMI hourly files and EPW weather files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ClimateFiles
{
    internal class HourRecord
    {
        /// <summary>Start of the hour.</summary>
        public DateTime Time;
        public double Temperature;
        public double Radiation;
        public double Humidity;
        public double WindSpeed;
    }

    internal class ClimateFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public string StationType = "UNKNOWN";
        public string Station = "";
        public string Scenario = "";
        public double Latitude;
        public double Longitude;
        public readonly List<HourRecord> Hours = new List<HourRecord>();

        /// <summary>Typical years are put together from months of different years.</summary>
        public string YearType => Hours.Select(h => h.Time.Year).Distinct().Count() > 1 && StationType == "EPW" ? "TYPICAL" : "CALENDAR";

        public static ClimateFile Read(string path)
        {
            var lines = File.ReadAllLines(path);
            var file = new ClimateFile();
            if (lines.Length > 0 && lines[0].StartsWith("LOCATION", StringComparison.OrdinalIgnoreCase))
            {
                file.ReadEpw(lines);
            }
            else
            {
                file.ReadKnmi(lines);
            }
            return file;
        }

        private static double Number(string text) => double.TryParse(text.Trim(), NumberStyles.Float, Inv, out var value) ? value : double.NaN;

        private void ReadEpw(string[] lines)
        {
            StationType = "EPW";
            var location = lines[0].Split(',');
            Station = location.Length > 1 ? location[1].Trim() : "";
            Latitude = location.Length > 6 ? Number(location[6]) : 0;
            Longitude = location.Length > 7 ? Number(location[7]) : 0;
            // Eight header lines; an hour's row: year, month, day, hour 1-24, minute, source, dry bulb, dew point, humidity, ..., global horizontal radiation (13), ..., wind speed (21).
            foreach (var line in lines.Skip(8))
            {
                var f = line.Split(',');
                if (f.Length < 22)
                {
                    continue;
                }
                var time = new DateTime((int)Number(f[0]), (int)Number(f[1]), (int)Number(f[2])).AddHours(Number(f[3]) - 1);
                Hours.Add(new HourRecord { Time = time, Temperature = Number(f[6]), Humidity = Number(f[8]), Radiation = Number(f[13]), WindSpeed = Number(f[21]) });
            }
        }

        private void ReadKnmi(string[] lines)
        {
            StationType = "KNMI";
            string[] columns = null;
            foreach (var line in lines)
            {
                var trimmed = line.Trim();
                if (trimmed.StartsWith("#"))
                {
                    var text = trimmed.TrimStart('#').Trim();
                    var station = Regex.Match(text, @"^(\d+):\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+(.+)$");
                    if (station.Success)
                    {
                        Longitude = Number(station.Groups[2].Value);
                        Latitude = Number(station.Groups[3].Value);
                        Station = station.Groups[5].Value.Trim();
                    }
                    else if (text.StartsWith("STN,"))
                    {
                        columns = text.Split(',').Select(c => c.Trim()).ToArray();
                    }
                    else if (text.IndexOf("scenario", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        StationType = "SCENARIO";
                        Scenario = text;
                    }
                    continue;
                }
                if (columns == null || trimmed.Length == 0)
                {
                    continue;
                }
                var f = trimmed.Split(',');
                string Field(string name)
                {
                    var index = Array.IndexOf(columns, name);
                    return index >= 0 && index < f.Length ? f[index] : "";
                }
                var date = DateTime.ParseExact(Field("YYYYMMDD").Trim(), "yyyyMMdd", Inv);
                // Hours run 1 to 24, each the hour that ends then; temperature in 0.1 C, radiation in J/cm2 an hour, wind in 0.1 m/s.
                Hours.Add(new HourRecord
                {
                    Time = date.AddHours(Number(Field("HH")) - 1),
                    Temperature = Number(Field("T")) / 10,
                    Radiation = Number(Field("Q")) * 10000 / 3600,
                    Humidity = Number(Field("U")),
                    WindSpeed = Number(Field("FH")) / 10
                });
            }
        }
    }
}
