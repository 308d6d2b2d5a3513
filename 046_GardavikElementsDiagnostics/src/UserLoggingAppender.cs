namespace Gardavik.Elements.Diagnostics
{
    using System;

    using global::log4net.Appender;
    using global::log4net.Core;

    using ServiceLocator = Gardavik.Elements.Common.ServiceLocator;
    using ThreadContext = global::log4net.ThreadContext;

    /// <summary>
    /// Provides a LogEvent appender for log4net that will forward the log events to the event handlers attached to any of the events provided.
    /// </summary>
    public class UserLoggingAppender : AppenderSkeleton
    {
        #region Public Events

        /// <summary>
        /// Occurs when the appender receives an Application User <see cref="LoggingEvent"/>.
        /// </summary>
        public virtual event EventHandler<UserLoggingEventArgs>? UserLoggingAppended;

        /// <summary>
        /// Occurs when the appender receives a <see cref="ModuleTraceData"/> log event.
        /// </summary>
        public virtual event EventHandler<ModuleTraceEventArgs>? ModuleLoggingAppended;

        /// <summary>
        /// Occurs when the appender receives a regular <see cref="LoggingEvent"/>.
        /// </summary>
        public virtual event EventHandler<LoggingEventArgs>? SimpleLoggingAppended;

        #endregion

        #region Protected Methods

        /// <summary>This method is called by the DoAppend(LoggingEvent)  method.</summary>
        /// <param name="loggingEvent">The event to log.</param>
        /// <remarks>
        /// <para>Sends the event to all attached event handlers.</para>
        /// </remarks>
        protected override void Append(LoggingEvent loggingEvent)
        {
            // log4net may hand a null event to Append; it is ignored and no event is raised.
            if (loggingEvent != null)
            {
                // Both a user log event in the log4net thread context and a registered
                // ErrorDisplayInfoProvider are needed before an entry is raised as a user message.
                if (ThreadContext.Properties.TryGetUserLogEvent(out var userLogEvent) && ServiceLocator.Container.TryResolve<ErrorDisplayInfoProvider>(out var errorDisplayInfoProvider))
                {
                    // The display info is looked up by the user log event's Id, which keeps the Id
                    // check in UserLoggingEventArgs satisfied.
                    var userLogDisplayEvent = errorDisplayInfoProvider.Find(userLogEvent.Id);
                    if (userLogDisplayEvent != null)
                    {
                        // A user message is raised only when display info exists for its Id.
                        var args = new UserLoggingEventArgs(userLogEvent, userLogDisplayEvent);
                        this.OnUserLoggingAppended(args);
                        return;
                    }
                }
                if (ThreadContext.Properties.TryGetModuleTraceData(out var module))
                {
                    // TryGetModuleTraceData returned true, so the null-forgiving operator relies
                    // on it having set module.
                    this.OnModuleLoggingAppended(new ModuleTraceEventArgs(module!));
                    return;
                }
                else
                {
                    // Entries not raised as user messages and without module trace data in the thread
                    // context are passed on unchanged as plain entries.
                    this.OnSimpleLoggingAppended(new LoggingEventArgs(loggingEvent));
                }
            }
        }

        /// <summary>
        /// Called when the appender is closed.  Override this method to perform any block termination or closing processing.
        /// </summary>
        /// <remarks>
        /// <para>Removes all event handlers that are attached to the log event provider.</para>
        /// </remarks>
        protected override void OnClose()
        {
            // Clearing the handlers stops the appender from keeping subscribers alive after it is
            // closed.
            this.SimpleLoggingAppended = null;
            this.UserLoggingAppended = null;
            base.OnClose();
        }

        /// <summary>
        /// Raises the <see cref="UserLoggingAppended"/> event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="UserLoggingEventArgs"/> instance containing the event data.</param>
        protected virtual void OnUserLoggingAppended(UserLoggingEventArgs eventArgs)
        {
            // The null-conditional call makes raising the event a no-op when no handler is
            // attached.
            this.UserLoggingAppended?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Raises the <see cref="ModuleLoggingAppended"/> event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="ModuleTraceEventArgs" /> instance containing the event data.</param>
        protected virtual void OnModuleLoggingAppended(ModuleTraceEventArgs eventArgs)
        {
            this.ModuleLoggingAppended?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Raises the <see cref="SimpleLoggingAppended"/> event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="LoggingEventArgs" /> instance containing the event data.</param>
        protected virtual void OnSimpleLoggingAppended(LoggingEventArgs eventArgs)
        {
            this.SimpleLoggingAppended?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
