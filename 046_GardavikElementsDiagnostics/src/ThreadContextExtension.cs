using System;
using log4net.Util;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// A extension class for the <see cref="ThreadContextProperties"/> together with <see cref="ThreadContextPropertyNames"/>.
    /// </summary>
    internal static class ThreadContextPropertiesExtension
    {
        /// <summary>
        /// Sets the user log event.
        /// </summary>
        /// <param name="properties">The context of the thread.</param>
        /// <param name="userLogEvent">The user log event.</param>
        internal static IDisposable SetUserLogEvent(this ThreadContextProperties properties, UserLogEvent userLogEvent)
        {
            return Set(properties, ThreadContextPropertyNames.UserLogEvent, userLogEvent);
        }

        /// <summary>
        /// Gets the user log event from the thread.
        /// </summary>
        /// <param name="properties">The context of the thread.</param>
        /// <param name="userLogEvent">The user log event.</param>
        internal static bool TryGetUserLogEvent(this ThreadContextProperties properties, out UserLogEvent userLogEvent)
        {
            // The cast fails if another value of a different type was stored under this key.
            userLogEvent = (UserLogEvent)properties[ThreadContextPropertyNames.UserLogEvent];
            return userLogEvent != null;
        }

        public static IDisposable SetModuleTraceData(this ThreadContextProperties properties, ModuleTraceData moduleTraceData)
        {
            return Set(properties, ThreadContextPropertyNames.ModuleTraceData, moduleTraceData);
        }

        internal static bool TryGetModuleTraceData(this ThreadContextProperties properties, out ModuleTraceData moduleTraceData)
        {
            moduleTraceData = (ModuleTraceData)properties[ThreadContextPropertyNames.ModuleTraceData];
            return moduleTraceData != null;
        }

        /// <summary>
        /// Returns a scope whose disposal restores the earlier value, so nested calls unwind
        /// correctly only when disposed in reverse order.
        /// </summary>
        internal static IDisposable Set(this ThreadContextProperties properties, string propertyName, object propertyValue)
        {
            // The old value is captured before overwriting; restoring null makes TryGet report no
            // event.
            var oldValue = properties[propertyName];
            properties[propertyName] = propertyValue;
            return new Finalizer(() =>
                                 {
                                     properties[propertyName] = oldValue;
         });
        }
    }

    /// <summary>
    /// A names-holder class for some naming of properties in the <see cref="ThreadContextPropertiesExtension"/>.
    /// </summary>
    internal class ThreadContextPropertyNames
    {
        /// <summary>
        /// Gets the name of the user log event used inside the <see cref="ThreadContextPropertiesExtension"/>.
        /// </summary>
        internal const string UserLogEvent = "UserLogEvent";

        /// <summary>
        /// Gets the name of the module trace data event used inside the <see cref="ThreadContextPropertiesExtension"/>.
        /// </summary>
        internal const string ModuleTraceData = "ModuleTraceData";
    }
}
