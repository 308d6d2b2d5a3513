// Stand-in for the climate file analysis tool ClimateFileAnalysis.exe: reads a climate file and writes climatefiledata.xml, which the climate file import wizard reads.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ClimateFiles;

namespace ClimateFileAnalysis
{
    internal static class Program
    {
        // Exit codes as the wizard reads them: 1 error, 4 climate file not found, 11 no climate data, 15 fatal.
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ClimateFileAnalysis <climate file> <output folder>");
                return 15;
            }
            if (!File.Exists(args[0]))
            {
                return 4;
            }
            ClimateFile climate;
            try
            {
                climate = ClimateFile.Read(args[0]);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            if (climate.Hours.Count == 0)
            {
                return 11;
            }

            var first = climate.Hours.Min(h => h.Time);
            var last = climate.Hours.Max(h => h.Time);
            try
            {
                new XDocument(new XElement("ClimateFileData",
                    new XElement("StationType", climate.StationType),
                    new XElement("Station", climate.Station),
                    new XElement("StationScenario", climate.Scenario),
                    new XElement("PeriodStart", first.ToString("yyyy-MM-dd")),
                    new XElement("PeriodEnd", last.ToString("yyyy-MM-dd")),
                    new XElement("YearType", climate.YearType))).Save(Path.Combine(args[1], "climatefiledata.xml"));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 15;
            }
            return 0;
        }
    }
}
