/*
 * Runs the building shading calculation on a single box room and checks the rewritten parameter
 * file and the two result files. A second test checks that the vertex registry numbers glazing
 * vertices after the room's own vertices. Rows are parsed with the Rows helper of the PV test
 * class.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Moq;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Tests
{
    public class ShadingCalculationTests
    {
        [Fact]
        public void ALoneRoomHasFiveFacesInTheSunWithTheWholeSkyAndItsRoofLitWheneverTheSunIsUp()
        {
            using (var program = new OpenProject(new Construction(), new Construction()))
            {
                program.AddBox(0, 0, 5, 4, 3);
                var mapping = program.Folder;
                // The parameter file is seeded with other values, so the assertion after Calculate
                // proves the calculation rewrites it; "!" marks the header line.
                File.WriteAllText(Path.Combine(mapping, "paramall.i"), "!\tMAXVLKSOP\tMAXVLKSOP2\n5\t12\n");
                var projectData = new NativeProjectData();
                projectData.Init(program.Version, null, program.Version.CurrentVariant);
                var process = new CalculationProcess(Mock.Of<CalculationDefinitionBase>(), program.Version.CurrentVariant, program.Events, program.Version);
                var numbers = new UniqueNumbers(program.Module.Host, process);
                var calculation = new Elements.ExternalSystems.CalculationEngines.ShadingCalculation.ShadingCalculation(CalculationModuleType.BuildingSimulation, projectData, numbers, program.Module, new CalculationProgress(process, 0, 100), new CancelationToken(process), process);

                Assert.True(calculation.Calculate(mapping));

                // The value line sits at index 1, and its second value, 5, matches the five faces
                // listed in schdif.dat.
                Assert.Equal("0\t5", File.ReadAllLines(Path.Combine(mapping, "paramall.i"))[1]);
                var skyAndGround = PvShadingCalculationTests.Rows(Path.Combine(mapping, "schdif.dat"));
                // The box gets five rows, one fewer than its six sides, and every face must see
                // the whole sky.
                Assert.Equal(5, skyAndGround.Length);
                Assert.All(skyAndGround, r => Assert.Equal(1, r[1], 6));
                // The roof is the only face with 0 in column 2. Its column 0 number is the one
                // schdir.dat uses in column 3.
                var roof = skyAndGround.Single(r => r[2] == 0)[0];
                var direct = PvShadingCalculationTests.Rows(Path.Combine(mapping, "schdir.dat"));
                // Column 0 holds the sun position, and only positions with the sun up appear, so
                // the distinct count is the number of such positions. The roof must be fully lit,
                // with 1 in column 4, at each of them.
                var sunsUp = direct.Select(r => r[0]).Distinct().Count();
                Assert.Equal(sunsUp, direct.Count(r => r[3] == roof && r[4] == 1));
                // At each sun position a box shows one or two walls to the sun, never none and
                // never three.
                Assert.All(direct.Where(r => r[3] != roof).GroupBy(r => r[0]), walls => Assert.InRange(walls.Count(), 1, 2));
            }
        }

        [Fact]
        public void GlazingVerticesAreNumberedAfterTheRoomVerticesAlsoWhenTheVertexCountWasReadFirst()
        {
            using (var program = new OpenProject(new Construction(), new Construction()))
            {
                program.AddBox(0, 0, 5, 4, 3);
                var process = new CalculationProcess(Mock.Of<CalculationDefinitionBase>(), program.Version.CurrentVariant, program.Events, program.Version);
                var numbers = new UniqueNumbers(program.Module.Host, process);
                var vertices = program.Version.Geometry.Vertices;

                // Reading MaxUniqueVertexIndex first must not shift the numbering. With, say, 8
                // room vertices, glazing numbers start at 9, the same glazing and vertex get 9
                // again, and the next vertex gets 10.
                Assert.Equal(vertices.Count, numbers.MaxUniqueVertexIndex);
                Assert.Equal(vertices.Count + 1, numbers.GetUniqueGlazingVertexNumber(1, vertices[0]));
                Assert.Equal(vertices.Count + 1, numbers.GetUniqueGlazingVertexNumber(1, vertices[0]));
                Assert.Equal(vertices.Count + 2, numbers.GetUniqueGlazingVertexNumber(1, vertices[1]));
            }
        }
    }
}
