/*
 * Tests the shading calculation and its numbering of geometry on an OpenProject that holds one box
 * room. The first test writes a parameter file into the project folder. It then builds native
 * project data, a calculation process and UniqueNumbers from the same project version, runs the
 * calculation into that folder and reads the output rows back through
 * PvShadingCalculationTests.Rows. The other two tests build only a CalculationProcess and
 * UniqueNumbers and check that the number ranges given to different kinds of item do not overlap
 * and do not change when asked again.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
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
                // Written before Calculate, which rewrites this file: its second line starts as 5
                // and 12 and must read 0 and 5 afterwards.
                File.WriteAllText(Path.Combine(mapping, "paramall.i"), "!\tMAXVLKSOP\tMAXVLKSOP2\n5\t12\n");
                var projectData = new NativeProjectData();
                projectData.Init(program.Version, null, program.Version.CurrentVariant);
                var process = new CalculationProcess(Mock.Of<CalculationDefinitionBase>(), program.Version.CurrentVariant, program.Events, program.Version);
                var numbers = new UniqueNumbers(program.Module.Host, process);
                var calculation = new Elements.ExternalSystems.CalculationEngines.ShadingCalculation.ShadingCalculation(CalculationModuleType.BuildingSimulation, projectData, numbers, program.Module, new CalculationProgress(process, 0, 100), new CancelationToken(process), process);

                Assert.True(calculation.Calculate(mapping));

                Assert.Equal("0\t5", File.ReadAllLines(Path.Combine(mapping, "paramall.i"))[1]);
                // Column 1 must be 1 to six decimals in each of the five rows, and the roof is the
                // only row whose column 2 is 0; its column 0 identifies the roof in the direct
                // file.
                var skyAndGround = PvShadingCalculationTests.Rows(Path.Combine(mapping, "schdif.dat"));
                Assert.Equal(5, skyAndGround.Length);
                Assert.All(skyAndGround, r => Assert.Equal(1, r[1], 6));
                var roof = skyAndGround.Single(r => r[2] == 0)[0];
                var direct = PvShadingCalculationTests.Rows(Path.Combine(mapping, "schdir.dat"));
                // Each distinct value in column 0 of the direct file counts as one sun position,
                // and the roof rows with column 4 equal to 1 must match that count.
                var sunsUp = direct.Select(r => r[0]).Distinct().Count();
                Assert.Equal(sunsUp, direct.Count(r => r[3] == roof && r[4] == 1));
                // Apart from the roof, each sun position lists one or two faces, since a sun
                // direction can face at most two adjacent walls of a box.
                Assert.All(direct.Where(r => r[3] != roof).GroupBy(r => r[0]), walls => Assert.InRange(walls.Count(), 1, 2));
            }
        }

        [Fact]
        public void ShadingPartsAndPvPanelsAreNumberedAfterTheWindowFrames()
        {
            using (var program = new OpenProject(new Construction(), new Construction()))
            {
                // Face 1 of the cell gets a window construction so that at least one part is a
                // window and is given a frame number.
                var wall = program.AddBox(0, 0, 5, 4, 3).Cell.Faces[1].BuildingPart;
                var glass = new Construction();
                glass.Data.Type = NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType.Window;
                program.Add(glass);
                var geometry = program.Version.Geometry;
                using (program.Area.Start("Glass wall and canopies"))
                {
                    wall.HasConstruction = true;
                    wall.Construction = glass;
                    for (var i = 0; i < 6; i++)
                    {
                        // Six triangular shading faces at roof height, west of the box, give six
                        // shading parts to number.
                        geometry.CreateShadingFace(new[] { new Vertex(geometry, -2, i, 3), new Vertex(geometry, -1, i, 3), new Vertex(geometry, -1, i + 1, 3) });
                    }
                    program.Area.Commit();
                }
                var panel = program.AddPvPanel(1, 1, 3.5);
                var process = new CalculationProcess(Mock.Of<CalculationDefinitionBase>(), program.Version.CurrentVariant, program.Events, program.Version);
                var numbers = new UniqueNumbers(program.Module.Host, process);
                var parts = program.Module.Host.BuildingParts;

                // Collects each number from the four schemes: building parts, frames of window
                // parts only, shading parts and the panel; any overlap would make Distinct shrink
                // the list.
                var used = parts.Select(numbers.GetUniqueBuildingPartNumber)
                    .Concat(parts.Where(p => p.GetConstruction(process).ConstructionType == Plugin.Framework.ConstructionType.Window).Select(numbers.GetUniqueFrameNumber))
                    .Concat(program.Version.ShadingParts.Select(numbers.GetUniqueShadingPartNumber))
                    .Concat(new[] { numbers.GetUniquePvPanelVlkNumber(panel) }).ToList();
                Assert.Equal(used.Count, used.Distinct().Count());
                // The panel's number is last in the list, and GetPvPanel must map it back to the
                // same instance.
                Assert.Same(panel, numbers.GetPvPanel(used.Last()));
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

                // Reading the vertex count before any glazing number is asked for must not shift
                // where glazing numbers start.
                Assert.Equal(vertices.Count, numbers.MaxUniqueVertexIndex);
                Assert.Equal(vertices.Count + 1, numbers.GetUniqueGlazingVertexNumber(1, vertices[0]));
                // Asking again for the same window and vertex returns the number already given,
                // not a new one.
                Assert.Equal(vertices.Count + 1, numbers.GetUniqueGlazingVertexNumber(1, vertices[0]));
                Assert.Equal(vertices.Count + 2, numbers.GetUniqueGlazingVertexNumber(1, vertices[1]));
            }
        }
    }
}
