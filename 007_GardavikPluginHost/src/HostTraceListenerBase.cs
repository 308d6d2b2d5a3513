using System;
using System.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.Host {
    public abstract class HostTraceListenerBase : TraceListener {
        public abstract void NotifyUser(DateTime timestamp, string source, Guid moduleId, TraceEventType eventType, int eventId, string message, Exception exception);

        protected HostTraceListenerBase() { }

        protected HostTraceListenerBase(string name) : base(name) { }

        /// <summary>
        /// Turns a trace event into a user notification only when the module trace source has
        /// attached message info for it.
        /// </summary>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message) {
            if (eventCache == null) {
                throw new ArgumentNullException(nameof(eventCache));
            }

            // The base call keeps normal listener output before the user is notified.
            base.TraceEvent(eventCache, source, eventType, id, message);

            // An empty info means the event did not come from a module, so no notification is
            // raised.
            var info = ModuleTraceSource.MessageInfo;
            if (!info.IsEmpty) {
                NotifyUser(eventCache.DateTime, info.ModuleName, info.ModuleId, eventType, id, message, info.Exception);
            }
        }

        /// <param name="message">The data to write.</param>
        public override void Write(string message) {
            //Not needed
            //Because the logger type will only ever log the message and notify on that event
        }

        /// <param name="message">The data to write.</param>
        public override void WriteLine(string message) {
            //Not needed
            //Because the logger type will only ever log the message and notify on that event
        }
    }
}
