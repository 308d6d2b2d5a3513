/*
 * Sends user-facing notifications through a log4net ILog. Each call places a UserLogEvent or
 * ModuleTraceData into log4net's thread context and writes one Info entry with an empty message.
 * The thread property is restored when the using block ends, so nested or later calls do not keep
 * the value. The entry is always written at Info, whatever the event's level, and format arguments
 * are stored on the event without being applied here.
 */
using System;
using log4net;
using log4net.Core;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// A extension class for <see cref="ILog"/>.
    /// </summary>
    public static class LogExtension
    {
        public static void NotifyUser(this ILog logger, ErrorKey eventId)
        {
            NotifyUser(logger, eventId, null);
        }

        public static void NotifyUser(this ILog logger, ErrorKey eventId, object navigationData)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            // An undefined eventId makes the UserLogEvent constructor throw before anything is
            // logged.
            var userLogEvent = new UserLogEvent(eventId, navigationData, null);

            // Set remembers the previous thread property value, and disposing restores it even if
            // Info throws.
            using (ThreadContext.Properties.SetUserLogEvent(userLogEvent))
            {
                // The message is empty because the content travels in the thread property.
                logger.Info(string.Empty);
            }
        }

        public static void NotifyUser(this ILog logger, ErrorKey eventId, Exception exception)
        {
            NotifyUser(logger, eventId, exception, null);
        }

        public static void NotifyUser(this ILog logger, ErrorKey eventId, Exception exception, object navigationData)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            var userLogEvent = new UserLogEvent(eventId, navigationData, null);

            using (ThreadContext.Properties.SetUserLogEvent(userLogEvent))
            {
                logger.Info(string.Empty, exception);
            }
        }

        public static void NotifyUser(this ILog logger, DiagnosticException diagnosticException)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            if (diagnosticException == null)
            {
                throw new ArgumentNullException("diagnosticException");
            }

            // LogEvent may be the event of an inner DiagnosticException rather than this
            // exception's own field.
            using (ThreadContext.Properties.SetUserLogEvent(diagnosticException.LogEvent))
            {
                logger.Info(string.Empty, diagnosticException);
            }
        }

        public static void NotifyUser(this ILog logger, ModuleTraceData moduleTraceData)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            if (moduleTraceData == null)
            {
                throw new ArgumentNullException("moduleTraceData");
            }

            using (ThreadContext.Properties.SetModuleTraceData(moduleTraceData))
            {
                // The trace data's Exception is attached to the log entry.
                logger.Info(string.Empty, moduleTraceData.Exception);
            }
        }

        public static void NotifyUserFormat(this ILog logger, ErrorKey eventId, params object[] args)
        {
            NotifyUserFormat(logger, null, eventId, args);
        }

        public static void NotifyUserFormat(this ILog logger, ErrorKey eventId, Exception exception, params object[] args)
        {
            NotifyUserFormat(logger, exception, null, eventId, args);
        }

        public static void NotifyUserFormat(this ILog logger, object navigationData, ErrorKey eventId, params object[] args)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            // When no arguments are passed, params yields an empty array. The event then holds an
            // empty, non-null collection.
            var userLogEvent = new UserLogEvent(eventId, navigationData, args);

            using (ThreadContext.Properties.SetUserLogEvent(userLogEvent))
            {
                logger.Info(string.Empty);
            }
        }

        public static void NotifyUserFormat(this ILog logger, Exception exception, object navigationData, ErrorKey eventId, params object[] args)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            var userLogEvent = new UserLogEvent(eventId, navigationData, args);

            using (ThreadContext.Properties.SetUserLogEvent(userLogEvent))
            {
                logger.Info(string.Empty, exception);
            }
        }
    }
}
