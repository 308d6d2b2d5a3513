using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Reports.Resources;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Represents the <see cref="IReportDefinition"/> for the payback time chart.
    /// </summary>
    [Icon(IconType = IconType.Chart)]
    public class PaybackTimeChartReportDefinition : ControlReportDefinitionBase
    {
        /// <summary>
        /// Stored without a null check. Any null value is passed on to the payback control
        /// unchanged.
        /// </summary>
        private readonly Module _module;

        /// <summary>
        /// Gets the caption.
        /// </summary>
        public override string Caption
        {
            get { return ReportResources.PaybackTimeChart; }
        }

        /// <summary>
        /// Gets the type identifier.
        /// </summary>
        public override Guid TypeId
        {
            get { return new Guid("62BFE13E-AF33-4913-9257-7696C371A0D4"); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaybackTimeChartReportDefinition"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        public PaybackTimeChartReportDefinition(Module module)
        {
            _module = module;
        }

        /// <summary>
        /// Creates the control.
        /// </summary>
        public override IReportView CreateControl()
        {
            return new PaybackTimeChartReportControl(_module);
        }
    }
}
