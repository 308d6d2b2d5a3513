using System;
using Gardavik.NuoGui.Views.GuiComponents.MainView;
using Gardavik.NuoGui.Views.GuiComponents.EnvironmentView;
using Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Views.GuiComponents.AspectsOperations;
using Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel;
using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
using Xunit;
namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    public class ResultsAndLibraryProbe
    {
        [Theory]
        [InlineData(typeof(StartPageUserControl))]
        [InlineData(typeof(EnvironmentUserControl))]
        [InlineData(typeof(TimeScheduleOperationModeOperationsUserControl))]
        [InlineData(typeof(TimeSchedulePercentageOperationsUserControl))]
        [InlineData(typeof(TimeScheduleStateOperationsUserControl))]
        [InlineData(typeof(AspectsOperationsUserControl))]
        [InlineData(typeof(CalculationControlPanelUserControl))]
        [InlineData(typeof(ResultsChartsUserControl))]
        [InlineData(typeof(ResultsLoadCurveUserControl))]
        [InlineData(typeof(ResultsDailyGraphUserControl))]
        [InlineData(typeof(ResultsFrequencyTemperatureUserControl))]
        [InlineData(typeof(ResultsProductivityUserControl))]
        [InlineData(typeof(ResultsAtgUserControl))]
        [InlineData(typeof(ResultsEnergyDemandProfileUserControl))]
        [InlineData(typeof(TextReportOutputUserControl))]
        [InlineData(typeof(NavigationBarUserControl))]
        public void Probe(Type type)
        {
            using (var host = new ScreenHost())
            {
                host.Climate();
                typeof(ScreenHost).GetMethod("Open").MakeGenericMethod(type).Invoke(host, new object[] { type == typeof(AspectsOperationsUserControl) ? "Organisation" : null, null });
            }
        }
    }
}
