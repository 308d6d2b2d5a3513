namespace Gardavik.Elements.Diagnostics
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Provides a <see cref="ModuleTraceData"/> args to handle the module log events.
    /// </summary>
    public class ModuleTraceData
    {
        /// <summary>
        /// Specifies that the module event id is not available.
        /// </summary>
        public const int NoEventId = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleTraceData" /> class.
        /// </summary>
        /// <param name="timestamp">The timestamp.</param>
        /// <param name="source">The source.</param>
        /// <param name="moduleId">The module identifier.</param>
        /// <param name="eventId">The event identifier.</param>
        /// <param name="eventType">Type of the trace event.</param>
        /// <param name="message">The <paramref name="message"/> interpreted argument.</param>
        /// <param name="exception">The <paramref name="exception"/> interpreted argument.</param>
        public ModuleTraceData(DateTime timestamp, string source, Guid moduleId, int eventId, TraceEventType eventType, string message, Exception exception)
        {
            // All values are stored as given, with no checks, so message and exception may be null
            // even though their parameters are not marked nullable.
            this.Timestamp = timestamp;
            this.EventType = eventType;
            this.Message = message;
            this.Exception = exception;
            // The module id is stored as given, so Guid.Empty is kept if passed.
            this.ModuleId = moduleId;
            // Pass NoEventId (-1) here when the module supplies no event id; readers test EventId
            // against it.
            this.EventId = eventId;
            this.Source = source;
        }

        /// <summary>
        /// Gets the source.
        /// </summary>
        public string Source { get; private set; }

        /// <summary>
        /// Gets the module identifier.
        /// </summary>
        public Guid ModuleId { get; private set; }

        /// <summary>
        /// Gets the event identifier or <see cref="NoEventId"/> if not available.
        /// </summary>
        public int EventId { get; private set; }

        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Gets the type of the trace event.
        /// </summary>
        public TraceEventType EventType { get; private set; }

        /// <summary>
        /// Gets the <paramref name="message"/> interpreted argument, that can be <b>null</b>.
        /// </summary>
        public string? Message { get; private set; }

        /// <summary>
        /// Gets the <paramref name="exception"/> interpreted argument, that can be <b>null</b>.
        /// </summary>
        public Exception? Exception { get; private set; }
    }
}
