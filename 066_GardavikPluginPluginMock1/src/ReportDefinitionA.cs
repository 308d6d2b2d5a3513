/*
 * A report definition with the caption "Report A" whose CreateControl returns null instead of a
 * view.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class ReportDefinitionA : ControlReportDefinitionBase
    {
        public override Guid TypeId => new Guid("20C0A371-2BDD-4A87-8896-3C9BA40EECD5");

        public override string Caption => "Report A";

        public override IReportView CreateControl()
        {
            return null;
        }
    }
}
