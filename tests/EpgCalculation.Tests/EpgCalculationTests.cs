using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Xunit;
using Xunit.Abstractions;

namespace EpgCalculation.Tests
{
    public class EpgCalculationTests
    {
        private readonly ITestOutputHelper _output;

        public EpgCalculationTests(ITestOutputHelper output)
        {
            _output = output;
        }

        private static CalculationHasEndedEventArgs Run(Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgCalculation calculation)
        {
            CalculationHasEndedEventArgs ended = null;
            using (var done = new ManualResetEventSlim())
            {
                calculation.CalculationHasExited += (sender, e) => { ended = e; done.Set(); };
                calculation.Calculate();
                done.Wait(TimeSpan.FromMinutes(1));
            }
            return ended;
        }

        [Fact]
        public void ABoxHouseIsExportedCalculatedByTheEpgEngineAndItsResultsImported()
        {
            var log = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log);
            using (var program = new OpenProject())
            {
                var room = program.AddBox(10, 6, 3);
                var variant = program.Version.CurrentVariant;
                var dhw = room.GetActualEmissionDhw(variant);
                dhw.UsedForKitchen = dhw.UsedForBathroom = true;
                dhw.Distribution = program.DhwDistribution;
                room.GetActualEmission(variant).EmissionDevices.Add(new EmissionDevice { Type = EmissionDeviceType.Heating, SubtypeHeating = EmissionDeviceTypeHeating.LocalElectricHeating });
                var calculation = new Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgCalculation(program.Version, "nl-NL");

                var ended = Run(calculation);

                foreach (var e in log.GetEvents())
                    _output.WriteLine(e.RenderedMessage + " " + e.ExceptionObject);
                foreach (var error in calculation.Results.ErrorManager.Errors)
                    _output.WriteLine(error.ToString());
                foreach (var file in Directory.GetFiles(Path.GetDirectoryName(calculation.ExportFilePath)))
                    _output.WriteLine(file);
                Assert.NotNull(ended);
                Assert.True(ended.HasSucceeded);
            }
        }
    }
}
