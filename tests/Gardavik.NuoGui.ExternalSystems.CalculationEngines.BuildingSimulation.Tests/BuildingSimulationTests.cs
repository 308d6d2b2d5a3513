using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Xunit;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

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

        [Fact]
        public void ABoxRoomWithEquipmentIsExportedRunThroughTheEngineAndTheEngineResultsImportedOnTheRoom()
        {
            var module = new BuildingSimulationModule();
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module))
            {
                var box = program.AddBox(0, 0, 5, 4, 3);
                var variant = program.Version.CurrentVariant;
                foreach (var part in box.GetBuildingParts())
                {
                    var area = part.GetArea(box, AreaType.CentreToCentreDimensions, variant);
                    part.SetArea(null, AreaType.ExternalDimensions, area, variant);
                    part.SetArea(null, AreaType.InternalDimensionsBelowPlenum, area, variant);
                }
                foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
                {
                    box.SetVolume(type, (VolumeInMeter3)60, variant);
                }
                program.AddEquipment(box, 100);
                program.Building.HasUserDefinedBuildingDimensions = true;
                program.Building.BuildingHeight = (LengthInMeter)3;
                var process = new CalculationProcess(module.CalculationDefinition, variant, program.Events, program.Version);
                process.Init();

                process.StartCalculationAsync().GetAwaiter().GetResult();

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
                Assert.True(results.SystemHeatSupply > 0);
                Assert.Equal((double)heating.Element("HeatingEnergy"), results.SystemHeatSupply, 6);
                Assert.Equal((double)heating.Element("HeatingPower"), results.MaximumSystemHeatSupply.Value, 6);
                // The room's 100 W of equipment, on all hours, reaches the engine and comes back in each hour's results.
                var hours = module.Host.Rooms.Single().GetResultData<DetailedRoomResults>(process).HourlyResults.Values;
                Assert.Equal(366 * 24, hours.Count);
                Assert.All(hours, hour => Assert.Equal(100, (double)hour.InternalHeatGainDevices, 3));
            }
        }
    }
}
