/*
 * Builds the module's chart reports for a project that has a year of simulated results and a
 * payback calculation, then draws each chart and checks its series. The constructor stores every
 * aspect and result object in one dictionary keyed by type, and the project's data calls answer
 * from it. It then runs the payback calculation so that its results are stored as well. Draw makes
 * the report control that the module offers, populates it inside a sized form and renders its
 * chart, so a drawing failure fails the test.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Reports;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Moq;
using Xunit;

namespace Gardavik.Plugin.BuildingSimulation.Tests
{
    /// <summary>
    /// The chart reports of a calculated project, made by the module's report definitions and drawn.
    /// </summary>
    public class ChartReportTests
    {
        /// <summary>
        /// Keyed by data type. Aspect lookups use the indexer and throw for a missing type, while
        /// result lookups give null instead.
        /// </summary>
        private readonly Dictionary<Type, object> _data = new Dictionary<Type, object>();
        private readonly Module _module = new Module();

        public ChartReportTests()
        {
            // With CallBase on, members that are not set up run the base class code.
            var project = new Mock<ProjectBase> { CallBase = true };
            project.Setup(p => p.GetAspectData(It.IsAny<Type>())).Returns<Type>(type => _data[type]);
            project.Setup(p => p.GetAspectData(It.IsAny<Type>(), It.IsAny<CalculationProcessBase>())).Returns<Type, CalculationProcessBase>((type, process) => _data[type]);
            project.Setup(p => p.GetResultData(It.IsAny<Type>())).Returns<Type>(type => _data.TryGetValue(type, out var data) ? data : null);
            var host = new Mock<HostBase> { CallBase = true };
            host.Setup(h => h.Project).Returns(project.Object);
            _module.Host = host.Object;
            // Init receives the building group definition as its only definition.
            _module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase> { new BuildingGroupDefinition() }));

            // Twelve months of simulated use: gas heating in winter (20 euros a month), electric cooling in summer, lighting all year.
            var months = Enumerable.Range(0, 12).Select(i => new MonthlyBuildingResults
            {
                EnergyUsageHeatingGas = 600 * Math.Max(0, Math.Cos(i * Math.PI / 6)),
                EnergyCostsHeatingGas = 20,
                EnergyUsageCoolingElectricity = 300 * Math.Max(0, -Math.Cos(i * Math.PI / 6)),
                EnergyUsageLightingElectricity = 150
            }).ToList();
            _data[typeof(BuildingSimulationSetup)] = new BuildingSimulationSetup();
            _data[typeof(VariationEquation)] = new VariationEquation { EquationSetup = EquationSetupType.PaybackTimeCalculation, TotalCostMeasures = 5000, CostAppliedToYear = 2020, AverageGasConsumption = 2000, PaybackIncludingLostProductivity = false };
            _data[typeof(BuildingEnergyData)] = new BuildingEnergyData { Value = months, UsageArea = 100 };
            // The payback results come from the same months and are stored as PaybackTimeData,
            // which the payback chart reads.
            var payback = new PaybackTimeResults(new BuildingInformation(), project.Object, months, null);
            payback.Calculate();
            _data[typeof(PaybackTimeData)] = payback.ResultsData;
        }

        [Fact]
        public void EnergyUseChartsShowTheMonthlyAndYearlyUse()
        {
            var monthly = Draw<EnergyUseMonthChartReportDefinition>();
            var heating = monthly.Series.Single(s => s.Name == "Heating");
            Assert.Equal(SeriesChartType.StackedColumn, heating.ChartType);
            Assert.Equal(12, heating.Points.Count);
            // Heating peaks at month 0, where 600 x cos 0 = 600; from month 3 to month 9 the
            // cosine is at or below zero, so heating is about 0.
            Assert.Equal(600, heating.Points[0].YValues[0], 6);
            // Lighting is 150 every month, so month 5 shows 150 as well.
            Assert.Equal(150, monthly.Series.Single(s => s.Name == "Lighting").Points[5].YValues[0], 6);

            var pie = Draw<EnergyUsePieChartReportDefinition>().Series.Single();
            Assert.Equal(SeriesChartType.Pie, pie.ChartType);
            // The pie has one point per use, in this order; lighting totals 12 x 150 = 1800.
            Assert.Equal(new[] { "Heating", "Cooling", "Lighting" }, pie.Points.Select(p => p.AxisLabel));
            Assert.Equal(1800, pie.Points[2].YValues[0], 6);
        }

        [Fact]
        public void PaybackTimeChartRunsTheBalanceFromTheMeasureCostByTheYearlySavings()
        {
            var chart = Draw<PaybackTimeChartReportDefinition>();

            var balance = chart.Series[0];
            Assert.Equal(SeriesChartType.Line, balance.ChartType);
            // The balance starts two years before the cost year 2020, so point 2 is 2020, where
            // the full 5000 of the measure has been spent.
            Assert.Equal(2018, balance.Points.First().XValue);
            Assert.Equal(-5000, balance.Points[2].YValues[0], 6);
            // A year saves 2000 m3 x 0.57 euros of measured gas less 240 euros of simulated gas.
            Assert.Equal(-5000 + 13 * (2000 * 0.57 - 240), balance.Points.Last().YValues[0], 6);
            Assert.Equal(SeriesChartType.StackedColumn, chart.Series[2].ChartType);
        }

        /// <summary>
        /// Makes the report as the program's report view does, in a window, fills it and draws it.
        /// </summary>
        private Chart Draw<TDefinition>() where TDefinition : ControlReportDefinitionBase
        {
            // The module must offer exactly one definition of this type, or Single throws.
            var view = _module.ReportDefinitions.OfType<TDefinition>().Single().CreateControl();
            var control = (Control)view;
            control.Dock = DockStyle.Fill;
            using (var form = new Form { Size = new Size(900, 600) })
            using (var bitmap = new Bitmap(900, 600))
            {
                form.Controls.Add(control);
                // Populate runs only after the control is docked inside the form.
                view.Populate();
                var chart = (Chart)control.Controls.Find("chart", true).Single();
                // Drawing into the bitmap renders the chart once, so errors raised while painting
                // surface here; the picture itself is not checked.
                chart.DrawToBitmap(bitmap, chart.ClientRectangle);
                // The form and bitmap are disposed on return, so callers only read the series data
                // of the returned chart.
                return chart;
            }
        }
    }
}
