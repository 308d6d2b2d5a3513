// Stand-in for the building simulation engine VA114abW.exe: simulates each room hour by hour from the va114in.* files and the climate file, and writes the result files the project imports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace VA114abW
{
    internal static class Program
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private const double HeatingSetpoint = 20;
        private const double AirChangesPerHour = 0.5;
        private const double DefaultMass = 100;
        private const string DateFormat = "dd-MM-yyyy HH:mm";
        private static string _folder;

        private class Surface
        {
            public int Number, Kind, Construction, Variant, Other;
            public double Area, Gamma, Beta;
        }

        private class Construction
        {
            public double U = 1 / 0.17, G, Mass = DefaultMass;
        }

        private class Weather
        {
            public double Temperature, Humidity, Radiation;
        }

        private class Hour
        {
            public DateTime Time;
            public double Air, Comfort, Outside, Heat, Solar, Pmv, Humidity, Radiation;
            public bool Counted;
        }

        private class Room
        {
            public int Number;
            public string Name;
            public double Volume, FloorArea, Capacity, Temperature = HeatingSetpoint;
            public List<Surface> Surfaces = new List<Surface>();
            public List<Hour> Hours = new List<Hour>();
        }

        private static int Main()
        {
            _folder = Directory.GetCurrentDirectory();
            try
            {
                return Run();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return 1;
            }
        }

        private static int Run()
        {
            var alg = File.ReadAllLines(Find("va114in.alg") ?? throw new FileNotFoundException("VA114IN.ALG"));
            var climatePath = ResolvePath(DataLine(alg, "Klimaatfile"));
            var climateDescription = DataLine(alg, "Omschrijving klimaatfile") ?? "";
            var latitude = Number(DataLine(alg, "RLAT - Breedtegraad lokatie weerfile (0.0=onbekend)"), 52);
            var start = Numbers(DataLine(alg, "Startdatum, aantal rekendagen en zomertijd (ja,nieuw=2,ja,oud=1,nee=0)"));
            var startDate = new DateTime((int)start[2], (int)start[1], (int)start[0]);
            var days = (int)start[3];
            var threshold1 = Number(DataLine(alg, "Overschrijdingstemperatuur 1"), 25);
            var threshold2 = Number(DataLine(alg, "Overschrijdingstemperatuur 2"), 28);
            var groundReflection = Number(DataLine(alg, "Grondreflectie omgeving gebouw"), 0.2);

            var weather = ReadClimate(climatePath);
            var constructions = ReadConstructions(Find("va114in.bfy"));
            var rooms = alg.SkipWhile(l => !l.StartsWith("==> Overzicht invoerfiles op vertrekniveau")).Skip(1)
                .TakeWhile(l => !l.StartsWith("==>")).Where(l => l.Trim().Length > 0)
                .Select(l => ReadRoom(l.Trim(), constructions)).ToList();
            var byNumber = rooms.ToDictionary(r => r.Number);

            var hours = days * 24;
            using (var progress = new StreamWriter(Path.Combine(_folder, "progress.tmp")))
            {
                for (var i = 0; i < hours; i++)
                {
                    var time = startDate.AddHours(i);
                    var w = WeatherAt(weather, time);
                    var counted = time.DayOfWeek != DayOfWeek.Saturday && time.DayOfWeek != DayOfWeek.Sunday && time.Hour >= 8 && time.Hour < 18;
                    var previous = rooms.ToDictionary(r => r.Number, r => r.Temperature);
                    foreach (var room in rooms)
                    {
                        room.Hours.Add(Step(room, constructions, previous, w, time, latitude, groundReflection, counted));
                    }
                    if (i % 24 == 23)
                    {
                        progress.WriteLine($"Voortgang tijdens rekenperiode = {days} {i / 24 + 1}");
                        progress.Flush();
                    }
                }
            }

            WriteBinaryResults(rooms, hours);
            WriteXml(rooms, constructions, climateDescription, startDate, days, threshold1, threshold2, groundReflection);
            WriteReports(rooms, climatePath, climateDescription, startDate, days);
            File.WriteAllText(Path.Combine(_folder, "control-nuo.114"), $"VA114abW stand-in\r\nAantal vertrekken\r\n{rooms.Count}\r\nAantal uren\r\n{hours}\r\nBerekening gereed\r\n");
            return 0;
        }

        /// <summary>One hour of one room: its air node, with the room's mass, exchanges heat with what lies behind each surface and with outside air; heating keeps it at the setpoint.</summary>
        private static Hour Step(Room room, Dictionary<int, Construction> constructions, Dictionary<int, double> previous, Weather w, DateTime time,
            double latitude, double groundReflection, bool counted)
        {
            double conductance = 0.34 * AirChangesPerHour * room.Volume, flow = conductance * w.Temperature, solar = 0, outsideArea = 0;
            foreach (var surface in room.Surfaces)
            {
                var construction = constructions.TryGetValue(surface.Construction, out var c) ? c : new Construction();
                var h = construction.U * surface.Area;
                double behind;
                switch (surface.Variant)
                {
                    case 0:
                        continue;
                    case 1:
                        if (surface.Other > 0)
                        {
                            behind = previous.TryGetValue(surface.Other, out var t) ? t : room.Temperature;
                            break;
                        }
                        behind = w.Temperature;
                        outsideArea += surface.Area;
                        var irradiance = Irradiance(w.Radiation, time, latitude, surface.Gamma, surface.Beta, groundReflection);
                        // Glass lets its g share in; opaque parts pass on what their outer face absorbs (absorption 0.5, outside resistance 0.04).
                        solar += surface.Kind == 1 ? 0.5 * 0.04 * h * irradiance : construction.G * surface.Area * irradiance;
                        break;
                    case 2:
                        behind = (room.Temperature + w.Temperature) / 2;
                        break;
                    default:
                        behind = surface.Other / 10.0;
                        break;
                }
                conductance += h;
                flow += h * behind;
            }
            var storage = room.Capacity / 3600;
            var free = (storage * room.Temperature + flow + solar) / (storage + conductance);
            var heat = free < HeatingSetpoint ? (storage + conductance) * HeatingSetpoint - (storage * room.Temperature + flow + solar) : 0;
            room.Temperature = heat > 0 ? HeatingSetpoint : free;
            // Surfaces towards outside run colder or warmer than the air in proportion to their share.
            var share = room.Surfaces.Count > 0 ? outsideArea / room.Surfaces.Sum(s => s.Area) : 0;
            var comfort = room.Temperature - 0.2 * share * (room.Temperature - w.Temperature);
            return new Hour
            {
                Time = time, Air = room.Temperature, Comfort = comfort, Outside = w.Temperature, Heat = heat, Solar = solar,
                Pmv = Math.Max(-3, Math.Min(3, (comfort - 23) / 3)), Humidity = w.Humidity, Radiation = w.Radiation, Counted = counted
            };
        }

        /// <summary>Sun on a surface: gamma 0 south, 90 east; beta the normal's angle from straight up. A third of the global radiation counts as diffuse.</summary>
        private static double Irradiance(double global, DateTime time, double latitude, double gamma, double beta, double groundReflection)
        {
            if (global <= 0)
            {
                return 0;
            }
            var rad = Math.PI / 180;
            var declination = 23.45 * rad * Math.Sin(2 * Math.PI * (284 + time.DayOfYear) / 365.0);
            var hourAngle = 15 * rad * (time.Hour + 0.5 - 12);
            var phi = latitude * rad;
            var sunEast = -Math.Cos(declination) * Math.Sin(hourAngle);
            var sunNorth = Math.Cos(phi) * Math.Sin(declination) - Math.Sin(phi) * Math.Cos(declination) * Math.Cos(hourAngle);
            var sunUp = Math.Sin(phi) * Math.Sin(declination) + Math.Cos(phi) * Math.Cos(declination) * Math.Cos(hourAngle);
            var orientation = (180 - gamma) * rad;
            var b = beta * rad;
            var cosIncidence = sunEast * Math.Sin(b) * Math.Sin(orientation) + sunNorth * Math.Sin(b) * Math.Cos(orientation) + sunUp * Math.Cos(b);
            var diffuse = global / 3;
            var beam = sunUp > 0.05 ? Math.Min(1000, (global - diffuse) / sunUp) : 0;
            return beam * Math.Max(0, cosIncidence) + diffuse * (1 + Math.Cos(b)) / 2 + global * groundReflection * (1 - Math.Cos(b)) / 2;
        }

        private static Weather WeatherAt(SortedList<DateTime, Weather> weather, DateTime time)
        {
            if (weather.TryGetValue(time, out var w))
            {
                return w;
            }
            // A climate file of a fictional year (1906) serves every year.
            return weather.TryGetValue(new DateTime(1906, time.Month, Math.Min(time.Day, 28 + (time.Month == 2 ? 0 : 3)), time.Hour, 0, 0), out w)
                ? w
                : throw new InvalidDataException($"Climate file has no data for {time:yyyy-MM-dd HH}:00");
        }

        private static SortedList<DateTime, Weather> ReadClimate(string path)
        {
            var weather = new SortedList<DateTime, Weather>();
            foreach (var line in File.ReadLines(path ?? throw new FileNotFoundException("climate file")))
            {
                if (line.StartsWith("#") || line.Trim().Length == 0)
                {
                    continue;
                }
                var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var time = DateTime.ParseExact(f[0], "yyyyMMdd", Inv).AddHours(int.Parse(f[1], Inv));
                weather[time] = new Weather { Temperature = Number(f[2], 10), Humidity = Number(f[3], 70), Radiation = Number(f[4], 0) };
            }
            return weather;
        }

        /// <summary>Blocks per construction: "Id constructie", "Type constructie", then Rc and mass for opaque parts or U and g for glass.</summary>
        private static Dictionary<int, Construction> ReadConstructions(string path)
        {
            var constructions = new Dictionary<int, Construction>();
            if (path == null)
            {
                return constructions;
            }
            var lines = File.ReadAllLines(path);
            Construction current = null;
            for (var i = 0; i + 1 < lines.Length; i++)
            {
                var comment = lines[i].Trim();
                var data = Numbers(lines[i + 1]);
                if (comment == "Id constructie" && data.Length > 0)
                {
                    constructions[(int)data[0]] = current = new Construction();
                }
                else if (current != null && comment.StartsWith("Dikte (mm) Rc") && data.Length >= 3)
                {
                    current.U = 1 / (data[1] + 0.17);
                    current.Mass = data[2];
                }
                else if (current != null && comment.StartsWith("U waarde") && data.Length >= 2)
                {
                    current.U = data[0];
                    current.G = data[1];
                    current.Mass = 0;
                }
            }
            return constructions;
        }

        private static Room ReadRoom(string vtrName, Dictionary<int, Construction> constructions)
        {
            var vtr = File.ReadAllLines(Find(vtrName) ?? throw new FileNotFoundException(vtrName));
            var number = (int)Numbers(DataLine(vtr, "IUVNR"))[0];
            var room = new Room { Number = number, Name = DataLine(vtr, "Vertreknaam"), Volume = Number(DataLine(vtr, "Inhoud (m3)"), 0) };
            var kinds = DataRows(Find($"va114in{number:000}.typ"), 3).ToDictionary(v => (int)v[0]);
            var boundaries = DataRows(Find($"va114in{number:000}.rvw"), 4).ToDictionary(v => (int)v[0]);
            foreach (var v in DataRows(Find($"va114in{number:000}.vlk"), 7).Where(v => v.Length == 7 + (int)v[6]))
            {
                var n = (int)v[0];
                var kind = kinds.TryGetValue(n, out var k) ? k : new double[] { n, 1, 0 };
                var boundary = boundaries.TryGetValue(n, out var b) ? b : new double[] { n, 1, 0, 0 };
                room.Surfaces.Add(new Surface
                {
                    Number = n, Area = v[1], Gamma = v[2], Beta = v[3],
                    Kind = (int)kind[1], Construction = (int)kind[2], Variant = (int)boundary[1], Other = (int)boundary[2]
                });
            }
            var horizontal = room.Surfaces.Where(s => Math.Abs(Math.Cos(s.Beta * Math.PI / 180)) > 0.9).Sum(s => s.Area) / 2;
            room.FloorArea = horizontal > 0 ? horizontal : room.Volume / 2.6;
            // Air plus the inner half of each surface's mass, at 840 J/kg.K.
            room.Capacity = 1200 * room.Volume + room.Surfaces.Sum(s => (constructions.TryGetValue(s.Construction, out var c) ? c.Mass : DefaultMass) * s.Area * 840 / 2);
            return room;
        }

        private static void WriteBinaryResults(List<Room> rooms, int hours)
        {
            using (var room = new BinaryWriter(File.Create(Path.Combine(_folder, "Room.qq"))))
            using (var building = new BinaryWriter(File.Create(Path.Combine(_folder, "Building.qq"))))
            using (var totals = new BinaryWriter(File.Create(Path.Combine(_folder, "RoomTotals.res"))))
            {
                for (var i = 0; i < hours; i++)
                {
                    var first = rooms.Count > 0 ? rooms[0].Hours[i] : null;
                    if (first == null)
                    {
                        break;
                    }
                    foreach (var r in rooms)
                    {
                        var h = r.Hours[i];
                        WriteTime(room, h.Time, r.Number);
                        room.Write(h.Counted ? 2 : 0);
                        room.Write(h.Counted ? 1 : 0);
                        Singles(room, 0, h.Air, h.Comfort, 0, 0, h.Pmv, 0, h.Comfort, 0, h.Humidity, 400, 0);
                        Singles(room, h.Heat, 0, 0, 0, 0, 0, 0, h.Solar, 0, 0, 0, 0, 0);
                        Singles(room, new double[8]);
                        Singles(room, 0, 0, 0, 0);
                        Singles(room, new double[14]);
                        Singles(room, new double[10]);
                    }
                    building.Write(first.Time.Day);
                    building.Write(first.Time.Month);
                    building.Write(first.Time.Year);
                    building.Write(first.Time.Hour + 1);
                    building.Write(first.Counted ? 1 : 0);
                    Singles(building, first.Outside, 0, 0, 0, 0, rooms.Sum(r => r.Hours[i].Heat), 0, 0, 0);
                }
                foreach (var r in rooms)
                {
                    var counted = r.Hours.Where(h => h.Counted).ToList();
                    double Outside(double limit) => counted.Count(h => Math.Abs(h.Pmv) > limit);
                    double FloorOutside(double low, double high) => counted.Count(h => h.Comfort < low || h.Comfort > high);
                    totals.Write(r.Number);
                    Singles(totals, new double[8]);
                    Singles(totals, Outside(0.2), Outside(0.5), Outside(0.7), FloorOutside(19, 29), FloorOutside(19, 29), FloorOutside(17, 31), 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                }
            }
            // No air handling units, water nets or PV panels are simulated: their result files stay empty.
            foreach (var name in new[] { "Ahu.qq", "Waternet.qq", "PV.qq" })
            {
                File.WriteAllBytes(Path.Combine(_folder, name), new byte[0]);
            }
        }

        private static void WriteTime(BinaryWriter writer, DateTime time, int room)
        {
            writer.Write(room);
            writer.Write(time.Day);
            writer.Write(time.Month);
            writer.Write(time.Year);
            writer.Write(time.Hour + 1);
        }

        private static void Singles(BinaryWriter writer, params double[] values)
        {
            foreach (var value in values)
            {
                writer.Write((float)value);
            }
        }

        private static string Date(DateTime time) => time.ToString(DateFormat, Inv);

        private static XElement MinMax(string name, IEnumerable<Hour> hours, Func<Hour, double> value)
        {
            var list = hours.ToList();
            if (list.Count == 0)
            {
                return new XElement(name, new XElement("Min", 999), new XElement("DateMin", ""), new XElement("Max", 999), new XElement("DateMax", ""));
            }
            var min = list.OrderBy(value).First();
            var max = list.OrderByDescending(value).First();
            return new XElement(name, new XElement("Min", value(min)), new XElement("DateMin", Date(min.Time)), new XElement("Max", value(max)), new XElement("DateMax", Date(max.Time)));
        }

        private static XElement Energy(string name, double energy, Hour peak, DateTime start, bool heating)
        {
            var power = peak == null ? 0 : heating ? peak.Heat : 0;
            var dayNumber = power > 0 ? (peak.Time.Date - start).Days + 1 : 0;
            return new XElement(name,
                new XElement(heating ? "HeatingEnergy" : "CoolingEnergy", energy),
                new XElement(heating ? "HeatingPower" : "CoolingPower", power),
                new XElement(heating ? "HeatingPowerDate" : "CoolingPowerDate", power > 0 ? Date(peak.Time) : ""),
                new XElement(heating ? "HeatingPowerDateDaynr" : "CoolingPowerDateDaynr", dayNumber));
        }

        private static XElement Supply(string name, double heatingEnergy, Hour peak, DateTime start)
        {
            var heating = Energy(name, heatingEnergy, peak, start, true);
            heating.Add(Energy(name, 0, null, start, false).Elements());
            return heating;
        }

        private static void WriteXml(List<Room> rooms, Dictionary<int, Construction> constructions, string climateDescription, DateTime start, int days,
            double threshold1, double threshold2, double groundReflection)
        {
            var end = start.AddDays(days - 1);
            var roomResults = new XElement("RoomResults");
            foreach (var r in rooms)
            {
                var counted = r.Hours.Where(h => h.Counted).ToList();
                var heatingEnergy = r.Hours.Sum(h => h.Heat) / 1000;
                var peak = r.Hours.OrderByDescending(h => h.Heat).FirstOrDefault();
                var noSupply = Supply("Central", 0, null, start);
                roomResults.Add(new XElement("room",
                    new XElement("UNumber", r.Number),
                    new XElement("General",
                        new XElement("FloorArea", r.FloorArea), new XElement("Volume", r.Volume), new XElement("TimeSchedule", "ma-vr 8-18"),
                        new XElement("CloSummer", 0.5), new XElement("CloWinter", 1.0), new XElement("Metabolism", 1.2)),
                    new XElement("Temperatures",
                        new XElement("TotalPeriod", MinMax("Air", r.Hours, h => h.Air), MinMax("Comfort", r.Hours, h => h.Comfort), MinMax("Outside", r.Hours, h => h.Outside)),
                        new XElement("CountingPeriod", MinMax("Air", counted, h => h.Air), MinMax("Comfort", counted, h => h.Comfort), MinMax("Outside", counted, h => h.Outside))),
                    new XElement("OverheatingHours",
                        new XElement("OverheatingTO1", threshold1), new XElement("OverheatingTO2", threshold2),
                        new XElement("OverheatingHoursTO1", counted.Count(h => h.Air > threshold1)),
                        new XElement("OverheatingHoursTO2", counted.Count(h => h.Air > threshold2)),
                        new XElement("OverheatingHoursGTO", counted.Sum(h => Math.Max(0, h.Pmv - 0.5))),
                        new XElement("UnderheatingHoursGTO", counted.Sum(h => Math.Max(0, -0.5 - h.Pmv))),
                        new XElement("OverheatingHoursPMV2", counted.Count(h => h.Pmv > 0.2)), new XElement("UnderheatingHoursPMV2", counted.Count(h => h.Pmv < -0.2)),
                        new XElement("OverheatingHoursPMV5", counted.Count(h => h.Pmv > 0.5)), new XElement("UnderheatingHoursPMV5", counted.Count(h => h.Pmv < -0.5)),
                        new XElement("OverheatingHoursPMV7", counted.Count(h => h.Pmv > 0.7)), new XElement("UnderheatingHoursPMV7", counted.Count(h => h.Pmv < -0.7))),
                    new XElement("Energy",
                        Supply("Total", heatingEnergy, peak, start), Supply("RoomTotal", heatingEnergy, peak, start), noSupply,
                        Supply("Local1", heatingEnergy, peak, start), Supply("Local2", 0, null, start))));
            }

            var years = new List<XElement>();
            foreach (var year in rooms.SelectMany(r => r.Hours).Select(h => h.Time.Year).Distinct())
            {
                var local = new XElement("localyear");
                foreach (var r in rooms)
                {
                    var roomElement = new XElement("room", new XAttribute("roomunr", r.Number));
                    foreach (var month in r.Hours.Where(h => h.Time.Year == year).GroupBy(h => h.Time.Month))
                    {
                        roomElement.Add(new XElement("month", new XAttribute("monthnr", month.Key),
                            new XElement("SolarRadiationOnHorizontal", month.Sum(h => h.Radiation) / 1000),
                            new XElement("TemperatureAmbientAir", month.Average(h => h.Outside)),
                            new XElement("RoomTemperatureAir", month.Average(h => h.Air)),
                            new XElement("RoomAirTemperatureMinimum", month.Min(h => h.Air)),
                            new XElement("RoomAirTemperatureMaximum", month.Max(h => h.Air)),
                            new XElement("RoomTemperatureComfort", month.Average(h => h.Comfort)),
                            new XElement("TemperatureSupplyAir", month.Average(h => h.Outside)),
                            new XElement("HeatingSupplyMechanicalVentilationLocal", 0),
                            new XElement("HeatingSupplyLocalDevice1", month.Sum(h => h.Heat) / 1000),
                            new XElement("HeatingSupplyLocalDevice2", 0),
                            new XElement("CoolingSupplyMechanicalVentilationLocal", 0),
                            new XElement("CoolingSupplyLocalDevice1", 0),
                            new XElement("CoolingSupplyLocalDevice2", 0),
                            new XElement("SolarGainLocal", month.Sum(h => h.Solar) / 1000),
                            new XElement("InternalHeatDissipationLocal", 0)));
                    }
                    local.Add(roomElement);
                }
                years.Add(new XElement("year", new XAttribute("yearnr", year), local, new XElement("centralyear")));
            }

            var infiltration = new XElement("In_And_Exfiltration", rooms.Select(r => new XElement("room", new XAttribute("roomunr", r.Number),
                new XElement("VentilationRate1", AirChangesPerHour * r.Volume / 3.6),
                new XElement("VentilationRate2", AirChangesPerHour * r.Volume / 3.6),
                new XElement("VentilationRate3", AirChangesPerHour * r.Volume / 3.6))));

            new XDocument(new XElement("BuildingSimulation",
                new XElement("OutputOfInput",
                    new XElement("GeneralInformation",
                        new XElement("ProjectInformation",
                            new XElement("Calculation", "VA114abW stand-in 1.0"),
                            new XElement("DescriptionClimateFile", climateDescription),
                            new XElement("SimulationPeriod",
                                new XElement("Startdate_Year", start.Year), new XElement("Startdate_Month", start.Month), new XElement("Startdate_Day", start.Day),
                                new XElement("Enddate_Year", end.Year), new XElement("Enddate_Month", end.Month), new XElement("Enddate_Day", end.Day),
                                new XElement("Duration", days)),
                            new XElement("Overheating", new XElement("HolidaysIncluded", 0))),
                        new XElement("Solar_Groundreflectivity", new XElement("GroundReflectivity", groundReflection)),
                        new XElement("SolarShading",
                            new XElement("BySurroundingRooms_NotSimulated", 0), new XElement("ByWindowSetback", 0),
                            new XElement("BySurroundingBuildings", 0), new XElement("ByExternalShadingDevices", 0)),
                        new XElement("NaturalVentilation", new XElement("ByOpeningWindowParts", 0)),
                        new XElement("InstallationSystemApplied", new XElement("SupplyByLocalDevices", 1))),
                    new XElement("EnclosureElements", new XElement("Building", new XElement("AppliedConstructions"))),
                    new XElement("HeatInjection_ExtractionBySystem", new XElement("Building", new XElement("Supply", new XElement("LocalSupplyDevices")))),
                    new XElement("AirFlow", new XElement("Building", new XElement("SimpleModel",
                        infiltration,
                        new XElement("MechanicalVentilation"),
                        new XElement("MechanicalUnbalance", new XElement("IsDeclared", 0)),
                        new XElement("InterzonalAirFlow", new XElement("IsDeclared", 0))))),
                    new XElement("CasualGains"),
                    new XElement("BuildingOperation", new XElement("Building", new XElement("EnvironmentalControlTimeSchedule"), new XElement("OccupationTimeSchedule"))),
                    new XElement("ThermalComfort", new XElement("Building", new XElement("CountingOverheatingTimeSchedule")))),
                new XElement("OutputOfResults", roomResults, years))).Save(Path.Combine(_folder, "uitvoer.xml"));
        }

        private static void WriteReports(List<Room> rooms, string climatePath, string climateDescription, DateTime start, int days)
        {
            var a = new StringBuilder();
            a.AppendLine("Gebouwsimulatie (stand-in engine) - invoer");
            a.AppendLine($"Klimaat: {climateDescription} ({Path.GetFileName(climatePath)})");
            a.AppendLine($"Periode: {start:dd-MM-yyyy}, {days} dagen");
            foreach (var r in rooms)
            {
                a.AppendLine($"Vertrek {r.Number} {r.Name}: {r.FloorArea.ToString("0.0", Inv)} m2, {r.Volume.ToString("0.0", Inv)} m3, {r.Surfaces.Count} vlakken");
            }
            var b = new StringBuilder();
            b.AppendLine("Gebouwsimulatie (stand-in engine) - resultaten");
            foreach (var r in rooms)
            {
                b.AppendLine($"Vertrek {r.Number}: luchttemperatuur {r.Hours.Min(h => h.Air).ToString("0.0", Inv)} - {r.Hours.Max(h => h.Air).ToString("0.0", Inv)} C, " +
                             $"verwarming {(r.Hours.Sum(h => h.Heat) / 1000).ToString("0", Inv)} kWh, zon {(r.Hours.Sum(h => h.Solar) / 1000).ToString("0", Inv)} kWh");
            }
            File.WriteAllText(Path.Combine(_folder, "uitvoer.a"), a.ToString());
            File.WriteAllText(Path.Combine(_folder, "uitvoer.b"), b.ToString());
        }

        /// <summary>The project names files in capitals and writes them in lower case, so names are matched without case.</summary>
        private static string Find(string name)
        {
            return Directory.GetFiles(_folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(name), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The climate file's path comes in capitals; each part of it is looked up without case.</summary>
        private static string ResolvePath(string path)
        {
            if (string.IsNullOrEmpty(path) || File.Exists(path))
            {
                return path;
            }
            path = path.Replace('\\', '/');
            var current = path.StartsWith("/") ? "/" : _folder;
            foreach (var part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var next = Directory.Exists(current)
                    ? Directory.GetFileSystemEntries(current).FirstOrDefault(e => string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase))
                    : null;
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        private static string DataLine(string[] lines, string comment)
        {
            var index = Array.FindIndex(lines, l => l.Trim() == comment);
            return index >= 0 && index + 1 < lines.Length ? lines[index + 1].Trim() : null;
        }

        private static double Number(string text, double fallback) =>
            text != null && double.TryParse(text.Trim(), NumberStyles.Float, Inv, out var value) ? value : fallback;

        private static double[] Numbers(string line)
        {
            var parts = (line ?? "").Split(new[] { '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var values = new List<double>();
            foreach (var part in parts)
            {
                if (!double.TryParse(part, NumberStyles.Float, Inv, out var value))
                {
                    return new double[0];
                }
                values.Add(value);
            }
            return values.ToArray();
        }

        private static IEnumerable<double[]> DataRows(string path, int minimum) =>
            path == null ? Enumerable.Empty<double[]>() : File.ReadLines(path).Select(Numbers).Where(v => v.Length >= minimum);
    }
}
