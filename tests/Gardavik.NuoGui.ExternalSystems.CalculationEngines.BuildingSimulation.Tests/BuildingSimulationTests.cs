using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Tests
{
    public class BuildingSimulationTests
    {
        private static Construction Opaque(ConstructionType type)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            construction.Data.OpaqueConstructionData.IsLayered = false;
            return construction;
        }

        private static OpenProject Open(BuildingSimulationModule module) =>
            new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module);

        /// <summary>A room of 5 x 4 x 3 m (60 m3) in a building as high.</summary>
        private static Room AddBox(OpenProject program)
        {
            program.Building.HasUserDefinedBuildingDimensions = true;
            program.Building.BuildingHeight = (LengthInMeter)3;
            return program.AddMeasuredBox(5, 4, 3);
        }

        private static CalculationProcess Calculate(OpenProject program, BuildingSimulationModule module)
        {
            var process = new CalculationProcess(module.CalculationDefinition, program.Version.CurrentVariant, program.Events, program.Version);
            process.Init();
            process.StartCalculationAsync().GetAwaiter().GetResult();
            return process;
        }

        [Fact]
        public void ABoxRoomIsExportedRunThroughTheEngineAndItsEquipmentLowersTheHeatingImportedOnTheRoom()
        {
            var module = new BuildingSimulationModule();
            using (var program = Open(module))
            {
                var box = AddBox(program);
                var without = module.Host.Rooms.Single().GetResultData<RoomResults>(Calculate(program, module)).SystemHeatSupply;
                program.AddEquipment(box, 100);
                var process = Calculate(program, module);

                var folder = ((BuildingSimulationCalculationDefinition)module.CalculationDefinition).MappingDirPath;
                var room = File.ReadAllLines(Path.Combine(folder, "va114in001.vtr"));
                Assert.Equal("1", room[Array.IndexOf(room, "IUVNR") + 1].Trim());
                Assert.Equal(60, double.Parse(room[Array.IndexOf(room, "Inhoud (m3)") + 1], CultureInfo.InvariantCulture), 6);
                Assert.Equal(6, File.ReadAllLines(Path.Combine(folder, "va114in001.typ")).Count(line => line.Trim().Length > 0 && char.IsDigit(line.Trim()[0])));

                var output = XDocument.Load(Path.Combine(folder, "uitvoer.xml")).Descendants("RoomResults").Single().Elements("room").Single();
                var results = module.Host.Rooms.Single().GetResultData<RoomResults>(process);
                Assert.NotNull(results);
                Assert.Equal(20, results.FloorArea, 6);
                Assert.Equal((double)output.Element("Temperatures").Element("TotalPeriod").Element("Air").Element("Max"), results.MaximumIndoorAirTemperature, 6);
                var heating = output.Element("Energy").Element("RoomTotal");
                Assert.Equal((double)heating.Element("HeatingEnergy"), results.SystemHeatSupply, 6);
                Assert.Equal((double)heating.Element("HeatingPower"), results.MaximumSystemHeatSupply.Value, 6);
                // The room's 100 W of equipment, on all hours, reaches the engine and comes back in each hour's results; it
                // saves heating, at most its own 100 W x 8784 h.
                var hours = module.Host.Rooms.Single().GetResultData<DetailedRoomResults>(process).HourlyResults.Values;
                Assert.Equal(366 * 24, hours.Count);
                Assert.All(hours, hour => Assert.Equal(100, (double)hour.InternalHeatGainDevices, 3));
                Assert.InRange(without - results.SystemHeatSupply, 1, 878.4);
            }
        }

        [Fact]
        public void EveryHourOfADayWithSevenDaysBeforeItGetsThatDaysRunningMeanOutsideTemperature()
        {
            var results = new DetailedCentralSystemResults();
            // Ten days of hours 1 to 24, at 1 C on the first day, 2 C on the second and so on.
            for (var hour = 1; hour <= 10 * 24; hour++)
            {
                results.HourlyResults.Add(new DateTime(1964, 1, 1).AddHours(hour), new HourlyCentralSystemResults { OutsideAirTemperature = (AirTemperature)((hour - 1) / 24 + 1) });
            }
            results.PostProcessResults();

            var days = results.HourlyResults.Where(hour => hour.Key.Day >= 8 && hour.Key.Day <= 10).GroupBy(hour => hour.Key.Date);
            Assert.All(days, day => Assert.NotNull(Assert.Single(day.Select(hour => hour.Value.RunningMeanOutsideAirTemperature).Distinct())));
        }

        [Fact]
        public void ADoorCountsByItsOwnAreaInItsWallAndOfAPoorerMakeRunsCoolerThanTheWallOppositeMakingTheRoomRadiationAsymmetric()
        {
            var module = new BuildingSimulationModule();
            var wall = Opaque(ConstructionType.Wall);
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), wall, module))
            {
                var box = AddBox(program);
                var without = module.Host.Rooms.Single().GetResultData<RoomResults>(Calculate(program, module)).SystemHeatSupply;
                var door = program.AddDoor(box, wall);
                var process = Calculate(program, module);
                var withDoor = module.Host.Rooms.Single().GetResultData<RoomResults>(process).SystemHeatSupply;
                var alike = module.Host.Rooms.Single().GetResultData<AggregatedResultsPerRoom>(process).MaximumWallsRadiationAsymmetry;
                AggregatedResultsPerRoom Results() => module.Host.Rooms.Single().GetResultData<AggregatedResultsPerRoom>(Calculate(program, module));
                var poorer = Opaque(ConstructionType.Door);
                poorer.Data.OpaqueConstructionData.StandardConstruction.RcValue = (HeatResistance)0.2;
                door.Construction = program.Add(poorer);
                var results = Results();

                // A door of the wall's own make takes its area from the wall's: the room loses as much heat as without it.
                Assert.Equal(without, withDoor, 6);
                // Walls all alike face each other at one temperature; the door's 2 m2 in the west wall's 12, at Rc 0.2 to the
                // wall's 2.5, run colder on a cold day. The roof, to outside, and the floor, over a space at 10 C, differ too.
                Assert.Equal(0, alike, 6);
                Assert.InRange(results.MaximumWallsRadiationAsymmetry, 0.3, 10);
                Assert.True(results.MaximumFloorCeilingRadiationAsymmetry > 0.1);
            }
        }

        [Fact]
        public void ThePersonsInARoomRaiseItsCo2AboveOutsideByTheirBreathOverItsVentilationAndItsHumidityByTheirMoisture()
        {
            var module = new BuildingSimulationModule();
            using (var program = Open(module))
            {
                var box = AddBox(program);
                var variant = program.Version.CurrentVariant;
                var infiltration = box.GetActualVentilation(variant).Infiltration.FlowRateBuildingSimulation.FlowRate;
                infiltration.Unit = FlowRateUnit.PerHour;
                (double Co2, double Humidity) Maximum(double airChanges)
                {
                    infiltration.FlowRateAtWindSpeed0 = infiltration.FlowRateAtWindSpeed3 = infiltration.FlowRateAtWindSpeed6 = airChanges;
                    var results = module.Host.Rooms.Single().GetResultData<DetailedRoomResults>(Calculate(program, module));
                    return ((double)results.MaximumCo2Concentration.Value, (double)results.MinimumRelativeAirHumidity.Value);
                }

                var (outside, dry) = Maximum(1);
                // Four persons at all hours, as the organisation screen adds them.
                var persons = new IhgPersons { Data = new IhgPersonsData { Ihg = new IhgPowerPersons { Power = 4, Unit = IhgPowerPersonsUnit.Persons } } };
                var schedule = new FractionSchedule { Data = ScheduleData<Fraction>.CreateSchedule((Fraction)1) };
                box.GetActualOrganization(variant).OrganisationIhg.Groups.Add(new OrganisationGroup { IhgType = IhgType.Persons, IhgPersons = persons, OccupancyPeriod = schedule });
                var (once, humid) = Maximum(1);
                var twice = Maximum(2).Co2;

                // What they breathe out raises the room's CO2 over outside's, by half as much at twice the air change.
                Assert.True(twice > outside + 100);
                Assert.Equal(2, (once - outside) / (twice - outside), 2);
                // Outside air at 70 % comes in and warms: the room is drier at its driest, less so with the persons' moisture.
                Assert.InRange(dry, 20, 60);
                Assert.True(humid > dry + 5, $"{humid} {dry}");
            }
        }
    }
}
