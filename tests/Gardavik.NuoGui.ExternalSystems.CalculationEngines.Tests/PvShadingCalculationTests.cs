/*
 * Runs the PV shading calculation on a project with one block and two PV panels, then reads back
 * the tab-separated files it writes into the project folder. The native project data is
 * initialised first, and one calculation process is shared by the number registry, the progress
 * and the cancellation token. The test then checks, for each panel, that the direct-sun rows and
 * the sky fraction fit where that panel stands.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Moq;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Tests
{
    public class PvShadingCalculationTests
    {
        [Fact]
        public void APanelOnTheRoofSeesEverySunAndTheWholeSkyWhileAPanelAtTheFootOfTheWestWallLosesTheMorningSun()
        {
            using (var program = new OpenProject(new Construction(), new Construction()))
            {
                program.AddBox(0, 0, 10, 10, 10);
                var onRoof = program.AddPvPanel(4.5, 4.5, 10.5);
                // This panel stands close to the ground beside the block, at its west wall by the
                // test name, so the block takes away part of its sky and sun.
                var atWestWall = program.AddPvPanel(-1.5, 4.5, 0.1);
                var mapping = program.Folder;
                var projectData = new NativeProjectData();
                projectData.Init(program.Version, null, program.Version.CurrentVariant);
                var process = new CalculationProcess(Mock.Of<CalculationDefinitionBase>(), program.Version.CurrentVariant, program.Events, program.Version);
                var numbers = new UniqueNumbers(program.Module.Host, process);
                var calculation = new PvShadingCalculation(projectData, numbers, program.Module, new CalculationProgress(process, 0, 100), new CancelationToken(process), process);

                Assert.True(calculation.Calculate(mapping));

                var direct = Rows(Path.Combine(mapping, "pv_schdir.dat"));
                // Output rows name panels by the numbers UniqueNumbers hands out, not by the panel
                // objects, so both panels are looked up in the same registry the calculation used.
                var roof = numbers.GetUniquePvPanelVlkNumber(onRoof);
                var wall = numbers.GetUniquePvPanelVlkNumber(atWestWall);
                var roofLit = direct.Where(r => r[3] == roof).ToList();
                Assert.NotEmpty(roofLit);
                Assert.All(roofLit, r => Assert.Equal(1, r[4]));
                var wallLit = direct.Where(r => r[3] == wall).ToList();
                // Column 1 is read as a direction in degrees. The wall panel must get sun from the
                // 240–300 band, but no sun from 60–120 that is lower than 80 in column 2 may reach
                // it, because the block stands on that side.
                Assert.Contains(wallLit, r => r[1] > 240 && r[1] < 300);
                Assert.DoesNotContain(wallLit, r => r[1] > 60 && r[1] < 120 && r[2] < 80);
                var diffuse = Rows(Path.Combine(mapping, "pv_schdif.dat"));
                Assert.Equal(1, diffuse.Single(r => r[0] == roof)[1], 6);
                // The wall hides part of the sky, so the fraction must fall below the roof's 1 and
                // still stay well above 0.
                Assert.InRange(diffuse.Single(r => r[0] == wall)[1], 0.3, 0.9);
            }
        }

        /// <summary>
        /// Turns a result file into one numeric row per line and skips lines that start with "!".
        /// Invariant culture keeps "." as the decimal sign whatever the machine's locale, so
        /// "3\t0.5" becomes [3, 0.5]. A field that is not a number throws FormatException.
        /// </summary>
        internal static double[][] Rows(string file)
        {
            return File.ReadAllLines(file).Where(l => !l.StartsWith("!")).Select(l => l.Split('\t').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
        }
    }
}
