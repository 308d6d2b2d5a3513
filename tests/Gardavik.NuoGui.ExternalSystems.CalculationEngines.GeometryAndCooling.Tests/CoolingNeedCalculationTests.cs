/*
 * Runs the cooling need calculation module end to end on one open project and checks the result it
 * imports or the input file it writes. Each test opens a project with non-layered floor, flat roof
 * and wall constructions, adds a 5 x 4 x 3 m box room and runs the calculation once for a
 * baseline. It then changes one setting on the room or the project and runs again on the same
 * project. It compares the room's peak cooling need between runs, or reads CoolingNeedInput.xml
 * from the definition's mapping folder. The last test checks only how per-area results aggregate,
 * without a project.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryAndCooling.Tests
{
    public class CoolingNeedCalculationTests
    {
        /// <summary>
        /// Builds a construction of the given type marked as not layered, so a test only needs its
        /// type.
        /// </summary>
        private static Construction Opaque(ConstructionType type)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            construction.Data.OpaqueConstructionData.IsLayered = false;
            return construction;
        }

        /// <summary>
        /// A new process is made for every run, so one open project can be calculated again after
        /// each change. Single makes this usable only while the host holds exactly one room.
        /// </summary>
        private static CoolingNeedRoomResults Calculate(OpenProject program, CoolingNeedCalculationModule module)
        {
            var process = new CalculationProcess(module.CalculationDefinition, program.Version.CurrentVariant, program.Events, program.Version);
            process.Init();
            process.StartCalculationAsync().GetAwaiter().GetResult();
            return module.Host.Rooms.Single().GetResultData<CoolingNeedRoomResults>(process);
        }

        /// <summary>
        /// The constructions are thrown away here; a test that must reuse one, such as the wall,
        /// builds the project itself.
        /// </summary>
        private static OpenProject Open(CoolingNeedCalculationModule module) =>
            new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module);

        [Fact]
        public void ABoxRoomIsExportedRunThroughTheEngineFromItsFolderAndItsPeakLoadRisesByTheEquipmentAddedToIt()
        {
            var module = new CoolingNeedCalculationModule();
            using (var program = Open(module))
            {
                // The 5 x 4 x 3 box has a 20 m2 floor and 60 m3 of air, the figures the assertions
                // below use.
                var box = program.AddMeasuredBox(5, 4, 3);
                var without = Calculate(program, module);
                program.AddEquipment(box, 500);
                var with = Calculate(program, module);

                // The box is exported as six areas: four walls, floor and roof. Its floor area is
                // 5 x 4 = 20 m2.
                var input = XDocument.Load(Path.Combine(((CoolingNeedCalculationDefinition)module.CalculationDefinition).MappingDirPath, "CoolingNeedInput.xml")).Descendants("Room").Single();
                Assert.Equal(6, input.Elements("Area").Count());
                Assert.Equal(20, (double)input.Element("FloorArea"), 6);
                // 500 W of equipment, on at all hours, adds its 500 W to the room's peak.
                Assert.Equal((double)without.MaxCoolingNeed + 500, (double)with.MaxCoolingNeed, 6);
                // The per-area peak is the peak over the 20 m2 floor, so 520 W over 20 m2 would
                // give 26 W/m2.
                Assert.Equal((double)with.MaxCoolingNeed / 20, (double)with.MaxCoolingNeedPerSquareMeter, 6);
            }
        }
    
        [Fact]
        public void TheRoomsInfiltrationCountsAlikeInEachUnitItIsGivenIn()
        {
            var module = new CoolingNeedCalculationModule();
            using (var program = Open(module))
            {
                var box = program.AddMeasuredBox(5, 4, 3);
                // This one infiltration object is changed in place by the local function, so each
                // call overwrites the previous flow and unit before recalculating.
                var infiltration = box.GetActualVentilation(program.Version.CurrentVariant).Infiltration.FlowRateCoolingNeed;
                var without = (double)Calculate(program, module).MaxCoolingNeed;
                // The type is switched once, before any flow rate is set, so every run below gives
                // the infiltration as an amount.
                infiltration.TypeForCoolingNeed = InfiltrationTypeCoolingNeed.InfiltrationAmount;
                double MaxCoolingNeed(double flow, FlowRateUnit unit)
                {
                    infiltration.FlowRate.FlowRate = flow;
                    infiltration.FlowRate.Unit = unit;
                    return (double)Calculate(program, module).MaxCoolingNeed;
                }

                // 20 dm3/s: in the 60 m3 room 1.2 air changes an hour, on its 20 m2 floor 1 dm3/s a m2.
                var perSecond = MaxCoolingNeed(20, FlowRateUnit.DeciMeter3PerSec);
                // 20 dm3/s of warm outside air must raise the peak by more than 20 W over the
                // baseline.
                Assert.True(perSecond > without + 20);
                // The three ways of stating the same 20 dm3/s must give the same peak to six
                // decimals.
                Assert.Equal(perSecond, MaxCoolingNeed(1.2, FlowRateUnit.PerHour), 6);
                Assert.Equal(perSecond, MaxCoolingNeed(1, FlowRateUnit.DeciMeter3PerSecPerMeter2Floor), 6);
            }
        }

        [Fact]
        public void TheProjectsDesignOutsideTemperaturesSetTheRoomsPeakLoad()
        {
            var module = new CoolingNeedCalculationModule();
            using (var program = Open(module))
            {
                program.AddMeasuredBox(5, 4, 3);
                // The design outside temperature type is changed on the project's climate, not on
                // the room, and each run uses the type set just before it.
                var climate = program.Version.Environment.Climate.ClimateCoolingNeedCalculation;
                climate.DesignOutsideTemperatureType = DesignOutsideTemperatureType.Nen5060RefTo5;
                var mild = (double)Calculate(program, module).MaxCoolingNeed;
                climate.DesignOutsideTemperatureType = DesignOutsideTemperatureType.Nen5060RefTo1;

                // The second type must raise the peak by more than 10 W over the first.
                Assert.True((double)Calculate(program, module).MaxCoolingNeed > mild + 10);
            }
        }

        [Fact]
        public void ADoorInAWallOfTheWallsOwnMakeLeavesThePeakLoadAsItWasItsAreaCountingOnce()
        {
            var module = new CoolingNeedCalculationModule();
            // The wall construction is kept so the door can be placed in a wall of that same
            // construction.
            var wall = Opaque(ConstructionType.Wall);
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), wall, module))
            {
                var box = program.AddMeasuredBox(5, 4, 3);
                var without = (double)Calculate(program, module).MaxCoolingNeed;
                program.AddDoor(box, wall);

                var with = (double)Calculate(program, module).MaxCoolingNeed;
                var areas = XDocument.Load(Path.Combine(((CoolingNeedCalculationDefinition)module.CalculationDefinition).MappingDirPath, "CoolingNeedInput.xml")).Descendants("Area");
                // Seven areas: the box's six faces and the door.
                Assert.Equal(7, areas.Count());
                // The door's area replaces part of the wall's, so the peak load must not change.
                Assert.Equal(without, with, 6);
            }
        }

        [Fact]
        public void AWallToARoomOfAnotherBuildingCarriesThatRoomsSummerDesignTemperature()
        {
            var module = new CoolingNeedCalculationModule();
            var wall = Opaque(ConstructionType.Wall);
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), wall, module))
            {
                // The 5 x 4 x 3 neighbour sits in a second building and shares the box's east
                // wall.
                var neighbour = program.AddNeighbourInOtherBuilding(program.AddMeasuredBox(5, 4, 3), 5, 4, 3, wall);
                var summer = neighbour.GetActualRoomRequirements(program.Version.CurrentVariant).Conditions.DesignTemperaturesSummer;
                // The default must be switched off, or the 26 C set next is not used.
                summer.HasDefaultTemperature = false;
                summer.TemperatureDay = (AirTemperature)26;
                // This run is made by hand because the project now has two rooms, and Calculate's
                // Single would throw.
                var process = new CalculationProcess(module.CalculationDefinition, program.Version.CurrentVariant, program.Events, program.Version);
                process.Init();
                process.StartCalculationAsync().GetAwaiter().GetResult();

                // Single requires exactly one exported area whose Adjacent element holds 5.
                var shared = XDocument.Load(Path.Combine(((CoolingNeedCalculationDefinition)module.CalculationDefinition).MappingDirPath, "CoolingNeedInput.xml")).Descendants("Area").Single(a => (int)a.Element("Adjacent") == 5);
                Assert.Equal(26, (double?)shared.Element("Temperature"));
            }
        }

        [Fact]
        public void TheRoomsPermittedTemperatureRiseLowersItsPeakLoadByTheHeatThatNoLongerFlowsIn()
        {
            var module = new CoolingNeedCalculationModule();
            using (var program = Open(module))
            {
                var box = program.AddMeasuredBox(5, 4, 3);
                var without = (double)Calculate(program, module).MaxCoolingNeed;
                // These parameters are changed in place by the local function, so each call sets a
                // new rise and recalculates.
                var parameters = box.GetActualRoomRequirements(program.Version.CurrentVariant).Conditions.OtherDesignParameters;
                double MaxCoolingNeed(double rise)
                {
                    parameters.HasPermittedTemperatureRiseSummer = true;
                    parameters.PermittedTemperatureRiseSummer = (AirTemperature)rise;
                    return (double)Calculate(program, module).MaxCoolingNeed;
                }

                // The drop in peak for a 1 K permitted rise must exceed 10 W.
                var once = without - MaxCoolingNeed(1);
                Assert.True(once > 10);
                // A 2 K rise must lower the peak by exactly twice as much, so the saving grows
                // linearly with the rise.
                Assert.Equal(2 * once, without - MaxCoolingNeed(2), 6);
            }
        }

        [Fact]
        public void TheCoolingNeedPerFloorAreaOfSeveralZonesAggregatesToTheirMean()
        {
            // Zones of 100 and 300 W/m2 give 200 W/m2 for the building; a sum would grow with the number of zones.
            Assert.Equal(200, new CoolingNeedPerAreaResultsDefinition().GetAggregatedValue(new[] { 100.0, 300.0 }).Value, 6);
        }
    }
}
