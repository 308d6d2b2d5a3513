// Stand-in for the heat loss engine WvBerekening.exe: reads the exported HeatLossInput.xml and writes the output and error files the project's importer reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace WvBerekening
{
    internal static class Program
    {
        // Heat capacity of air per volume flow, W per dm3/s per K.
        private const double AirHeatCapacity = 1.2;
        private const double DefaultOutsideTemperature = -10;
        private const double DefaultDesignTemperature = 20;
        private const double GroundTemperature = 10;
        // The infiltration where no Qv10 is given, and the building decree's ventilation per m2 of floor (times the ambition factor).
        private const double InfiltrationAirChangeRate = 0.2;
        private const double VentilationPerFloorArea = 0.9;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: WvBerekening <input.xml> [2017|2023]");
                return -2;
            }
            XDocument input;
            try
            {
                input = Load(args[0]);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return -2;
            }

            var heatLoss = input.Root;
            var directory = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            var baseName = Path.GetFileNameWithoutExtension(args[0]);
            var settings = heatLoss.Element("Settings");
            var outputPath = Path.Combine(directory, (string)settings?.Element("XmlOutput") ?? baseName + "Output.xml");
            var errorsPath = Path.Combine(directory, (string)settings?.Element("XmlErrors") ?? baseName + "Errors.xml");
            var reportPath = Path.Combine(directory, "WarmteverliesUitvoer.txt");
            var method = args.Length > 1 ? args[1] : "2023";

            var errors = new XElement("Errors");
            var report = new StringBuilder();
            XDocument output = null;
            int exitCode = 0;
            try
            {
                output = method == "2017" ? Calculation2017.Calculate(heatLoss, report) : Calculate2023(heatLoss, report);
            }
            catch (Exception e)
            {
                errors.Add(new XElement("Error", new XElement("Type", "Error"), new XElement("Txt", e.Message), new XElement("Description", e.ToString())));
                exitCode = -1;
            }

            try
            {
                new XDocument(errors).Save(errorsPath);
                if (output != null)
                {
                    output.Save(outputPath);
                    File.WriteAllText(reportPath, report.ToString());
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return -3;
            }
            return exitCode;
        }

        /// <summary>The exporter declares standalone="true", which XML readers refuse, so the declaration is left out.</summary>
        internal static XDocument Load(string path)
        {
            return XDocument.Parse(Regex.Replace(File.ReadAllText(path), @"^\s*<\?xml[^>]*\?>", ""));
        }

        internal static double? Dbl(XElement parent, string name)
        {
            var value = (string)parent?.Element(name);
            return double.TryParse(value, NumberStyles.Float, Inv, out var result) ? result : (double?)null;
        }

        internal static int? Int(XElement parent, string name)
        {
            var value = (string)parent?.Element(name);
            return int.TryParse(value, NumberStyles.Integer, Inv, out var result) ? result : (int?)null;
        }

        internal static XElement Info(XElement heatLoss)
        {
            var info = new XElement("Info", heatLoss.Element("Info")?.Elements());
            info.Add(new XElement("Calculation", "WvBerekening stand-in 1.0"));
            return info;
        }

        /// <summary>Opaque: 1 / (Rc + Rsi + Rse); transparent: the glazing's U-value.</summary>
        internal static Dictionary<int, double> UValues(XElement constructions, string idName = "Id")
        {
            var uValues = new Dictionary<int, double>();
            foreach (var construction in constructions?.Elements("Construction") ?? Enumerable.Empty<XElement>())
            {
                var id = Int(construction, idName);
                if (id == null)
                {
                    continue;
                }
                var rc = Dbl(construction, "RcValue");
                var uValue = Dbl(construction, "UValueGlass") ?? construction.Descendants("UValue").Select(x => Dbl(x.Parent, "UValue")).FirstOrDefault() ?? (rc != null ? 1 / (rc.Value + 0.17) : 0);
                uValues[id.Value] = uValue;
            }
            return uValues;
        }

        /// <summary>
        /// Transmission through one area: net area x U x the temperature difference with what lies behind it. The two methods number
        /// the sides differently: 2017 has 2 another room, 4 an unheated building, 7 the ground (with its own equivalent U);
        /// 2023 has 2 and 4 another room, 7 the ground.
        /// </summary>
        internal static (double Area, double U, double Behind, double Transmission, bool Imaginary) AreaLoss(XElement area, double inside, double outside,
            Dictionary<int, double> roomTemperatures, Dictionary<int, double> uValues, bool method2017, Sums sums)
        {
            var a = Dbl(area, "NetArea") ?? Dbl(area, "OutsideArea") ?? 0;
            var imaginary = Int(area, "Imaginary") == 1;
            var constructionNumber = Int(area, "ConstrucNr");
            var u = !imaginary && constructionNumber != null && uValues.TryGetValue(constructionNumber.Value, out var found) ? found : 0;
            var adjacent = Int(area, "Adjacent") ?? 1;
            var otherRoom = Int(area, "RoomNumber");
            var heated = adjacent == 2 || (!method2017 && adjacent == 4);
            double behind;
            if (heated)
            {
                behind = otherRoom != null && roomTemperatures.TryGetValue(otherRoom.Value, out var t) ? t : inside;
            }
            else if (adjacent == 3)
            {
                behind = Dbl(area, "Temperature") ?? outside;
            }
            else if (adjacent == 7)
            {
                behind = GroundTemperature;
                u = method2017 && !imaginary ? Dbl(area, "Uequiv") ?? u : u;
            }
            else if (adjacent >= 4)
            {
                behind = (inside + outside) / 2;
            }
            else
            {
                behind = outside;
            }
            var transmission = a * u * (inside - behind);
            sums.PartsArea += a;
            if (heated)
            {
                sums.Heated += transmission;
            }
            else if (adjacent == 5)
            {
                sums.Adjacent += transmission;
            }
            else if (adjacent == 7)
            {
                sums.Soil += transmission;
            }
            else if (adjacent >= 4)
            {
                sums.Unheated += transmission;
            }
            else
            {
                sums.Outside += transmission;
            }
            return (a, u, behind, transmission, imaginary);
        }

        internal class Sums
        {
            public double Outside, Heated, Unheated, Soil, Adjacent, Infiltration, Ventilation, Reheat, Area, Volume, PartsArea;
            public double Transmission => Outside + Heated + Unheated + Soil + Adjacent;
            public double Basic => Transmission + Infiltration + Ventilation;
            public double Total => Basic + Reheat;

            public void Add(Sums other)
            {
                Outside += other.Outside; Heated += other.Heated; Unheated += other.Unheated; Soil += other.Soil; Adjacent += other.Adjacent;
                Infiltration += other.Infiltration; Ventilation += other.Ventilation; Reheat += other.Reheat; Area += other.Area; Volume += other.Volume;
            }
        }

        internal static double PerUnit(double value, double unit) => unit > 0 ? value / unit : 0;

        /// <summary>
        /// The room's supplied air in dm3/s: per entry the building decree's flow, that times the ambition factor, or the flow
        /// given (units 0 dm3/s, 2 m3/h, 3 air changes an hour, 6 m3/s); exhaust entries take air out, not in.
        /// </summary>
        private static double VentilationFlow2023(XElement room, Sums sums)
        {
            double flow = 0;
            foreach (var ventilation in room.Element("RoomVentilations")?.Elements("RoomVentilation").Where(v => Int(v, "SupplyOrExhaust") != 1) ?? Enumerable.Empty<XElement>())
            {
                var rate = Dbl(ventilation, "FlowRate") ?? 0;
                switch (Int(ventilation, "MethodFlowRate"))
                {
                    case 1: flow += VentilationPerFloorArea * sums.Area; break;
                    case 2: flow += VentilationPerFloorArea * (Dbl(ventilation, "Factor") ?? 1) * sums.Area; break;
                    default:
                        var unit = Int(ventilation, "UnitFlowRate");
                        flow += unit == 0 ? rate : unit == 2 ? rate / 3.6 : unit == 3 ? rate * sums.Volume / 3.6 : unit == 6 ? rate * 1000
                            : throw new InvalidDataException($"Unknown flow rate unit {unit}.");
                        break;
                }
            }
            return flow;
        }

        private static XDocument Calculate2023(XElement heatLoss, StringBuilder report)
        {
            var uValues = UValues(heatLoss.Element("Constructions"));
            var buildings = heatLoss.Element("Buildings")?.Elements("Building").Where(b => Int(b, "Skip") != 1).ToArray() ?? new XElement[0];
            var roomTemperatures = buildings.SelectMany(b => b.Element("Rooms")?.Elements("Room") ?? Enumerable.Empty<XElement>())
                .Where(r => Int(r, "Id") != null)
                .GroupBy(r => Int(r, "Id").Value)
                .ToDictionary(g => g.Key, g => Dbl(g.First(), "DesignTemperature") ?? DefaultDesignTemperature);

            var buildingsOut = new XElement("Buildings");
            var roomsOut = new XElement("Rooms");
            report.AppendLine("Warmteverlies (stand-in engine)");
            report.AppendLine($"Project: {(string)heatLoss.Element("Info")?.Element("Project")}");

            var supplyTemperatures = heatLoss.Element("VentilationSystems")?.Elements("VentilationSystem").Where(v => Int(v, "Id") != null && Dbl(v, "SupplyTemperature") != null)
                .GroupBy(v => Int(v, "Id").Value).ToDictionary(g => g.Key, g => Dbl(g.First(), "SupplyTemperature").Value) ?? new Dictionary<int, double>();

            foreach (var building in buildings)
            {
                var outside = Dbl(building, "OutsideTemperature") ?? DefaultOutsideTemperature;
                var buildingArea = building.Element("Rooms")?.Elements("Room").Where(r => Int(r, "Skip") != 1).Sum(r => Dbl(r, "NetArea") ?? 0) ?? 0;
                var subIsso = Int(building, "Type") == 1 ? 1 : 2;
                var buildingSums = new Sums();
                report.AppendLine();
                report.AppendLine($"Building {(string)building.Element("Description")}  outside temperature {outside.ToString(Inv)} C");

                foreach (var room in building.Element("Rooms")?.Elements("Room").Where(r => Int(r, "Skip") != 1) ?? Enumerable.Empty<XElement>())
                {
                    var inside = Dbl(room, "DesignTemperature") ?? DefaultDesignTemperature;
                    var dT = inside - outside;
                    var sums = new Sums { Area = Dbl(room, "NetArea") ?? 0 };
                    sums.Volume = Dbl(room, "NetVolume") ?? sums.Area * 2.6;
                    var areasOut = new XElement("Areas");

                    foreach (var area in room.Element("Areas")?.Elements("Area") ?? Enumerable.Empty<XElement>())
                    {
                        var (a, u, adjacentTemperature, transmission, imaginary) = AreaLoss(area, inside, outside, roomTemperatures, uValues, false, sums);
                        areasOut.Add(new XElement("Area",
                            new XElement("Id", (string)area.Element("Id")),
                            new XElement("Imaginary", imaginary ? 1 : 0),
                            new XElement("Total",
                                new XElement("Area", a),
                                new XElement("UValue", u),
                                new XElement("Temperature", adjacentTemperature),
                                new XElement("CorrectionFactor", PerUnit(inside - adjacentTemperature, dT)),
                                new XElement("Transmission", transmission))));
                    }

                    // Infiltration by the building's specific Qv10 (dm3/s per m2) or its measured Qv10 shared by floor area.
                    var qv10 = Int(building, "MethodQV10") == 2 ? Dbl(building, "QV10Specific") * sums.Area
                        : Int(building, "MethodQV10") == 1 ? Dbl(building, "QV10Value") * PerUnit(sums.Area, buildingArea) : null;
                    var infiltrationFlow = qv10 ?? InfiltrationAirChangeRate * sums.Volume / 3.6;
                    sums.Infiltration = AirHeatCapacity * infiltrationFlow * dT;
                    var ventilationTemperature = supplyTemperatures.TryGetValue(Int(room, "VentilationSystemId") ?? -1, out var supplied) ? supplied : outside;
                    var ventilationFlow = VentilationFlow2023(room, sums);
                    sums.Ventilation = AirHeatCapacity * ventilationFlow * (inside - ventilationTemperature);
                    sums.Reheat = (Dbl(room, "SpecificReheatFactor") ?? 0) * sums.Area;
                    buildingSums.Add(sums);

                    var roomOut = new XElement("Room",
                        new XElement("Id", (string)room.Element("Id")),
                        new XElement("SubIsso", subIsso),
                        new XElement("Type", (string)room.Element("Type") ?? "1"),
                        new XElement("Temperature", inside),
                        new XElement("AirTemperature", inside),
                        new XElement("NetAreaNEN2580", sums.Area),
                        new XElement("NetVolumeNEN2580", sums.Volume),
                        new XElement("Total",
                            new XElement("HasNoPowerCalculated", 0),
                            new XElement("Basic", sums.Basic),
                            new XElement("Extra", sums.Reheat),
                            new XElement("Total", sums.Total),
                            new XElement("StatisticalIndicator1", PerUnit(sums.Total, sums.Area)),
                            new XElement("StatisticalIndicator2", PerUnit(sums.Total, sums.Volume)),
                            new XElement("Area", sums.PartsArea),
                            new XElement("Transmission", sums.Transmission),
                            new XElement("TransmissionOutside", sums.Outside),
                            new XElement("TransmissionHeated", sums.Heated),
                            new XElement("TransmissionUnheated", sums.Unheated),
                            new XElement("TransmissionSoil", sums.Soil),
                            new XElement("TransmissionAdjacent", sums.Adjacent),
                            new XElement("Infiltration", sums.Infiltration),
                            new XElement("HeatGain", 0),
                            new XElement("Ventilation", sums.Ventilation),
                            new XElement("OperatingRestrictions", sums.Reheat)),
                        new XElement("Infiltration",
                            new XElement("InfiltrationRate", PerUnit(infiltrationFlow * 3.6, sums.Volume)),
                            new XElement("NetVolumeInfiltration", sums.Volume),
                            new XElement("VolumeFlow", infiltrationFlow)),
                        new XElement("TotalVentilation",
                            new XElement("Ventilation",
                                new XElement("Type", 0),
                                new XElement("FlowRate", ventilationFlow),
                                new XElement("UnitFlowRate", 0),
                                new XElement("Origin", 0),
                                new XElement("Temperature", ventilationTemperature),
                                new XElement("Power", sums.Ventilation)),
                            new XElement("Total", sums.Ventilation)),
                        new XElement("HeatUp", new XElement("OperationSchedule", 0), new XElement("Total", sums.Reheat)),
                        new XElement("SystemLosses", new XElement("SystemLossesRoom", 0)),
                        areasOut);
                    var ventilationSystem = Int(room, "VentilationSystemId");
                    if (ventilationSystem != null)
                    {
                        roomOut.Add(new XElement("VentilationSystemId", ventilationSystem.Value));
                    }
                    roomsOut.Add(roomOut);
                    report.AppendLine($"  Room {(string)room.Element("RoomNumber") ?? (string)room.Element("Id")} {(string)room.Element("Description")}: " +
                                      $"{inside.ToString(Inv)} C, transmission {sums.Transmission.ToString("0", Inv)} W, infiltration {sums.Infiltration.ToString("0", Inv)} W, " +
                                      $"ventilation {sums.Ventilation.ToString("0", Inv)} W, total {sums.Total.ToString("0", Inv)} W");
                }

                // Heat flows between rooms of one building cancel out in the building's total.
                var shell = buildingSums.Outside + buildingSums.Unheated + buildingSums.Soil + buildingSums.Adjacent + buildingSums.Infiltration + buildingSums.Ventilation;
                var total = shell + buildingSums.Reheat;
                buildingsOut.Add(new XElement("Building",
                    new XElement("Id", (string)building.Element("Id")),
                    new XElement("Type", (string)building.Element("Type") ?? "1"),
                    new XElement("OutsideTemperature", outside),
                    new XElement("UsableArea", buildingSums.Area),
                    new XElement("Total",
                        new XElement("Basic", shell),
                        new XElement("Extra", buildingSums.Reheat),
                        new XElement("Total", total),
                        new XElement("StatisticalIndicator1", PerUnit(total, buildingSums.Area)),
                        new XElement("StatisticalIndicator2", PerUnit(total, buildingSums.Volume))),
                    new XElement("BoilerThermalPower",
                        new XElement("TransmissionOutside", buildingSums.Outside),
                        new XElement("TransmissionUnheated", buildingSums.Unheated),
                        new XElement("TransmissionSoil", buildingSums.Soil),
                        new XElement("TransmissionAdjacent", buildingSums.Adjacent),
                        new XElement("Infiltration", buildingSums.Infiltration),
                        new XElement("HeatGain", 0),
                        new XElement("Basic", shell),
                        new XElement("Ventilation", buildingSums.Ventilation),
                        new XElement("OperatingRestrictions", buildingSums.Reheat),
                        new XElement("Extra", buildingSums.Reheat),
                        new XElement("BuildingshellPower", total),
                        new XElement("AdditionalFloorHeating", 0),
                        new XElement("AdditionalWallHeating", 0),
                        new XElement("AdditionalCeilingHeating", 0),
                        new XElement("AdditionalPreHeating", 0),
                        new XElement("AdditionalHeatloss", 0),
                        new XElement("SystemLosses", 0),
                        new XElement("HeatGainVentilation", 0),
                        new XElement("Total", total),
                        new XElement("StatisticalIndicator1", PerUnit(total, buildingSums.Area)),
                        new XElement("StatisticalIndicator2", PerUnit(total, buildingSums.Volume)))));
                report.AppendLine($"  Building total {total.ToString("0", Inv)} W ({PerUnit(total, buildingSums.Area).ToString("0.0", Inv)} W/m2)");
            }

            var ventilationSystems = new XElement("Ventilationsystems");
            foreach (var system in heatLoss.Element("VentilationSystems")?.Elements("VentilationSystem") ?? Enumerable.Empty<XElement>())
            {
                // The input numbers supply 1, exhaust 2, both 3, natural supply 4, natural exhaust 5; the output numbers extraction 1, supply 2, both 3.
                var type = Int(system, "Type");
                var outType = type == 1 || type == 4 ? 2 : type == 3 ? 3 : 1;
                var systemOut = new XElement("Ventilationsystem", new XElement("Id", (string)system.Element("Id")), new XElement("Type", outType));
                var supplyTemperature = Dbl(system, "SupplyTemperature");
                if (supplyTemperature != null)
                {
                    systemOut.Add(new XElement("SupplyTemperature", supplyTemperature.Value));
                }
                ventilationSystems.Add(systemOut);
            }

            return new XDocument(new XDeclaration("1.0", "utf-8", "true"),
                new XElement("HeatLoss",
                    Info(heatLoss),
                    new XElement("ProjectSettings", heatLoss.Element("ProjectSettings")?.Elements()),
                    buildingsOut,
                    roomsOut,
                    ventilationSystems));
        }
    }
}
