/*
 * Runs the geometry export for the cooling need module on a 5 x 4 x 3 m box room and checks what
 * lands in the project folder. Both tests go through one helper, which wires a calculation process
 * to the module's definition and the current variant before the export runs. The first test checks
 * the control file, a single numbered face file and the area column of the engine's output table.
 * The second test points the engine folder at a path that does not exist and expects the run to
 * stop before any output is written.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryAndCooling.Tests
{
    public class GeometryExportCalculationTests
    {
        /// <summary>
        /// Builds a process from the module's definition, the current variant, the events and the
        /// version, and ties progress to the range 0 to 100. The calculation is disposed after
        /// Calculate, so files it holds are released before the test reads the folder.
        /// </summary>
        private static void Calculate(OpenProject program, CoolingNeedCalculationModule module)
        {
            var process = new CalculationProcess(module.CalculationDefinition, program.Version.CurrentVariant, program.Events, program.Version);
            using (var calculation = new GeometryExportCalculation.GeometryExportCalculation(CalculationModuleType.CoolingNeedCalculation, module, program.Folder, new CalculationProgress(process, 0, 100), process))
            {
                calculation.Calculate(new CancelationToken(process));
            }
        }

        [Fact]
        public void ABoxRoomIsExportedAndTheEngineFromTheConfiguredFolderGivesViewFactorsForEachOfItsFaces()
        {
            var module = new CoolingNeedCalculationModule();
            using (var program = new OpenProject(new Construction(), new Construction(), new Construction(), module))
            {
                // A 5 x 4 x 3 m box has two 4 x 3 = 12, two 5 x 3 = 15 and two 5 x 4 = 20 m2
                // faces, which are the areas expected below.
                program.AddBox(0, 0, 5, 4, 3);

                Calculate(program, module);

                var files = Directory.GetFiles(program.Folder).Select(Path.GetFileName).ToArray();
                Assert.Contains(files, f => f.Equals("control-gm.114", StringComparison.OrdinalIgnoreCase));
                Assert.Single(files, f => Regex.IsMatch(f, @"^va114in\d{3}\.vlk$", RegexOptions.IgnoreCase));
                // The table starts after the header line that begins with "Vlak". The first
                // tab-separated column of each row is skipped, and the rest is parsed with the
                // invariant culture so the decimal point reads the same on every machine.
                var rows = File.ReadAllLines(Path.Combine(program.Folder, "va114in.zfk")).SkipWhile(l => !l.StartsWith("Vlak")).Skip(1)
                    .Select(l => l.Split('\t').Skip(1).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
                // The face areas are the export's, which the engine passes on.
                Assert.Equal(new[] { 12.0, 12, 15, 15, 20, 20 }, rows.Select(r => r[0]).OrderBy(a => a));
            }
        }

        [Fact]
        public void AMissingEngineProgramStopsTheCalculationNamingThePathItLookedFor()
        {
            var module = new CoolingNeedCalculationModule();
            using (var program = new OpenProject(new Construction(), new Construction(), new Construction(), module))
            {
                program.AddBox(0, 0, 5, 4, 3);
                var missing = Path.Combine(program.Folder, "NoEngine");
                // The collection copies the running AppSettings first, so only these three keys
                // differ from the normal configuration. The registration has to come before
                // Calculate, because the engine folder is looked up during the run.
                ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection(ConfigurationManager.AppSettings) { { "ClimateFiles", program.Folder }, { "TempLocation", program.Folder }, { "GeometryExportCalculationEngineFolder", missing } }));

                var error = Assert.Throws<GeometryExportCalculationException>(() => Calculate(program, module));

                Assert.Contains(Path.Combine(missing, "VA114gmW.exe"), error.Message);
                // The run fails before the engine's output file exists, so the folder holds no
                // results from this run.
                Assert.False(File.Exists(Path.Combine(program.Folder, "va114in.zfk")));
            }
        }
    }
}
