using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
using Xunit;
namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    public class ResultsAndLibraryProbe
    {
        [Theory]
        [InlineData(typeof(ResultsDailyGraphUserControl))]
        [InlineData(typeof(ResultsFrequencyTemperatureUserControl))]
        [InlineData(typeof(ResultsProductivityUserControl))]
        [InlineData(typeof(ResultsAtgUserControl))]
        [InlineData(typeof(ResultsEnergyDemandProfileUserControl))]
        [InlineData(typeof(ResultsTemperatureStatisticsUserControl))]
        [InlineData(typeof(TextReportOutputUserControl))]
        public void Probe(Type type)
        {
            using (var host = new ScreenHost(licensed: true))
            {
                host.Climate();
                host.Activate(CalculationModuleType.BuildingSimulation);
                var room = ResultsAndLibraryScreenTests.House(host);
                var module = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().LicensedAndActiveModules.OfType<BuildingSimulationModule>().Single();
                var process = new CalculationProcess(module.CalculationDefinition, host.Version.CurrentVariant, host.Events, host.Version);
                process.Init();
                process.StartCalculationAsync().GetAwaiter().GetResult();
                typeof(ScreenHost).GetMethod("Open").MakeGenericMethod(type).Invoke(host, new object[] { null, null });
            }
        }
    }
}
