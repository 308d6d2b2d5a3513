/*
 * Routes host trace notifications meant for the user to a log4net logger named after the source,
 * packed together with module id, event id and type, message and exception.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Diagnostics;
    using log4net;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Plugin.Host;

    public class HostTraceListener : HostTraceListenerBase
    {
        public override void NotifyUser(
            DateTime timestamp, string source, Guid moduleId, TraceEventType eventType, int eventId, string message, Exception exception)
        {
            // A null source is rejected before it can name a logger.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            var log = LogManager.GetLogger(source);
            var moduleTraceData = new ModuleTraceData(timestamp, source, moduleId, eventId, eventType, message, exception);
            log.NotifyUser(moduleTraceData);
        }
    }
}
