/*
 * Declares the module's default report and creates a DefaultReportControl that reads its results
 * from the module passed in here.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class DefaultReportDefinition : ControlReportDefinitionBase
    {
        private readonly ModuleOne _module;

        public DefaultReportDefinition(ModuleOne module)
        {
            _module = module;
        }

        public override Guid TypeId => new Guid("0D9933C5-0CB4-4C63-9011-655042D98006");

        public override string Caption => "Default report";

        public override IReportView CreateControl()
        {
            // Each call builds a new view instance over the same module.
            return new DefaultReportControl(_module);
        }
    }
}
