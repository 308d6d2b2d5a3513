using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A class that allows module authors the notification of the user.
    /// </summary>
    public class ModuleTraceSource : TraceSource
    {
        /// <summary>
        /// The name as it is used in the application configuration file
        /// for the special configuration section.
        /// </summary>
        public const string ConfigName = "Gardavik.Plugin.Framework";

        /// <summary>
        /// A unified constant that represents no event id that shall be used for the
        /// notification of the user.
        /// </summary>
        public const int NoEventId = -1;

        /// <summary>
        /// One instance per thread, so concurrent notifications on different threads do not
        /// overwrite each other's context.
        /// </summary>
        [ThreadStatic]
        private static MessageInfo? _messageInfo;

        /// <summary>
        /// Created lazily because thread-static initialisers run only on the first thread; every
        /// other thread would otherwise see null.
        /// </summary>
        internal static MessageInfo MessageInfo => _messageInfo ?? (_messageInfo = new MessageInfo());

        internal readonly Guid ModuleId;
        internal readonly string? ModuleName;

        /// <summary>
        /// All instances share the same configuration name, so listeners configured under it
        /// receive events from every module.
        /// </summary>
        internal ModuleTraceSource(string? moduleName, Guid moduleId)
            : base(ConfigName)
        {
            ModuleName = moduleName;
            ModuleId = moduleId;
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type but without error identification number (event id).
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="message">The message to display to the user.</param>
        public void NotifyUser(TraceEventType eventType, [Localizable(true)] string message)
        {
            // Passing null for the exception and NoEventId routes every overload through the
            // single core method below.
            NotifyUser(eventType, null, NoEventId, message);
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type but without error identification number (event id).
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="format">A composite format string.</param>
        /// <param name="args">Args to use during the formatting process</param>
        public void NotifyUser(TraceEventType eventType, [Localizable(true)] string format, params object[] args)
        {
            NotifyUser(eventType, null, NoEventId, format, args);
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type with error identification number (event id).
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="eventId">A number that identifies this event type.</param>
        /// <param name="message">The message to display to the user.</param>
        public void NotifyUser(TraceEventType eventType, int eventId, [Localizable(true)] string message)
        {
            NotifyUser(eventType, null, eventId, message);
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type with error identification number (event id).
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="eventId">A number that identifies this event type.</param>
        /// <param name="format">A composite format string.</param>
        /// <param name="args">Args to use during the formatting process</param>
        public void NotifyUser(TraceEventType eventType, int eventId, [Localizable(true)] string format,
            params object[] args)
        {
            NotifyUser(eventType, null, eventId, format, args);
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type and exception.
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="exception">The exception that was thrown.</param>
        /// <param name="message">The message to display to the user.</param>
        public void NotifyUser(TraceEventType eventType, Exception exception, [Localizable(true)] string message)
        {
            NotifyUser(eventType, exception, NoEventId, message);
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type and exception.
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="exception">The exception that was thrown.</param>
        /// <param name="format">A composite format string.</param>
        /// <param name="args">Args to use during the formatting process</param>
        public void NotifyUser(TraceEventType eventType, Exception exception, [Localizable(true)] string format,
            params object[] args)
        {
            NotifyUser(eventType, exception, NoEventId, format, args);
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type and exception with error identification number (event id).
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="exception">The exception that was thrown.</param>
        /// <param name="eventId">A number that identifies this event type.</param>
        /// <param name="message">The message to display to the user.</param>
        public void NotifyUser(TraceEventType eventType, Exception exception, int eventId,
            [Localizable(true)] string message)
        {
            // A fresh object is filled so the shared thread-static instance is only changed inside
            // SetMessageInfo.
            MessageInfo newMessageInfo = new MessageInfo();
            newMessageInfo.ModuleId = ModuleId;
            newMessageInfo.ModuleName = ModuleName;
            newMessageInfo.Exception = exception;

            // The message info is set before tracing so listeners can read the module and
            // exception while handling the event, and it is restored afterwards even if a listener
            // throws.
            using (SetMessageInfo(newMessageInfo))
            {
                TraceEvent(eventType, eventId, message);
                // Flushing inside the scope makes buffered listeners write while the message info
                // still belongs to this message.
                Flush();
            }
        }

        /// <summary>
        /// Notifies the user with a particular message of a specified type and exception with error identification number (event id).
        /// </summary>
        /// <param name="eventType">A value of the enumeration that specifies the type of event that has caused the trace.</param>
        /// <param name="exception">The exception that was thrown.</param>
        /// <param name="eventId">A number that identifies this event type.</param>
        /// <param name="format">A composite format string.</param>
        /// <param name="args">Args to use during the formatting process</param>
        public void NotifyUser(TraceEventType eventType, Exception exception, int eventId,
            [Localizable(true)] string format,
            params object[] args)
        {
            // Formatting uses the current culture, matching the localisable message text; a format
            // mismatch throws FormatException before anything is traced.
            string message = string.Format(CultureInfo.CurrentCulture, format, args);
            NotifyUser(eventType, exception, eventId, message);
        }

        private static IDisposable SetMessageInfo(MessageInfo newValue)
        {
            // The previous values are copied out, not referenced, because the shared instance is
            // overwritten in place next.
            var oldMessageInfo = new MessageInfo();
            oldMessageInfo.CopyFrom(MessageInfo);
            MessageInfo.CopyFrom(newValue);

            // Restoring the saved copy makes nested notifications on one thread unwind to the
            // outer message's info.
            return new Finalizer(() =>
            {
                MessageInfo.CopyFrom(oldMessageInfo);
            });
        }
    }
}
