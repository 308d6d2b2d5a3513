using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation;
using Xunit;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryAndCooling.Tests
{
    public class CoolingNeedCalculationTests
    {
        private static Construction Opaque(ConstructionType type)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            construction.Data.OpaqueConstructionData.IsLayered = false;
            return construction;
        }

        [Fact]
        public void ABoxRoomIsExportedRunThroughTheEngineFromItsFolderAndItsPeakLoadImportedPerSquareMetreOfFloor()
        {
            var module = new CoolingNeedCalculationModule();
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
                var process = new CalculationProcess(module.CalculationDefinition, variant, program.Events, program.Version);
                process.Init();

                process.StartCalculationAsync().GetAwaiter().GetResult();

                var folder = ((CoolingNeedCalculationDefinition)module.CalculationDefinition).MappingDirPath;
                var input = XDocument.Load(Path.Combine(folder, "CoolingNeedInput.xml")).Descendants("Room").Single();
                Assert.Equal(6, input.Elements("Area").Count());
                Assert.Equal(20, (double)input.Element("FloorArea"), 6);
                var output = XDocument.Load(Path.Combine(folder, "CoolingNeedInputOutput.xml")).Descendants("ForRoomTotal").Single();
                var results = module.Host.Rooms.Single().GetResultData<CoolingNeedRoomResults>(process);
                Assert.Equal((double)output.Element("CoolingLoadMax"), (double)results.MaxCoolingNeed, 6);
                Assert.True((double)results.MaxCoolingNeed > 0);
                Assert.Equal((double)results.MaxCoolingNeed / 20, (double)results.MaxCoolingNeedPerSquareMeter, 6);
                Assert.Equal((int)output.Element("TimeMax"), results.HourOfDay);
            }
        }
    }
}
