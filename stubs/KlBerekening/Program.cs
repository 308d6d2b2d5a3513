// Stand-in for the cooling need engine KlBerekening.exe: reads the exported CoolingNeedInput.xml and writes the output, error and report files the project's importer reads.
// Each room's peak from May to September: air flow (in the unit the export gives it) and conduction (each part's own area, less the
// windows, doors and glazing that lie in it) at the outside temperatures of the export's design profile, against the room's design
// temperature plus its permitted rise, the moisture the air brings in, sun on glass, and the internal gains of their schedules.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace KlBerekening
{
    internal static class Program
    {
        // Heat capacity of air per volume flow, W per dm3/s per K, and the latent heat it carries, W per dm3/s per g/kg of moisture.
        private const double AirHeatCapacity = 1.2;
        private const double AirLatentHeat = 3.0;
        private const double PeakSolarIrradiance = 600;
        // A person's heat: met by the export's activity code (1-7, its activities ranked from rest to heavy sport), 104.7 W a met
        // (58.2 W/m2 over 1.8 m2 of skin), of which the engine's standard share is sensible.
        private static readonly double[] ActivityMet = { 0.81, 1.24, 1.52, 2.0, 2.86, 3.81, 4.76 };
        private const double PowerPerMet = 104.7;
        private const double PersonSensibleFraction = 0.7;
        // July's peak outside temperature by the export's design profile (1 NEN 5067, 2-4 NEN 5060 references 1, 2 and 5): the
        // stand-in's own round figures, warmer the rarer the reference; the project's default profile, reference 2, where none is given.
        private static readonly double[] PeakOutsideTemperatures = { 29, 31, 30, 28 };
        private static readonly int[] Months = { 5, 6, 7, 8, 9 };
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: KlBerekening <input.xml> [0]");
                return -2;
            }
            XElement root;
            try
            {
                root = XDocument.Parse(Regex.Replace(File.ReadAllText(args[0]), @"^\s*<\?xml[^>]*\?>", "")).Root;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return -2;
            }

            var directory = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            var baseName = Path.GetFileNameWithoutExtension(args[0]);
            var settings = root.Element("Settings");
            var outputPath = Path.Combine(directory, (string)settings?.Element("XmlOutput") ?? baseName + "Output.xml");
            var errorsPath = Path.Combine(directory, (string)settings?.Element("XmlErrors") ?? baseName + "Errors.xml");
            var reportPath = Path.Combine(directory, "KoellastUitvoer.txt");

            var errors = new XElement("Errors");
            var report = new StringBuilder();
            XDocument output;
            try
            {
                output = Calculate(root, errors, report);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return -1;
            }

            try
            {
                new XDocument(errors).Save(errorsPath);
                output.Save(outputPath);
                File.WriteAllText(reportPath, report.ToString());
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return -3;
            }
            return 0;
        }

        private static double? Dbl(XElement parent, string name)
        {
            var value = (string)parent?.Element(name);
            return double.TryParse(value, NumberStyles.Float, Inv, out var result) ? result : (double?)null;
        }

        private static int? Int(XElement parent, string name)
        {
            var value = (string)parent?.Element(name);
            return int.TryParse(value, NumberStyles.Integer, Inv, out var result) ? result : (int?)null;
        }

        /// <summary>Design outside temperature: warmest in July, daily peak at 15 h, 10 K over the day.</summary>
        private static double OutsideTemperature(double peak, int month, int hour) =>
            peak - 9 + 4 * Math.Cos(2 * Math.PI * (month - 7) / 12) + 5 * Math.Cos(2 * Math.PI * (hour - 15) / 24);

        /// <summary>
        /// A flow in dm3/s from its value and the export's unit code: 2 air changes an hour, 3 dm3/s, 7, 9 and 10 dm3/s per m2 of
        /// floor, envelope (the main parts towards outside and the ground) and facade (its walls towards outside).
        /// </summary>
        private static double Flow(double value, int? unit, double volume, double floorArea, XElement[] envelope)
        {
            switch (unit)
            {
                case 2:
                    return value * volume / 3.6;
                case 7:
                    return value * floorArea;
                case 9:
                    return value * envelope.Sum(Area);
                case 10:
                    return value * envelope.Where(a => Int(a, "Adjacent") == 1 && Math.Abs(Math.Cos((Dbl(a, "Slope") ?? 90) * Math.PI / 180)) < 0.5).Sum(Area);
                default:
                    return value;
            }
        }

        private static double Area(XElement area) => Dbl(area, "AreaInside") ?? Dbl(area, "AreaOutside") ?? 0;

        /// <summary>
        /// An area less those that lie in it: the export writes a part's full area and each window, door or glazing in it
        /// (Inside, its number) once more, so that a wall's or a frame's own area is what is left.
        /// </summary>
        private static double NetArea(XElement area, XElement room) =>
            Area(area) - room.Elements("Area").Where(a => Int(a, "Inside") == Int(area, "Number")).Sum(Area);

        /// <summary>Sun on a surface facing <paramref name="orientation"/> degrees from north: the sun moves 15 degrees an hour, south at noon.</summary>
        private static double Irradiance(int month, int hour, double orientation, double slope)
        {
            var height = Math.Sin(Math.PI * (hour - 6) / 12);
            if (height <= 0)
            {
                return 0;
            }
            var season = 0.6 + 0.4 * Math.Cos(2 * Math.PI * (month - 6) / 12);
            var sunAzimuth = 180 + 15 * (hour - 12);
            var facing = Math.Max(0, Math.Cos((sunAzimuth - orientation) * Math.PI / 180));
            // Slope of the normal from straight up: a wall (90, or none given) sees the facing share, a flat roof (0) the sun's height, a floor (180) none.
            var tilt = Math.Sin(slope * Math.PI / 180);
            return PeakSolarIrradiance * season * height * (tilt * facing + Math.Max(0, Math.Cos(slope * Math.PI / 180)) * height);
        }

        private class Construction
        {
            public double U, G;
        }

        private class Load
        {
            public double Sensible, Latent;
            public double Total => Sensible + Latent;
        }

        private static XDocument Calculate(XElement root, XElement errors, StringBuilder report)
        {
            var building = root.Descendants("Building").First();
            var settings = root.Element("ProjectSettings");
            var profile = Int(settings, "OutsideTemperatures") ?? 3;
            var peakOutside = PeakOutsideTemperatures[profile >= 1 && profile <= 4 ? profile - 1 : 2];
            var moistureOutside = Dbl(settings, "MoistureOutside") ?? 0;
            var constructions = new Dictionary<int, Construction>();
            foreach (var construction in building.Element("Constructions")?.Elements("Construction") ?? Enumerable.Empty<XElement>())
            {
                var number = Int(construction, "Number");
                if (number == null)
                {
                    continue;
                }
                var rc = Dbl(construction, "RcValue");
                var u = construction.Descendants("UValue").Select(x => (double?)double.Parse(x.Value, Inv)).FirstOrDefault();
                var g = construction.Descendants("GValue").Select(x => (double?)double.Parse(x.Value, Inv)).FirstOrDefault();
                constructions[number.Value] = new Construction { U = u ?? (rc != null ? 1 / (rc.Value + 0.17) : 0), G = g ?? 0 };
            }
            var schedules = new Dictionary<int, double[]>();
            foreach (var schedule in building.Element("Schedules")?.Elements("Schedule") ?? Enumerable.Empty<XElement>())
            {
                var values = new double[24];
                foreach (var hour in schedule.Element("Hours")?.Elements("Hour") ?? Enumerable.Empty<XElement>())
                {
                    var index = (int?)hour.Attribute("hour") ?? 0;
                    if (index >= 0 && index < 24)
                    {
                        values[index] = double.Parse(hour.Value, Inv);
                    }
                }
                schedules[Int(schedule, "Number") ?? 0] = values;
            }

            var buildingLoads = new Dictionary<(int, int), Load>();
            var roomsOut = new XElement("Rooms");
            double buildingArea = 0, buildingVolume = 0;
            report.AppendLine("Koellast (stand-in engine)");
            report.AppendLine($"Project: {(string)root.Element("Info")?.Element("Project")}");
            report.AppendLine();

            foreach (var room in building.Elements("Room").Where(r => Int(r, "Skip") != 1))
            {
                var number = Int(room, "Number") ?? 0;
                // The room may warm by its permitted rise over its design temperature before it is cooled.
                var inside = (Dbl(room, "DesignTemperature") ?? 24) + (Dbl(room, "PermittedTemperatureRise") ?? 0);
                var floorArea = Dbl(room, "FloorArea") ?? 0;
                var volume = Dbl(room, "Volume") ?? 0;
                var outsideAreas = room.Elements("Area").Where(a => Int(a, "Adjacent") == 1 && Int(a, "Imaginary") != 1).ToArray();
                var envelope = room.Elements("Area").Where(a => (Int(a, "Adjacent") == 1 || Int(a, "Adjacent") == 7) && Int(a, "Imaginary") != 1 && (Int(a, "Inside") ?? 0) == 0).ToArray();
                var airFlow = Flow(Dbl(room, "InfiltrationFlowRate") ?? 0, Int(room, "UnitInfiltrationFlowRate"), volume, floorArea, envelope)
                              + Flow(Dbl(room, "VentilationFlowRate") ?? 0, Int(room, "UnitVentilationFlowRate"), volume, floorArea, envelope);
                var airLatent = Math.Max(0, AirLatentHeat * airFlow * (moistureOutside - (Dbl(room, "MoistureInside") ?? moistureOutside)));
                buildingArea += floorArea;
                buildingVolume += volume;
                if (floorArea <= 0)
                {
                    errors.Add(Error(1, 3, number));
                }
                if (outsideAreas.Length == 0)
                {
                    errors.Add(Error(2, 4, number));
                }

                Load peak = null;
                int peakMonth = 0, peakHour = 0;
                foreach (var month in Months)
                {
                    for (var hour = 0; hour < 24; hour++)
                    {
                        var outside = OutsideTemperature(peakOutside, month, hour);
                        var load = new Load { Sensible = AirHeatCapacity * airFlow * (outside - inside), Latent = airLatent };
                        foreach (var area in outsideAreas)
                        {
                            var a = NetArea(area, room);
                            var construction = constructions.TryGetValue(Int(area, "ConstrucNr") ?? -1, out var found) ? found : new Construction();
                            load.Sensible += a * construction.U * (outside - inside);
                            load.Sensible += a * construction.G * Irradiance(month, hour, Dbl(area, "Orientation") ?? 180, Dbl(area, "Slope") ?? 90);
                        }
                        AddInternalGains(room, schedules, floorArea, hour, load);
                        load.Sensible = load.Sensible > 0 ? load.Sensible : 0;

                        if (!buildingLoads.TryGetValue((month, hour), out var buildingLoad))
                        {
                            buildingLoads[(month, hour)] = buildingLoad = new Load();
                        }
                        buildingLoad.Sensible += load.Sensible;
                        buildingLoad.Latent += load.Latent;
                        if (peak == null || load.Total > peak.Total)
                        {
                            peak = load;
                            peakMonth = month;
                            peakHour = hour;
                        }
                    }
                }

                var roomOut = new XElement("Room",
                    new XElement("RoomTotals",
                        new XElement("MonthMax", peakMonth),
                        new XElement("ForRoomTotal",
                            new XElement("TimeMax", peakHour),
                            new XElement("SensibleMax", peak.Sensible),
                            new XElement("LatentMax", peak.Latent),
                            new XElement("CoolingLoadMax", peak.Total),
                            new XElement("RoomIndicator1", floorArea > 0 ? peak.Total / floorArea : 0),
                            new XElement("RoomIndicator2", volume > 0 ? peak.Total / volume : 0))));
                roomOut.SetAttributeValue("Number", number);
                roomsOut.Add(roomOut);
                report.AppendLine($"Ruimte {(string)room.Element("SNumber")} {(string)room.Element("Description")}: maximum {peak.Total.ToString("0", Inv)} W " +
                                  $"(voelbaar {peak.Sensible.ToString("0", Inv)} W, latent {peak.Latent.ToString("0", Inv)} W) in maand {peakMonth} om {peakHour} uur");
            }

            var buildingPeak = buildingLoads.OrderByDescending(x => x.Value.Total).ThenBy(x => x.Key).FirstOrDefault();
            var peakLoad = buildingPeak.Value ?? new Load();
            report.AppendLine();
            report.AppendLine($"Gebouw: maximum {peakLoad.Total.ToString("0", Inv)} W in maand {buildingPeak.Key.Item1} om {buildingPeak.Key.Item2} uur");

            return new XDocument(new XElement("HeatLoad",
                new XElement("Info", root.Element("Info")?.Elements(), new XElement("Calculation", "KlBerekening stand-in 1.0")),
                new XElement("Building",
                    new XElement("BuildingMonthMax", buildingPeak.Key.Item1),
                    new XElement("BuildingTotals",
                        new XElement("BuildingMaxTime", buildingPeak.Key.Item2),
                        new XElement("BuildingMaxSensible", peakLoad.Sensible),
                        new XElement("BuildingMaxLatent", peakLoad.Latent),
                        new XElement("BuildingMaxTotal", peakLoad.Total),
                        new XElement("BuildingIndicator1", buildingArea > 0 ? peakLoad.Total / buildingArea : 0),
                        new XElement("BuildingIndicator2", buildingVolume > 0 ? peakLoad.Total / buildingVolume : 0)),
                    roomsOut)));
        }

        /// <summary>Persons, equipment and lighting, each scaled by its schedule's value for the hour.</summary>
        private static void AddInternalGains(XElement room, Dictionary<int, double[]> schedules, double floorArea, int hour, Load load)
        {
            foreach (var gain in room.Elements().Where(e => e.Name == "Persons" || e.Name == "Equipment" || e.Name == "Lighting"))
            {
                var fraction = schedules.TryGetValue(Int(gain, "ScheduleNr") ?? -1, out var values) ? values[hour] : 1;
                var unit = Int(gain, "Unit");
                double power, sensible;
                if (gain.Name == "Persons")
                {
                    var persons = unit == 3;
                    var activity = Int(gain, "Activity") ?? 2;
                    power = persons ? (Dbl(gain, "Identical") ?? 0) * ActivityMet[Math.Max(1, Math.Min(7, activity)) - 1] * PowerPerMet : Dbl(gain, "Power") ?? 0;
                    sensible = persons ? PersonSensibleFraction : Dbl(gain, "Sensible") ?? 1;
                }
                else
                {
                    power = (Dbl(gain, "Power") ?? 0) * (unit == 1 ? floorArea : 1);
                    sensible = gain.Name == "Lighting" ? 1 : Dbl(gain, "Sensible") ?? 1;
                }
                load.Sensible += fraction * power * sensible;
                load.Latent += fraction * power * (1 - sensible);
            }
        }

        private static XElement Error(int number, int type, int roomNumber) =>
            new XElement("Error", new XElement("Type", type), new XElement("Number", number), new XElement("Room_number", roomNumber));
    }
}
