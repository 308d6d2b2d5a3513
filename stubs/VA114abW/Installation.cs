// Stand-in for the building simulation engine VA114abW.exe: the installation the project exports (air handling units in
// va114in.tch and va114in.bdf, water nets in distinv.dat, PV panels in va114inpv.*) and what it supplies hour by hour.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VA114abW
{
    internal static partial class Program
    {
        /// <summary>Heat capacity of air per volume, J/(m3 K): a flow in m3/s times this gives W/K.</summary>
        private const double AirVolumetricHeat = 1200;

        private class Ahu
        {
            public int Id, HeatingNet, CoolingNet, Recovery, Mode;
            public bool Present, HeatingCoil, CoolingCoil;
            public double HeatingPower, CoolingPower, Efficiency, FanRise;
            public double[] Day = new double[0], Night = new double[0];
            public double[,] Schedule = new double[9, 24];
            public List<AhuHour> Hours = new List<AhuHour>();
        }

        private class AhuHour
        {
            public DateTime Time;
            public double Curve, Supply, Return, SupplyFlow, ExhaustFlow, Heating, Cooling, Fan, Outside;
        }

        private class Net
        {
            public int Id;
            public bool Heating;
            public double Supply, Return;
            public double[] Day = new double[0], Night = new double[0];
            public List<double[]> Hours = new List<double[]>();
        }

        private class Panel
        {
            public int Number;
            public string Name;
            public double Area, Gamma, Beta, PeakPower, ModuleArea, Reduction;
            public int Ventilation;
        }

        /// <summary>One block per unit: its id, whether it is present, its coils and heat recovery, supply air curves and fan rise; the operation schedule from va114in.bdf.</summary>
        private static Dictionary<int, Ahu> ReadAhus(string[] alg)
        {
            var ahus = new Dictionary<int, Ahu>();
            var path = Find(DataLine(alg, "Filenaam technische installatie") ?? "va114in.tch");
            var lines = path == null ? new string[0] : File.ReadAllLines(path);
            Ahu ahu = null;
            for (var i = 0; i + 1 < lines.Length; i++)
            {
                var comment = lines[i].Trim();
                var data = Numbers(lines[i + 1]);
                if (comment == "- Id luchtbehandeling" && data.Length > 0)
                {
                    ahus[(int)data[0]] = ahu = new Ahu { Id = (int)data[0] };
                }
                else if (ahu == null || data.Length == 0)
                {
                }
                else if (comment == "ICEIS (0/1)")
                {
                    ahu.Present = data[0] == 1;
                }
                else if (comment.StartsWith("ICEVW") && data.Length >= 6)
                {
                    ahu.HeatingCoil = data[0] == 1;
                    ahu.CoolingCoil = data[1] == 1;
                    ahu.Recovery = (int)data[5];
                }
                else if (comment.StartsWith("QCEVWMX"))
                {
                    ahu.HeatingPower = data[0];
                }
                else if (comment.StartsWith("QCEKLMX") && comment.Contains("TWBAT2A"))
                {
                    ahu.CoolingPower = data[0];
                }
                else if (comment == "- Warmwaternet verwarmingsbatterij")
                {
                    ahu.HeatingNet = (int)data[0];
                }
                else if (comment == "- Koudwaternet koelbatterij")
                {
                    ahu.CoolingNet = (int)data[0];
                }
                else if (comment.StartsWith("EFFWWT"))
                {
                    ahu.Efficiency = data[0];
                }
                else if (comment.StartsWith("PF1M2") && data.Length >= 4)
                {
                    ahu.FanRise = data[3];
                }
                else if (comment.StartsWith("ISTKPT") && lines[i - 1].StartsWith("Dag:"))
                {
                    ahu.Day = data.Skip(1).ToArray();
                }
                else if (comment.StartsWith("ISTKPT") && lines[i - 1].StartsWith("Nacht:"))
                {
                    ahu.Night = data.Skip(1).ToArray();
                }
            }
            var bdf = Find(DataLine(alg, "Filenaam bedrijfsvoering") ?? "va114in.bdf");
            var schedules = bdf == null ? new string[0] : File.ReadAllLines(bdf);
            for (var i = 0; i + 1 < schedules.Length; i++)
            {
                var id = Numbers(schedules[i + 1]);
                if (schedules[i].Trim() == "Id luchtbehandeling" && id.Length == 1 && ahus.TryGetValue((int)id[0], out var unit))
                {
                    unit.Schedule = Table(schedules, i);
                }
            }
            return ahus;
        }

        /// <summary>
        /// One hour of a unit in its operation mode (1 day, 2 night curve, 0 off): outside air, through heat recovery (bypassed
        /// where that brings it nearer the curve) and the supply fan, is heated or cooled to the curve's supply temperature as
        /// far as its coils' powers reach.
        /// </summary>
        private static void AhuStep(Ahu ahu, List<Room> rooms, Dictionary<int, double> previous, Weather w, DateTime time, int dayType)
        {
            ahu.Mode = ahu.Present ? (int)ahu.Schedule[dayType - 1, time.Hour] : 0;
            var served = ahu.Mode == 1 || ahu.Mode == 2 ? rooms.Where(r => r.Ahu == ahu.Id).ToList() : new List<Room>();
            var supplyFlow = served.Sum(r => r.Flows[ahu.Mode - 1, 0]);
            var exhaustFlow = served.Sum(r => r.Flows[ahu.Mode - 1, 2]);
            var weights = served.Sum(r => r.Flows[ahu.Mode - 1, 2]) > 0 ? served.Select(r => r.Flows[ahu.Mode - 1, 2]) : served.Select(r => 1.0);
            var returnAir = served.Count > 0 ? served.Zip(weights, (r, f) => previous[r.Number] * f).Sum() / weights.Sum() : w.Temperature;
            if (double.IsNaN(returnAir))
            {
                returnAir = w.Temperature;
            }
            var curve = Interpolate(ahu.Mode == 2 ? ahu.Night : ahu.Day, w.Temperature) ?? w.Temperature;
            var air = w.Temperature;
            if (ahu.Recovery != 0)
            {
                var recovered = w.Temperature + ahu.Efficiency * (returnAir - w.Temperature);
                // With a bypass (-1) the curve is met where it lies between outside and recovered air, else the nearer of the two is taken.
                air = ahu.Recovery == 1 ? recovered
                    : (curve - w.Temperature) * (curve - recovered) <= 0 ? curve
                    : Math.Abs(recovered - curve) < Math.Abs(w.Temperature - curve) ? recovered : w.Temperature;
            }
            air += ahu.FanRise;
            var capacity = AirVolumetricHeat * supplyFlow;
            var heating = ahu.HeatingCoil && air < curve ? Limit(capacity * (curve - air), ahu.HeatingPower) : 0;
            var cooling = ahu.CoolingCoil && air > curve ? Limit(capacity * (air - curve), ahu.CoolingPower) : 0;
            ahu.Hours.Add(new AhuHour
            {
                Time = time, Curve = curve, Supply = capacity > 0 ? air + (heating - cooling) / capacity : curve, Return = returnAir,
                SupplyFlow = supplyFlow, ExhaustFlow = exhaustFlow, Heating = heating, Cooling = cooling, Fan = capacity * ahu.FanRise, Outside = w.Temperature
            });
        }

        /// <summary>A power in W limited to an installed power; none given (0) limits nothing.</summary>
        private static double Limit(double power, double installed) => installed > 0 ? Math.Min(power, installed) : power;

        /// <summary>A curve of (outside temperature, supply temperature) pairs, linear between its points and level beyond them.</summary>
        private static double? Interpolate(double[] curve, double outside)
        {
            if (curve.Length < 2)
            {
                return null;
            }
            var points = Enumerable.Range(0, curve.Length / 2).Select(i => (X: curve[2 * i], Y: curve[2 * i + 1])).OrderBy(p => p.X).ToList();
            if (outside <= points[0].X)
            {
                return points[0].Y;
            }
            for (var i = 1; i < points.Count; i++)
            {
                if (outside <= points[i].X)
                {
                    return points[i - 1].Y + (points[i].Y - points[i - 1].Y) * (outside - points[i - 1].X) / (points[i].X - points[i - 1].X);
                }
            }
            return points[points.Count - 1].Y;
        }

        /// <summary>Warm and cold water nets: id, design supply and return temperature, day and night curves.</summary>
        private static List<Net> ReadNets()
        {
            var nets = new List<Net>();
            var path = Find("distinv.dat");
            var lines = path == null ? new string[0] : File.ReadAllLines(path);
            Net net = null;
            for (var i = 0; i + 2 < lines.Length; i++)
            {
                var comment = lines[i].Trim();
                var data = Numbers(lines[i + 1]);
                if (comment.StartsWith("- Id ") && data.Length > 0)
                {
                    nets.Add(net = new Net { Id = (int)data[0], Heating = comment == "- Id warmwaternet" });
                }
                else if (net != null && comment.StartsWith("- Aanvoer- en retourtemperatuur") && data.Length >= 2)
                {
                    net.Supply = data[0];
                    net.Return = data[1];
                }
                else if (net != null && comment.StartsWith("-Stooklijn"))
                {
                    var curve = Numbers(lines[i + 2]).Skip(1).ToArray();
                    if (comment.StartsWith("-Stooklijn dag"))
                    {
                        net.Day = curve;
                    }
                    else
                    {
                        net.Night = curve;
                    }
                }
            }
            return nets;
        }

        /// <summary>
        /// One hour of a net: supply at its curve (night curve while all its rooms run at night), return below (or, cooling,
        /// above) it by the design difference times the share of the connected devices' and coils' power in use.
        /// </summary>
        private static void NetStep(Net net, List<Room> rooms, IEnumerable<Ahu> ahus, double outside, int dayType, int hour)
        {
            var connected = rooms.SelectMany(r => r.Devices.Where(d => (net.Heating ? d.HeatingNet : d.CoolingNet) == net.Id).Select(d => (Room: r, Device: d))).ToList();
            var night = connected.Count > 0 && connected.All(c => c.Room.Local[dayType - 1, hour] == 2);
            var supply = Interpolate(night ? net.Night : net.Day, outside) ?? net.Supply;
            double load = 0, power = 0;
            foreach (var (room, device) in connected)
            {
                var last = room.Hours[room.Hours.Count - 1];
                var total = room.Devices.Sum(d => net.Heating ? d.HeatingPower : d.CoolingPower);
                var own = net.Heating ? device.HeatingPower : device.CoolingPower;
                load += total > 0 ? (net.Heating ? last.Heat : last.Cool) * own / total : 0;
                power += own;
            }
            foreach (var ahu in ahus.Where(a => (net.Heating ? a.HeatingNet : a.CoolingNet) == net.Id && a.Hours.Count > 0))
            {
                load += net.Heating ? ahu.Hours[ahu.Hours.Count - 1].Heating : ahu.Hours[ahu.Hours.Count - 1].Cooling;
                power += net.Heating ? ahu.HeatingPower : ahu.CoolingPower;
            }
            var share = power > 0 ? Math.Min(1, load / power) : 0;
            net.Hours.Add(new[] { supply, supply, supply - (net.Supply - net.Return) * share });
        }

        /// <summary>Panels from va114inpv.vlk (area and orientation), their types from va114inpv.typ and va114inpv.prod (peak power, module size, reduction, build).</summary>
        private static List<Panel> ReadPanels()
        {
            var types = new Dictionary<int, (string Name, double[] Data)>();
            var prod = Find("va114inpv.prod");
            var lines = prod == null ? new string[0] : File.ReadAllLines(prod);
            for (var i = 2; i < lines.Length; i++)
            {
                var data = Numbers(lines[i]);
                if (data.Length == 7)
                {
                    types[(int)data[0]] = (lines[i - 2].Trim(), data);
                }
            }
            var typeOf = DataRows(Find("va114inpv.typ"), 2).Where(v => v.Length == 2).ToDictionary(v => (int)v[0], v => (int)v[1]);
            var panels = new List<Panel>();
            foreach (var v in DataRows(Find("va114inpv.vlk"), 5).Where(v => v.Length == 5 + (int)v[4]))
            {
                if (typeOf.TryGetValue((int)v[0], out var id) && types.TryGetValue(id, out var type))
                {
                    panels.Add(new Panel
                    {
                        Number = (int)v[0], Area = v[1], Gamma = v[2], Beta = v[3], Name = type.Name, PeakPower = type.Data[1],
                        ModuleArea = type.Data[2] * type.Data[3] / 1e6, Reduction = type.Data[4] == 1 ? type.Data[5] : 0, Ventilation = (int)type.Data[6]
                    });
                }
            }
            return panels;
        }

        /// <summary>
        /// What the panels yield in an hour, Wh: area x irradiance x efficiency (peak power per module area at 1000 W/m2),
        /// less the reduction fraction where one is given.
        /// </summary>
        private static double PanelYield(IEnumerable<Panel> panels, Weather w, DateTime time, double latitude, double groundReflection) =>
            panels.Sum(p => p.ModuleArea > 0
                ? p.Area * Irradiance(w.Radiation, time, latitude, p.Gamma, p.Beta, groundReflection) * p.PeakPower / (1000 * p.ModuleArea) * (1 - p.Reduction)
                : 0);

        /// <summary>A week schedule after the line at <paramref name="from"/>: rows 1-7 Monday to Sunday, 8 holiday, 9 day off, 24 hours each.</summary>
        private static double[,] Table(string[] lines, int from)
        {
            var table = new double[9, 24];
            var start = from < 0 ? -1 : Array.FindIndex(lines, from, l => l.StartsWith("\\|/"));
            foreach (var row in start < 0 ? Enumerable.Empty<double[]>() : lines.Skip(start + 1).Take(9).Select(Numbers).Where(v => v.Length == 25 && v[0] >= 1 && v[0] <= 9))
            {
                for (var h = 0; h < 24; h++)
                {
                    table[(int)row[0] - 1, h] = row[h + 1];
                }
            }
            return table;
        }
    }
}
