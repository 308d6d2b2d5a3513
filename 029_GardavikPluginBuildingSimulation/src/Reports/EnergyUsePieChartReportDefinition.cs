/*
 * Chart report definition that stores a module and, on each CreateControl call, builds a new
 * EnergyUseChartsReportControl for it as a pie chart over the Total period.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.Chart)]
    public class EnergyUsePieChartReportDefinition : ControlReportDefinitionBase
    {
        private readonly Module _module;

        public override string Caption
        {
            get { return ReportResources.EnergyUsePie; }
        }

        public override Guid TypeId
        {
            // Recreated on every get from one constant string, so every call returns an equal
            // value.
            get { return new Guid("B4003D8D-499C-41E6-B20C-4DA8F41ECDEA"); }
        }

        public EnergyUsePieChartReportDefinition(Module module)
        {
            _module = module;
        }

        public override IReportView CreateControl()
        {
            // This is the only energy-use definition here that passes ChartType.Pie.
            return new EnergyUseChartsReportControl(_module, ChartType.Pie, PeriodType.Total);
        }
    }
}
