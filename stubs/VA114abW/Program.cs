// Stand-in for the building simulation engine VA114abW.exe: simulates each room hour by hour from the va114in.* files and the climate file, with
// its ventilation, internal gains, local devices and air handling unit, and writes the result files the project imports.
// The room air's CO2 comes from the persons' heat and the outside air that enters, at the engine's standard outdoor level (the
// input gives none); its moisture from the latent share of the persons' and equipment's heat and the outside air that enters;
// its radiation asymmetry (ISO 7730) and floor temperature from the inner surface temperatures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace VA114abW
{
    internal static partial class Program
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // The input gives no room thermostat setpoints: local heating and cooling hold these standard ones.
        private const double HeatingSetpoint = 20;
        private const double CoolingSetpoint = 24;
        private const double DefaultMass = 100;
        // The input gives no outdoor CO2 level: the engine's standard one, in ppm.
        private const double OutdoorCo2 = 400;
        // CO2 that persons breathe out per watt of their heat, m3/h: 0.0052 l/s for a person of 1.8 m2 at 1.2 met (126 W).
        private const double Co2PerWatt = 0.0052 * 3.6 / 126;
        // Water that latent heat evaporates, g per J; air's density, kg/m3; the air pressure, Pa; the inside surface resistance, m2K/W.
        private const double WaterPerJoule = 1 / 2450.0;
        private const double AirDensity = 1.2;
        private const double AirPressure = 101325;
        private const double InsideSurfaceResistance = 0.13;
        // Radiation asymmetry limits, K, of ISO 7730's classes A, B and C: warm ceiling, cool ceiling, cool wall, warm wall.
        private static readonly double[,] AsymmetryLimits = { { 5, 14, 10, 23 }, { 5, 14, 10, 23 }, { 7, 18, 13, 35 } };
        private const string DateFormat = "dd-MM-yyyy HH:mm";
        private static string _folder;

        private class Surface
        {
            public int Number, Kind, Construction, Variant, Other, Parent;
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
            public double Air, Comfort, Outside, Heat, Cool, SupplyHeat, SupplyCool, SupplyTemperature, Solar, Persons, Equipment, Lighting, Pmv, Humidity, Radiation, Co2;
            // Plane radiant temperature differences: ceiling less floor, and the largest between opposite walls (less than 0 where a wall runs cool);
            // the floor's surface temperature.
            public double Ceiling, Wall, Floor;
            // Flows in m3/h.
            public double Natural, Supply, Exhaust, Fresh;
            public bool Counted;
            public int Mode;
            public double Gains => Persons + Equipment + Lighting;
        }

        private class Device
        {
            public double HeatingPower, CoolingPower;
            public int HeatingNet, CoolingNet;
        }

        private class Room
        {
            public int Number, Ahu;
            public string Name, CountingSchedule;
            public double Volume, FloorArea, Capacity, Natural, Metabolism, Temperature = HeatingSetpoint, Co2 = OutdoorCo2, Moisture = -1;
            // Latent shares of the persons' and the equipment's heat.
            public double[] Latent = new double[2];
            public double[] Wind = new double[3], Clothing = new double[2];
            // Mechanical flows in m3/s per operation mode (day, night, night cooling): supply, fresh air, exhaust, separate exhaust.
            public double[,] Flows = new double[3, 4];
            public double[,] Persons = new double[9, 24], Equipment = new double[9, 24], Lighting = new double[9, 24], Local = new double[9, 24], Counting = new double[9, 24];
            public List<Device> Devices = new List<Device>();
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
            var ahus = ReadAhus(alg);
            var nets = ReadNets();
            var panels = ReadPanels();
            // Day types from the year file (1-7 Monday to Sunday, 8 holiday, 9 day off), and the building's use schedule.
            var dayTypes = DataRows(Find(DataLine(alg, "Filenaam met dagnummers van jaar") ?? "va114in.jrd"), 6).Where(v => v.Length == 6)
                .GroupBy(v => new DateTime((int)v[2], (int)v[1], (int)v[0])).ToDictionary(g => g.Key, g => (int)g.First()[3]);
            var gbk = Find(DataLine(alg, "Filenaam bedrijfsgebruik") ?? "va114in.gbk");
            var use = Table(gbk == null ? new string[0] : File.ReadAllLines(gbk), 0);
            var inUse = new List<bool>();
            var yields = new List<double>();

            var hours = days * 24;
            using (var progress = new StreamWriter(Path.Combine(_folder, "progress.tmp")))
            {
                for (var i = 0; i < hours; i++)
                {
                    var time = startDate.AddHours(i);
                    var w = WeatherAt(weather, time);
                    var dayType = dayTypes.TryGetValue(time.Date, out var type) && type >= 1 && type <= 9 ? type : ((int)time.DayOfWeek + 6) % 7 + 1;
                    var previous = rooms.ToDictionary(r => r.Number, r => r.Temperature);
                    foreach (var ahu in ahus.Values)
                    {
                        AhuStep(ahu, rooms, previous, w, time, dayType);
                    }
                    foreach (var room in rooms)
                    {
                        room.Hours.Add(Step(room, ahus.TryGetValue(room.Ahu, out var ahu) ? ahu : null, previous, w, time, latitude, groundReflection, dayType, constructions));
                    }
                    foreach (var net in nets)
                    {
                        NetStep(net, rooms, ahus.Values, w.Temperature, dayType, time.Hour);
                    }
                    inUse.Add(use[dayType - 1, time.Hour] == 1);
                    yields.Add(PanelYield(panels, w, time, latitude, groundReflection));
                    if (i % 24 == 23)
                    {
                        progress.WriteLine($"Voortgang tijdens rekenperiode = {days} {i / 24 + 1}");
                        progress.Flush();
                    }
                }
            }

            WriteBinaryResults(rooms, ahus.Values, hours, inUse);
            WriteInstallationResults(ahus.Values, nets, yields, startDate);
            WriteXml(rooms, ahus.Values, panels, climateDescription, startDate, days, threshold1, threshold2, groundReflection);
            WriteReports(rooms, climatePath, climateDescription, startDate, days);
            File.WriteAllText(Path.Combine(_folder, "control-nuo.114"), $"VA114abW stand-in\r\nAantal vertrekken\r\n{rooms.Count}\r\nAantal uren\r\n{hours}\r\nBerekening gereed\r\n");
            return 0;
        }

        /// <summary>
        /// One hour of one room: its air node, with the room's mass, exchanges heat with what lies behind each surface, with
        /// outside air (natural ventilation and exhaust that the supply does not make up) and with the air handling unit's
        /// supply air, and takes up the internal gains of its schedules; local heating and cooling keep it at the setpoints, as
        /// far as its devices' powers reach (a room without devices is heated without limit, as the input gives none).
        /// </summary>
        private static Hour Step(Room room, Ahu ahu, Dictionary<int, double> previous, Weather w, DateTime time,
            double latitude, double groundReflection, int dayType, Dictionary<int, Construction> constructions)
        {
            var mode = ahu?.Mode ?? 0;
            var running = mode == 1 || mode == 2;
            var air = ahu?.Hours[ahu.Hours.Count - 1];
            double supply = running ? room.Flows[mode - 1, 0] : 0, exhaust = running ? room.Flows[mode - 1, 2] : 0;
            var natural = room.Natural * room.Volume / 3600;
            var outsideAir = AirVolumetricHeat * (natural + Math.Max(0, exhaust - supply));
            var supplyAir = AirVolumetricHeat * supply;
            var supplyTemperature = air?.Supply ?? w.Temperature;
            var d = dayType - 1;
            var hour = new Hour
            {
                Time = time, Outside = w.Temperature, Humidity = w.Humidity, Radiation = w.Radiation, Counted = room.Counting[d, time.Hour] == 1, Mode = (int)room.Local[d, time.Hour],
                Persons = room.Persons[d, time.Hour], Equipment = room.Equipment[d, time.Hour], Lighting = room.Lighting[d, time.Hour],
                Natural = natural * 3600, Supply = supply * 3600, Exhaust = exhaust * 3600, Fresh = running ? room.Flows[mode - 1, 1] * 3600 : 0,
                SupplyTemperature = supplyTemperature
            };
            // The latent share of the persons' and equipment's heat evaporates water (below) and doesn't warm the air.
            var sensible = hour.Gains - hour.Persons * room.Latent[0] - hour.Equipment * room.Latent[1];
            double conductance = outsideAir + supplyAir, flow = outsideAir * w.Temperature + supplyAir * supplyTemperature + sensible, solar = 0, outsideArea = 0;
            // Per surface, what lies behind it and the share of the difference with it that its inner face takes (U x Rsi).
            var behinds = new double[room.Surfaces.Count];
            var inner = new double[room.Surfaces.Count];
            for (var i = 0; i < room.Surfaces.Count; i++)
            {
                var surface = room.Surfaces[i];
                var construction = constructions.TryGetValue(surface.Construction, out var c) ? c : new Construction();
                var h = construction.U * surface.Area;
                double behind;
                // Behind a surface: 0 the same room (no exchange), 1 another simulated room, 2 outside air, 3 the ground and 4 an
                // unheated space at the temperature given in tenths of a degree.
                switch (surface.Variant)
                {
                    case 0:
                        continue;
                    case 1:
                        behind = previous.TryGetValue(surface.Other, out var t) ? t : room.Temperature;
                        break;
                    case 2:
                        behind = w.Temperature;
                        outsideArea += surface.Area;
                        var irradiance = Irradiance(w.Radiation, time, latitude, surface.Gamma, surface.Beta, groundReflection);
                        // Glass lets its g share in; opaque parts pass on what their outer face absorbs (absorption 0.5, outside resistance 0.04).
                        solar += surface.Kind == 1 ? 0.5 * 0.04 * h * irradiance : construction.G * surface.Area * irradiance;
                        break;
                    default:
                        behind = surface.Other / 10.0;
                        break;
                }
                conductance += h;
                flow += h * behind;
                behinds[i] = behind;
                inner[i] = construction.U * InsideSurfaceResistance;
            }
            var storage = room.Capacity / 3600;
            var known = storage * room.Temperature + flow + solar;
            var free = known / (storage + conductance);
            var heating = room.Devices.Sum(x => x.HeatingPower);
            var cooling = room.Devices.Sum(x => x.CoolingPower);
            if (free < HeatingSetpoint && (heating > 0 || room.Devices.Count == 0))
            {
                hour.Heat = Limit((storage + conductance) * HeatingSetpoint - known, heating);
            }
            else if (free > CoolingSetpoint && cooling > 0)
            {
                hour.Cool = Limit(known - (storage + conductance) * CoolingSetpoint, cooling);
            }
            room.Temperature = (known + hour.Heat - hour.Cool) / (storage + conductance);
            hour.Air = room.Temperature;
            hour.Solar = solar;
            hour.SupplyHeat = Math.Max(0, supplyAir * (supplyTemperature - room.Temperature));
            hour.SupplyCool = Math.Max(0, supplyAir * (room.Temperature - supplyTemperature));
            // Surfaces towards outside run colder or warmer than the air in proportion to their share.
            var share = room.Surfaces.Count > 0 ? outsideArea / room.Surfaces.Sum(s => s.Area) : 0;
            // Only the outside-facing share of the surface area lowers the comfort temperature,
            // and the surface temperatures worked out below for the asymmetries don't enter it.
            // For example, air at 22, outside at 2 and a share of 0.25 give 22 − 0.2 × 0.25 × 20 =
            // 21.
            hour.Comfort = room.Temperature - 0.2 * share * (room.Temperature - w.Temperature);
            // PMV here is the comfort temperature's distance from 23 divided by 3 and clipped to
            // −3..3, so 26 gives 1.0. Metabolism and clothing are read but never enter it, whereas
            // ISO 7730's PMV comes from a person's heat balance with metabolism, clothing, air
            // speed and humidity.
            hour.Pmv = Math.Max(-3, Math.Min(3, (hour.Comfort - 23) / 3));
            // The room's CO2 over the hour, mixed with the outside air that enters (natural, the supply's fresh share and
            // exhaust that the supply doesn't make up), with what the persons breathe out.
            var fresh = hour.Natural + hour.Fresh + Math.Max(0, hour.Exhaust - hour.Supply);
            room.Co2 = hour.Co2 = (room.Volume * room.Co2 + hour.Persons * Co2PerWatt * 1e6 + fresh * OutdoorCo2) / (room.Volume + fresh);
            // Its moisture (g/kg) the same way, with the water that the persons' and equipment's latent heat evaporates.
            var outsideMoisture = Moisture(w.Humidity, w.Temperature);
            var water = (hour.Persons * room.Latent[0] + hour.Equipment * room.Latent[1]) * 3600 * WaterPerJoule;
            room.Moisture = (AirDensity * room.Volume * (room.Moisture < 0 ? outsideMoisture : room.Moisture) + water + AirDensity * fresh * outsideMoisture) / (AirDensity * (room.Volume + fresh));
            hour.Humidity = Math.Min(100, 100 * room.Moisture * AirPressure / (622 + room.Moisture) / Saturation(hour.Air));
            (hour.Ceiling, hour.Wall, hour.Floor) = Asymmetry(room.Surfaces, behinds.Select((b, i) => hour.Air - inner[i] * (hour.Air - b)).ToArray(), hour.Air);
            return hour;
        }

        /// <summary>Water vapour's saturation pressure over water at a temperature, Pa (Magnus).</summary>
        private static double Saturation(double temperature) => 611.2 * Math.Exp(17.62 * temperature / (243.12 + temperature));

        /// <summary>Air's moisture, g/kg, at a relative humidity (%) and temperature.</summary>
        private static double Moisture(double relative, double temperature)
        {
            var vapour = relative / 100 * Saturation(temperature);
            return 622 * vapour / (AirPressure - vapour);
        }

        /// <summary>
        /// An hour's radiation asymmetries (ISO 7730): the plane radiant temperature towards a direction is that of the surfaces
        /// facing it, each by its area projected on it. Ceiling less floor, and the largest difference between opposite walls, less
        /// than 0 where the side further from the air's temperature is the cooler, and the floor's (the plane facing down). Normals
        /// out of the room: gamma 0 south, 90 east, beta from straight up.
        /// </summary>
        private static (double Ceiling, double Wall, double Floor) Asymmetry(List<Surface> surfaces, double[] temperatures, double air)
        {
            var normals = surfaces.Select(s => new[] { s.Gamma * Math.PI / 180, s.Beta * Math.PI / 180 })
                .Select(a => new[] { Math.Sin(a[1]) * Math.Sin(a[0]), -Math.Sin(a[1]) * Math.Cos(a[0]), Math.Cos(a[1]) }).ToList();
            double Plane(double x, double y, double z)
            {
                double weight = 0, sum = 0;
                for (var i = 0; i < surfaces.Count; i++)
                {
                    var projected = surfaces[i].Area * Math.Max(0, normals[i][0] * x + normals[i][1] * y + normals[i][2] * z);
                    weight += projected;
                    sum += projected * temperatures[i];
                }
                return weight > 0 ? sum / weight : air;
            }
            var wall = 0.0;
            foreach (var n in normals.Where(n => Math.Abs(n[2]) < 0.5))
            {
                var length = Math.Sqrt(n[0] * n[0] + n[1] * n[1]);
                double front = Plane(n[0] / length, n[1] / length, 0), back = Plane(-n[0] / length, -n[1] / length, 0);
                if (Math.Abs(front - back) > Math.Abs(wall))
                {
                    wall = Math.Abs(front - back) * (air - Math.Min(front, back) > Math.Max(front, back) - air ? -1 : 1);
                }
            }
            return (Plane(0, 0, 1) - Plane(0, 0, -1), wall, Plane(0, 0, -1));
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
            // Direct sun counts only once the sine of the sun's height passes 0.05, and its normal
            // irradiance is capped at 1000 W/m2. Nothing shades any surface: window setbacks,
            // surrounding buildings and shading devices are all left out, which matches the
            // SolarShading flags of 0 written to the XML.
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
                    Number = n, Area = v[1], Gamma = v[2], Beta = v[3], Parent = (int)v[4],
                    Kind = (int)kind[1], Construction = (int)kind[2], Variant = (int)boundary[1], Other = (int)boundary[2]
                });
            }
            // Each surface's full area is given, and each window, door or glazing in it (its surface, Invlk) once more: its own area is what they leave.
            var inside = room.Surfaces.Select(s => room.Surfaces.Where(o => o != s && o.Parent == s.Number).Sum(o => o.Area)).ToList();
            for (var i = 0; i < inside.Count; i++)
            {
                room.Surfaces[i].Area -= inside[i];
            }
            var horizontal = room.Surfaces.Where(s => Math.Abs(Math.Cos(s.Beta * Math.PI / 180)) > 0.9).Sum(s => s.Area) / 2;
            room.FloorArea = horizontal > 0 ? horizontal : room.Volume / 2.6;
            // Air plus the inner half of each surface's mass, at 840 J/kg.K.
            room.Capacity = 1200 * room.Volume + room.Surfaces.Sum(s => (constructions.TryGetValue(s.Construction, out var c) ? c.Mass : DefaultMass) * s.Area * 840 / 2);

            string[] Lines(string comment) => Find(DataLine(vtr, comment) ?? "-") is string path ? File.ReadAllLines(path) : new string[0];
            // Mechanical flows per operation mode, the first rows of each mode (the unbalance rows below repeat the modes).
            foreach (var v in Lines("Filenaam mechanische ventilatie").Select(Numbers).Where(v => v.Length == 5 && v[0] >= 1 && v[0] <= 3).GroupBy(v => (int)v[0]).Select(g => g.First()))
            {
                for (var k = 0; k < 4; k++)
                {
                    room.Flows[(int)v[0] - 1, k] = v[k + 1];
                }
            }
            // Natural ventilation as given air changes an hour, Fva + Fvb v + Fvc v2; the climate columns read here have no wind (v 0).
            room.Wind = Numbers(DataLine(Lines("Filenaam spleetgegevens"), "FVA\tFVB\tFVC")).Concat(new double[3]).Take(3).ToArray();
            room.Natural = room.Wind[0];
            var iwp = Lines("Filenaam interne warmteproduktie");
            var person = Numbers(DataLine(iwp, "RMETA\tRCLOW\tRCLOZ\tISTND\tIARBD")).Concat(new double[] { 1.2, 1, 0.5 }).ToArray();
            room.Metabolism = person[0];
            room.Clothing = new[] { person[1], person[2] };
            // The persons' latent share is written less than 0 where they are counted by number (the default share).
            room.Latent = Numbers(DataLine(iwp, "VPERS\tVAPPA\tVVERL\tVZON")).Concat(new double[2]).Take(2).Select(Math.Abs).ToArray();
            room.Persons = Table(iwp, Array.IndexOf(iwp, "A. PERSONEN"));
            room.Equipment = Table(iwp, Array.IndexOf(iwp, "B. APPARATEN"));
            room.Lighting = Table(iwp, Array.IndexOf(iwp, "C. VERLICHTING"));
            room.Local = Table(Lines("Filenaam bedrijfstijden lokale installatie"), 0);
            var tel = Lines("Filenaam teluren op vertrekniveau");
            room.Counting = Table(tel, 0);
            room.CountingSchedule = DataLine(tel, "Omschrijving teluren vertrek") ?? "";
            var tch = Lines("Filenaam technische installatie op vertrekniveau");
            room.Ahu = (int)Number(DataLine(tch, "Luchtbehandelingskast"), 0);
            for (var i = Array.IndexOf(tch, "Nummer\tFunctie"); i >= 0 && i + 5 < tch.Length; i = Array.IndexOf(tch, "Nummer\tFunctie", i + 1))
            {
                var heating = Numbers(tch[i + 3]);
                var cooling = Numbers(tch[i + 5]);
                room.Devices.Add(new Device { HeatingPower = heating[0], HeatingNet = (int)heating[3], CoolingPower = cooling[0], CoolingNet = (int)cooling[3] });
            }
            return room;
        }

        private static void WriteBinaryResults(List<Room> rooms, ICollection<Ahu> ahus, int hours, List<bool> inUse)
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
                        // The local installation's mode: 2 day, 1 night, 0 off.
                        room.Write(h.Mode == 1 ? 2 : h.Mode == 2 ? 1 : 0);
                        room.Write(h.Counted ? 1 : 0);
                        Singles(room, 0, h.Air, h.Comfort, 0, 0, h.Pmv, 0, h.Floor, 0, h.Humidity, h.Co2, 0);
                        Singles(room, h.Heat, 0, 0, -h.Cool, 0, h.SupplyHeat, -h.SupplyCool, h.Solar, h.Gains, h.Persons, h.Equipment, h.Lighting, 0);
                        Singles(room, new double[8]);
                        Singles(room, h.Natural, h.Supply, h.Exhaust, h.Fresh);
                        Singles(room, new double[14]);
                        Singles(room, new double[10]);
                    }
                    building.Write(first.Time.Day);
                    building.Write(first.Time.Month);
                    building.Write(first.Time.Year);
                    building.Write(first.Time.Hour + 1);
                    building.Write(inUse[i] ? 1 : 0);
                    Singles(building, first.Outside, 0, 0, 0, 0, rooms.Sum(r => r.Hours[i].Heat), -rooms.Sum(r => r.Hours[i].Cool),
                        ahus.Sum(a => a.Hours[i].Heating), -ahus.Sum(a => a.Hours[i].Cooling));
                }
                foreach (var r in rooms)
                {
                    var counted = r.Hours.Where(h => h.Counted).ToList();
                    double Outside(double limit) => counted.Count(h => Math.Abs(h.Pmv) > limit);
                    double FloorOutside(double low, double high) => counted.Count(h => h.Comfort < low || h.Comfort > high);
                    double Co2Above(double limit) => counted.Count(h => h.Co2 - OutdoorCo2 > limit);
                    double AsymmetryOutside(int c) => counted.Count(h => h.Ceiling > AsymmetryLimits[c, 0] || -h.Ceiling > AsymmetryLimits[c, 1]
                                                                          || -h.Wall > AsymmetryLimits[c, 2] || h.Wall > AsymmetryLimits[c, 3]);
                    totals.Write(r.Number);
                    Singles(totals, new double[8]);
                    Singles(totals, Outside(0.2), Outside(0.5), Outside(0.7), FloorOutside(19, 29), FloorOutside(19, 29), FloorOutside(17, 31),
                        // Radiation asymmetry: the counted hours outside ISO 7730's classes, the largest of the whole period.
                        AsymmetryOutside(0), AsymmetryOutside(1), AsymmetryOutside(2),
                        r.Hours.Select(h => Math.Abs(h.Ceiling)).DefaultIfEmpty().Max(), r.Hours.Select(h => Math.Abs(h.Wall)).DefaultIfEmpty().Max(),
                        // CO2 classes in ppm above outside: NPR-CR 1752 A, B, C, then the fresh schools' A, B, C.
                        Co2Above(460), Co2Above(660), Co2Above(1190), Co2Above(400), Co2Above(550), Co2Above(800));
                }
            }
        }

        /// <summary>Hour records of the air handling units, water nets and the PV panels' yield.</summary>
        private static void WriteInstallationResults(ICollection<Ahu> ahus, List<Net> nets, List<double> yields, DateTime start)
        {
            using (var ahu = new BinaryWriter(File.Create(Path.Combine(_folder, "Ahu.qq"))))
            using (var net = new BinaryWriter(File.Create(Path.Combine(_folder, "Waternet.qq"))))
            using (var pv = new BinaryWriter(File.Create(Path.Combine(_folder, "PV.qq"))))
            {
                for (var i = 0; i < yields.Count; i++)
                {
                    var time = start.AddHours(i);
                    foreach (var a in ahus)
                    {
                        var h = a.Hours[i];
                        WriteTime(ahu, time, a.Id);
                        Singles(ahu, 0, h.Curve, h.Supply, h.Return, 0, 0, h.SupplyFlow * 3600, h.ExhaustFlow * 3600, h.Heating, -h.Cooling, -h.Cooling, 0);
                        Singles(ahu, h.Fan, h.Fan, 0, 0, 0, 0, 0, 0, 0, 0);
                    }
                    foreach (var n in nets)
                    {
                        WriteTime(net, time, n.Id);
                        Singles(net, n.Hours[i]);
                        Singles(net, new double[6]);
                    }
                    pv.Write(time.Day);
                    pv.Write(time.Month);
                    pv.Write(time.Year);
                    pv.Write(time.Hour + 1);
                    Singles(pv, yields[i]);
                }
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

        /// <summary>Heating and cooling energy (kWh) of one supply, with its peak power, when and on which day of the period.</summary>
        private static XElement Supply(string name, List<Hour> hours, Func<Hour, double> heat, Func<Hour, double> cool, DateTime start)
        {
            var element = new XElement(name);
            foreach (var (kind, power) in new[] { ("Heating", heat), ("Cooling", cool) })
            {
                var peak = hours.OrderByDescending(power).FirstOrDefault();
                var max = peak == null ? 0 : power(peak);
                element.Add(new XElement(kind + "Energy", hours.Sum(power) / 1000),
                    new XElement(kind + "Power", max),
                    new XElement(kind + "PowerDate", max > 0 ? Date(peak.Time) : ""),
                    new XElement(kind + "PowerDateDaynr", max > 0 ? (peak.Time.Date - start).Days + 1 : 0));
            }
            return element;
        }

        private static void WriteXml(List<Room> rooms, ICollection<Ahu> ahus, List<Panel> panels, string climateDescription, DateTime start, int days,
            double threshold1, double threshold2, double groundReflection)
        {
            var end = start.AddDays(days - 1);
            var roomResults = new XElement("RoomResults");
            foreach (var r in rooms)
            {
                var counted = r.Hours.Where(h => h.Counted).ToList();
                roomResults.Add(new XElement("room",
                    new XElement("UNumber", r.Number),
                    new XElement("General",
                        new XElement("FloorArea", r.FloorArea), new XElement("Volume", r.Volume), new XElement("TimeSchedule", r.CountingSchedule),
                        new XElement("CloSummer", r.Clothing[1]), new XElement("CloWinter", r.Clothing[0]), new XElement("Metabolism", r.Metabolism)),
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
                        Supply("Total", r.Hours, h => h.Heat + h.SupplyHeat, h => h.Cool + h.SupplyCool, start),
                        Supply("RoomTotal", r.Hours, h => h.Heat + h.SupplyHeat, h => h.Cool + h.SupplyCool, start),
                        Supply("Central", r.Hours, h => h.SupplyHeat, h => h.SupplyCool, start),
                        Supply("Local1", r.Hours, h => h.Heat, h => h.Cool, start), Supply("Local2", r.Hours, h => 0, h => 0, start))));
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
                            new XElement("TemperatureSupplyAir", month.Average(h => h.SupplyTemperature)),
                            new XElement("HeatingSupplyMechanicalVentilationLocal", month.Sum(h => h.SupplyHeat) / 1000),
                            new XElement("HeatingSupplyLocalDevice1", month.Sum(h => h.Heat) / 1000),
                            new XElement("HeatingSupplyLocalDevice2", 0),
                            new XElement("CoolingSupplyMechanicalVentilationLocal", month.Sum(h => h.SupplyCool) / 1000),
                            new XElement("CoolingSupplyLocalDevice1", month.Sum(h => h.Cool) / 1000),
                            new XElement("CoolingSupplyLocalDevice2", 0),
                            new XElement("SolarGainLocal", month.Sum(h => h.Solar) / 1000),
                            new XElement("InternalHeatDissipationLocal", month.Sum(h => h.Gains) / 1000)));
                    }
                    local.Add(roomElement);
                }
                var central = new XElement("centralyear", ahus.Select(a => new XElement("ahu", new XAttribute("id", a.Id),
                    a.Hours.Where(h => h.Time.Year == year).GroupBy(h => h.Time.Month).Select(month => new XElement("month", new XAttribute("monthnr", month.Key),
                        new XElement("TemperatureAmbientAir", month.Average(h => h.Outside)),
                        new XElement("TemperatureExhaustAir", month.Average(h => h.Return)),
                        new XElement("TemperatureSupplyAir", month.Average(h => h.Supply)),
                        new XElement("HeatingSupplyHeatingCoil", month.Sum(h => h.Heating) / 1000),
                        new XElement("CoolingSupplyCoolingCoil", month.Sum(h => h.Cooling) / 1000),
                        new XElement("CoolingSupplyCoolingCoilLatent", 0),
                        new XElement("DissipationFans", month.Sum(h => h.Fan) / 1000),
                        new XElement("HumiditySupplyAirBeforeTreatment", 0), new XElement("HumiditySupplyAirAfterTreatment", 0),
                        new XElement("HeatingSupplyHumidification", 0), new XElement("HeatingSupplyDehumidification", 0),
                        new XElement("CoolingSupplyDehumidification", 0), new XElement("CoolingSupplyDehumidificationLatent", 0))))));
                years.Add(new XElement("year", new XAttribute("yearnr", year), local, central));
            }

            // Natural air changes an hour at wind speeds 0, 3 and 6 m/s.
            var infiltration = new XElement("In_And_Exfiltration", rooms.Select(r => new XElement("room", new XAttribute("roomunr", r.Number),
                new[] { 0, 3, 6 }.Select((v, i) => new XElement($"VentilationRate{i + 1}", r.Wind[0] + r.Wind[1] * v + r.Wind[2] * v * v)))));
            var mechanical = new XElement("MechanicalVentilation", rooms.Select(r => new XElement("room", new XAttribute("roomunr", r.Number),
                Enumerable.Range(0, 3).Select(m => new XElement("controlmode", new XAttribute("nr", m + 1),
                    new XElement("SupplyAirflow", r.Flows[m, 0] * 3600), new XElement("ExhaustAirflow", r.Flows[m, 2] * 3600))))));
            var pvPanels = new XElement("PvPanels", panels.Select(p => new XElement("pvPanel", new XAttribute("nr", p.Number),
                new XElement("PvPanelProductName", p.Name), new XElement("PvPanelWattPeak", p.ModuleArea > 0 ? p.PeakPower * p.Area / p.ModuleArea : 0),
                new XElement("PvPanelArea", p.Area), new XElement("PvPanelOrientation", p.Gamma), new XElement("PvPanelSlope", p.Beta),
                // The input numbers not, moderately, strongly ventilated 0, 1, 2; the output 1, 2, 0.
                new XElement("PvPanelVentilation", (p.Ventilation + 1) % 3))));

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
                        mechanical,
                        new XElement("MechanicalUnbalance", new XElement("IsDeclared", 0)),
                        new XElement("InterzonalAirFlow", new XElement("IsDeclared", 0))))),
                    new XElement("CasualGains"),
                    pvPanels,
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
