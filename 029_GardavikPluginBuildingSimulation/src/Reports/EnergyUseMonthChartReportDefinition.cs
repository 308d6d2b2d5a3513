/*
 * Chart report definition that stores a module and, on each CreateControl call, builds a new
 * EnergyUseChartsReportControl for it as a bar chart split by month.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.Chart)]
    public class EnergyUseMonthChartReportDefinition : ControlReportDefinitionBase
    {
        private readonly Module _module;

        public override string Caption
        {
            get { return ReportResources.EnergyUsePerMonth; }
        }

        public override Guid TypeId
        {
            // Parsed from the same constant string on each get, so the identity is stable.
            get { return new Guid("25029C3D-5C26-4C5D-9EF4-7E75ECBC76E7"); }
        }

        public EnergyUseMonthChartReportDefinition(Module module)
        {
            _module = module;
        }

        public override IReportView CreateControl()
        {
            // This passes the Monthly period; the bar definition passes Total with the same Bar
            // chart type.
            return new EnergyUseChartsReportControl(_module, ChartType.Bar, PeriodType.Monthly);
        }
    }
}
