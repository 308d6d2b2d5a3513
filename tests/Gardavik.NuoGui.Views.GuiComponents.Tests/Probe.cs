using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel;
using Xunit;
namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    public class ResultsAndLibraryProbe
    {
        [Fact]
        public void Probe()
        {
            using (var host = new ScreenHost(licensed: true))
            {
                host.Climate();
                host.Activate(CalculationModuleType.BuildingSimulation);
                var room = ResultsAndLibraryScreenTests.House(host);
                log4net.Config.BasicConfigurator.Configure();
                Application.ThreadException += (o, e) => Console.WriteLine("DBG TE " + e.Exception);
                host.Events.GetEvent<CalculationChangedEvent>().Subscribe(c => Console.WriteLine("DBG " + c.ChangeState + " " + c.Error));
                var panel = host.Open<CalculationControlPanelUserControl>();
                var calc = ScreenHost.Find<CalculationControlUserControl>(panel);
                Console.WriteLine("DBG calcs " + panel.Controls.Count);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(calc, new object[] { EventArgs.Empty });
                var data = new ProjectVersionDataFacade(host.Version, ServiceLocator.Container.Resolve<DataDefinitionFilter>());
                DetailedRoomResults results = null;
                for (var wait = DateTime.Now.AddSeconds(20); results == null && DateTime.Now < wait; Thread.Sleep(50))
                {
                    Application.DoEvents();
                    results = data.GetPluginData<DetailedRoomResults>(room, host.Version.CurrentVariant);
                }
                Assert.NotNull(results);
            }
        }
    }
}
