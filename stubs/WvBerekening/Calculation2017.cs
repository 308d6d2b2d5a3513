// Stand-in for the heat loss engine WvBerekening.exe: the output of the 2017 method, computed the same plain way as the 2023 one,
// from the design temperatures, infiltration and ventilation flows that the input gives per room.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using static WvBerekening.Program;

namespace WvBerekening
{
    internal static class Calculation2017
    {
        // The standard figures that the input leaves to the engine: outside and room design temperature, the infiltration
        // where no Qv10 or flow is given, and the building decree's ventilation per m2 of floor (times the ambition factor).
        private const double DefaultOutsideTemperature = -10;
        private const double DefaultDesignTemperature = 20;
        private const double DefaultInfiltrationAirChangeRate = 0.2;
        private const double BuildingDecreeVentilationPerFloorArea = 0.9;
        private const double AirHeatCapacity = 1.2;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static XDocument Calculate(XElement heatLoss, StringBuilder report)
        {
            var settings = heatLoss.Element("ProjectSettings");
            var building = heatLoss.Element("Building") ?? throw new InvalidDataException("The input has no Building.");
            var outside = Dbl(settings, "OutsideTemperature") ?? DefaultOutsideTemperature;
            var uValues = UValues(building.Element("Constructions"), "Number");
            var rooms = building.Elements("Room").Where(r => Int(r, "Skip") != 1 && Int(r, "Number") != null).ToArray();
            var roomTemperatures = rooms.GroupBy(r => Int(r, "Number").Value)
                .ToDictionary(g => g.Key, g => Dbl(g.First(), "DesignTemperature") ?? DefaultDesignTemperature);
            var subIsso = Int(building, "Type") == 1 ? 1 : 2;
            var buildingSums = new Sums();
            var heatedSums = new Sums();
            var zoneSums = new Dictionary<int, Sums>();
            var zoneHeatedSums = new Dictionary<int, Sums>();
            var constructionTotals = new Dictionary<int, double[]>();
            var roomsOut = new XElement("Rooms");
            report.AppendLine("Warmteverlies methode 2017 (stand-in engine)");
            report.AppendLine($"Project: {(string)heatLoss.Element("Info")?.Element("Project")}");
            report.AppendLine($"Buitentemperatuur {outside.ToString(Inv)} C");

            foreach (var room in rooms)
            {
                var inside = Dbl(room, "DesignTemperature") ?? DefaultDesignTemperature;
                var dT = inside - outside;
                var sums = new Sums { Area = Dbl(room, "NetArea") ?? 0 };
                sums.Volume = Dbl(room, "NetVolume") ?? sums.Area * 2.6;
                var partsOut = new XElement("BuildingParts");
                foreach (var area in room.Elements("Area"))
                {
                    var (a, u, behind, transmission, imaginary) = AreaLoss(area, inside, outside, roomTemperatures, uValues, true, sums);
                    partsOut.Add(new XElement("BuildingPart",
                        new XElement("Number", (string)area.Element("Number")),
                        new XElement("Imaginary", imaginary ? 1 : 0),
                        new XElement("Totals",
                            new XElement("Area", a),
                            new XElement("UValue", u),
                            new XElement("Temperature", behind),
                            new XElement("Transmission", transmission),
                            new XElement("CorrectionFactor", PerUnit(inside - behind, dT)))));
                    var construction = Int(area, "ConstrucNr");
                    if (construction != null && !imaginary)
                    {
                        if (!constructionTotals.TryGetValue(construction.Value, out var totals))
                        {
                            constructionTotals[construction.Value] = totals = new double[2];
                        }
                        totals[0] += a;
                        totals[1] += transmission;
                    }
                }
                var infiltrationFlow = InfiltrationFlow(room, sums);
                sums.Infiltration = AirHeatCapacity * infiltrationFlow * dT;
                var ventilation = VentilationFlows(room, sums.Area, outside, roomTemperatures).ToList();
                sums.Ventilation = ventilation.Sum(v => AirHeatCapacity * v.Flow * (inside - v.Temperature));
                sums.Reheat = (Dbl(room, "SpecificReheatFactor") ?? 0) * sums.Area;
                buildingSums.Add(sums);
                var heatingSystem = Int(room, "HeatingSystem") ?? 2;
                if (heatingSystem != 1)
                {
                    heatedSums.Add(sums);
                }
                var zone = Int(room, "ZoneNr") ?? 0;
                if (!zoneSums.ContainsKey(zone))
                {
                    zoneSums[zone] = new Sums();
                    zoneHeatedSums[zone] = new Sums();
                }
                zoneSums[zone].Add(sums);
                if (heatingSystem != 1)
                {
                    zoneHeatedSums[zone].Add(sums);
                }

                roomsOut.Add(new XElement("Room",
                    new XElement("Number", (string)room.Element("Number")),
                    new XElement("DesignTemperature", inside),
                    new XElement("NetArea", sums.Area),
                    new XElement("NetVolume", sums.Volume),
                    new XElement("RoomTotals",
                        new XElement("ReheatFactor", sums.Reheat),
                        new XElement("Transmission", sums.Transmission),
                        new XElement("Ventilation", sums.Infiltration + sums.Ventilation),
                        new XElement("Total", sums.Total),
                        new XElement("StatisticalIndicator1", PerUnit(sums.Total, sums.Area)),
                        new XElement("StatisticalIndicator2", PerUnit(sums.Total, sums.Volume)),
                        new XElement("Area", sums.PartsArea),
                        new XElement("SubIsso", subIsso)),
                    new XElement("VentilationSystem", Int(room, "VentilationSystem") ?? 1),
                    new XElement("HeatingSystem", heatingSystem),
                    new XElement("DifAirTemperature", 0),
                    new XElement("HasAirSupplyInstallation", 0),
                    new XElement("HasQv10", Int(room, "HasQv10") ?? 0),
                    new XElement("VentilationList",
                        VentilationPart(1, infiltrationFlow, 1, outside, sums.Infiltration),
                        ventilation.Select(v => VentilationPart(2, v.Flow, v.Origin, v.Temperature, AirHeatCapacity * v.Flow * (inside - v.Temperature)))),
                    new XElement("HeatUp", new XElement("OperationSchedule", 1)),
                    partsOut));
                report.AppendLine($"Vertrek {(string)room.Element("SNumber") ?? (string)room.Element("Number")} {(string)room.Element("Description")}: {inside.ToString(Inv)} C, " +
                                  $"transmissie {sums.Transmission.ToString("0", Inv)} W, ventilatie {(sums.Infiltration + sums.Ventilation).ToString("0", Inv)} W, totaal {sums.Total.ToString("0", Inv)} W");
            }

            var zoneNumbers = building.Element("CalculationZones")?.Elements("CalculationZone").Select(z => Int(z, "Number")).Where(n => n != null).Select(n => n.Value).ToList() ?? new List<int>();
            var hasZones = zoneNumbers.Count > 0 && zoneNumbers.All(zoneSums.ContainsKey);
            var buildingOut = new XElement("Building",
                new XElement("Type", Int(building, "Type") ?? 1),
                new XElement("AccordanceWithBuildingCode", Int(building, "AccordanceWithBuildingCode") ?? 0),
                new XElement("BuildingCodeControl", Int(building, "BuildingCodeControl") ?? 0),
                new XElement("SlabOnGround", Int(building, "SlabOnGround") ?? 0),
                new XElement("ZoneOutput", hasZones ? 1 : 0),
                Totals("BuildingTotals", buildingSums, heatedSums),
                RequiredPower(buildingSums));
            if (hasZones)
            {
                buildingOut.Add(new XElement("Zones", zoneNumbers.Select(n => new XElement("Zone",
                    new XElement("Number", n), Totals("Totals", zoneSums[n], zoneHeatedSums[n]), RequiredPower(zoneSums[n])))));
            }
            buildingOut.Add(roomsOut);
            var constructions = building.Element("Constructions")?.Elements("Construction").ToDictionary(c => Int(c, "Number") ?? 0, c => Int(c, "Type") ?? 1) ?? new Dictionary<int, int>();
            buildingOut.Add(new XElement("Constructions", constructionTotals.Select(kv => new XElement("Construction",
                new XElement("UNumber", kv.Key),
                new XElement("Type", constructions.TryGetValue(kv.Key, out var type) ? type : 1),
                new XElement("Area", kv.Value[0]),
                new XElement("Transmission", kv.Value[1])))));

            var shell = ShellTotal(buildingSums);
            report.AppendLine($"Gebouw: totaal {shell.ToString("0", Inv)} W");
            return new XDocument(new XDeclaration("1.0", "utf-8", "true"),
                new XElement("HeatLoss",
                    Info(heatLoss),
                    new XElement("ProjectSettings",
                        new XElement("VersionPublications", Int(settings, "VersionPublications") ?? 1),
                        new XElement("StandardOutsideTemperature", Int(settings, "StandardOutsideTemperature") ?? 1),
                        new XElement("OutsideTemperature", outside)),
                    buildingOut));
        }

        /// <summary>Heat flows between the rooms inside cancel out in a total over several rooms.</summary>
        private static double ShellTotal(Sums sums) =>
            sums.Outside + sums.Unheated + sums.Soil + sums.Adjacent + sums.Infiltration + sums.Ventilation + sums.Reheat;

        private static XElement Totals(string name, Sums sums, Sums heated)
        {
            var total = ShellTotal(sums);
            return new XElement(name,
                new XElement("ReheatFactor", sums.Reheat),
                new XElement("Transmission", sums.Outside + sums.Unheated + sums.Soil + sums.Adjacent),
                new XElement("Ventilation", sums.Infiltration + sums.Ventilation),
                new XElement("Total", total),
                new XElement("StatisticalIndicator1", PerUnit(total, sums.Area)),
                new XElement("StatisticalIndicator2", PerUnit(total, sums.Volume)),
                new XElement("TotalHeatedArea", heated.Area),
                new XElement("TotalHeatedVolume", heated.Volume),
                new XElement("TotalArea", sums.Area),
                new XElement("TotalVolume", sums.Volume));
        }

        private static XElement RequiredPower(Sums sums) =>
            new XElement("BoilerThermalpower2017",
                new XElement("TransmissionOutside", sums.Outside),
                new XElement("TransmissionUnheated", sums.Unheated),
                new XElement("TransmissionAdjacent", sums.Adjacent),
                new XElement("TransmissionSoil", sums.Soil),
                new XElement("Infiltration", sums.Infiltration),
                new XElement("Ventilation", sums.Ventilation),
                new XElement("OperatingRestrictions", sums.Reheat),
                new XElement("Total", ShellTotal(sums)));

        /// <summary>Infiltration in dm3/s: the room's Qv10 (dm3/s per m2 of floor) or its infiltration flow, else the standard air changes.</summary>
        private static double InfiltrationFlow(XElement room, Sums sums)
        {
            var qv10 = Int(room, "MaxQv10") == 1 ? null : Dbl(room, "Qv10");
            var flow = Dbl(room, "InfiltrationFlowRate");
            return qv10 != null ? qv10.Value * sums.Area
                : flow != null ? Flow(flow.Value, Int(room, "UnitInfiltrationFlowRate"), sums.Area)
                : DefaultInfiltrationAirChangeRate * sums.Volume / 3.6;
        }

        /// <summary>
        /// The room's ventilation flows in dm3/s with their origin and the temperature they enter at: the building decree's
        /// flow or the room's flow, and each detailed flow (origin 1 outside, 2 the air handling unit, 3 another room, 4 a
        /// given temperature). Mechanical supply enters at the heating coil's or the heat recovery's temperature.
        /// </summary>
        private static IEnumerable<(double Flow, int Origin, double Temperature)> VentilationFlows(XElement room, double area, double outside,
            Dictionary<int, double> roomTemperatures)
        {
            var supply = Dbl(room, "SupplyTemperature") ?? Dbl(room, "TemperatureAfterRecovery") ?? outside;
            var origin = room.Element("HeatRecovery") != null ? 2 : 1;
            var flow = Dbl(room, "VentilationFlowRate");
            if (Int(room, "BuildingCode") == 1)
            {
                yield return (BuildingDecreeVentilationPerFloorArea * (Dbl(room, "AmbitionFactor") ?? 1) * area, origin, origin == 2 ? supply : outside);
            }
            else if (flow != null)
            {
                yield return (Flow(flow.Value, Int(room, "UnitVentilationFlowRate"), area), origin, origin == 2 ? supply : outside);
            }
            foreach (var ventilation in room.Elements("Ventilation"))
            {
                var from = Int(ventilation, "Origin") ?? 1;
                var other = Int(ventilation, "RoomNumber");
                var temperature = from == 2 ? supply
                    : from == 3 && other != null && roomTemperatures.TryGetValue(other.Value, out var t) ? t
                    : from == 4 ? Dbl(ventilation, "Temperature") ?? outside
                    : outside;
                yield return (Flow(Dbl(ventilation, "FlowRate") ?? 0, Int(ventilation, "UnitFlowRate"), area), from, temperature);
            }
        }

        /// <summary>A flow in dm3/s from the input's units: 1 m3/h, 3 m3/s, 4 m3/s and 5 dm3/s per m2 of floor.</summary>
        private static double Flow(double value, int? unit, double floorArea)
        {
            switch (unit)
            {
                case 1: return value / 3.6;
                case 3: return value * 1000;
                case 4: return value * 1000 * floorArea;
                case 5: return value * floorArea;
                default: throw new InvalidDataException($"Unknown flow rate unit {unit}.");
            }
        }

        private static XElement VentilationPart(int type, double flow, int origin, double temperature, double power) =>
            new XElement("VentilationPart",
                new XElement("Type", type),
                new XElement("FlowRate", flow),
                new XElement("UnitFlowRate", 13),
                new XElement("Origin", origin),
                new XElement("Temperature", temperature),
                new XElement("Total", power),
                new XElement("Calculate", 1));
    }
}
