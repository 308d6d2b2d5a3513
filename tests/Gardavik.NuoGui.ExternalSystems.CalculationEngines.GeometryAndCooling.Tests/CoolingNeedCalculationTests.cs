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

        private static CoolingNeedRoomResults Calculate(OpenProject program, CoolingNeedCalculationModule module)
        {
            var process = new CalculationProcess(module.CalculationDefinition, program.Version.CurrentVariant, program.Events, program.Version);
            process.Init();
            process.StartCalculationAsync().GetAwaiter().GetResult();
            return module.Host.Rooms.Single().GetResultData<CoolingNeedRoomResults>(process);
        }

        [Fact]
        public void ABoxRoomIsExportedRunThroughTheEngineFromItsFolderAndItsPeakLoadRisesByTheEquipmentAddedToIt()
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

                var without = Calculate(program, module);
                program.AddEquipment(box, 500);
                var with = Calculate(program, module);

                var input = XDocument.Load(Path.Combine(((CoolingNeedCalculationDefinition)module.CalculationDefinition).MappingDirPath, "CoolingNeedInput.xml")).Descendants("Room").Single();
                Assert.Equal(6, input.Elements("Area").Count());
                Assert.Equal(20, (double)input.Element("FloorArea"), 6);
                // 500 W of equipment, on at all hours, adds its 500 W to the room's peak.
                Assert.Equal((double)without.MaxCoolingNeed + 500, (double)with.MaxCoolingNeed, 6);
                Assert.Equal((double)with.MaxCoolingNeed / 20, (double)with.MaxCoolingNeedPerSquareMeter, 6);
            }
        }
    }
}
