/*
 * Declares the charts report that the module registers, and holds the module given at construction
 * to pass to each report control.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Reports;

namespace Gardavik.Plugin.ReverberationTime
{
    [Icon(IconType = IconType.Report)]
    public class ReverberationTimeChartsReportDefinition : ControlReportDefinitionBase
    {
        private readonly Module _module;
        public override Guid TypeId => new Guid("00F7A18C-F027-4135-A113-072784CA095A");
        public override string Caption => ReverberationTimeChartsReportResource.ReverberationTimeCharts;

        public ReverberationTimeChartsReportDefinition(Module module)
        {
            _module = module;
        }

        /// <summary>
        /// Builds a new control on every call; nothing is cached between calls.
        /// </summary>
        public override IReportView CreateControl()
        {
            return new ReverberationTimeChartsReportControl(_module);
        }
    }
}
