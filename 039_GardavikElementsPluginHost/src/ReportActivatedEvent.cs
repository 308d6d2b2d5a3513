using Gardavik.Elements.Common;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Event that is published whenever the user selects a report that should be updated with respect to the client context.
    ///
    /// There are two cases when a ReportActivatedEvent is published:
    /// (1) The user selects a report tab.
    /// (2) The report is switched to Current mode for update. 
    /// </summary>
    public class ReportActivatedEvent : CompositeEvent<ReportDefinitionBase>
    {
    }
}
