using System;
using log4net;
using log4net.Core;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Provides a way to transfer information to the installed <see cref="ILog"/> implementation.
    /// </summary>
    public class LoggingEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the logging event as given, null included.
        /// </summary>
        public LoggingEventArgs(LoggingEvent logging)
        {
            Logging = logging;
        }

        /// <summary>
        /// Gets the logging event.
        /// </summary>
        public LoggingEvent Logging { get; private set; }
    }
}
