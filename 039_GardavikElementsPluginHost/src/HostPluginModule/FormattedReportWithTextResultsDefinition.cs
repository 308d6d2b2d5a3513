/*
 * Formatted report definition whose subclasses must also supply a text-results definition.
 */
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public abstract class FormattedReportWithTextResultsDefinition : FormattedReportDefinitionBase
    {
        public abstract ReportTextResultsDefinitionBase ReportTextResultsDefinition { get; }
    }
}
