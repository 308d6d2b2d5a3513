/*
 * Chart report definition that stores a module and, on each CreateControl call, builds a new
 * EnergyUseChartsReportControl for it as a bar chart over the Total period.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.Chart)]
    public class EnergyUseBarChartReportDefinition : ControlReportDefinitionBase
    {
        private readonly Module _module;

        public override string Caption
        {
            get { return ReportResources.EnergyUseBar; }
        }

        public override Guid TypeId
        {
            // A new Guid is built on every get, but always from the same string, so the values
            // compare equal.
            get { return new Guid("27744232-BD6B-4418-8D96-FFB2051C90EB"); }
        }

        public EnergyUseBarChartReportDefinition(Module module)
        {
            _module = module;
        }

        public override IReportView CreateControl()
        {
            // The month and pie definitions pass the same module but differ only in the chart type
            // and period given here.
            return new EnergyUseChartsReportControl(_module, ChartType.Bar, PeriodType.Total);
        }


    }
}
