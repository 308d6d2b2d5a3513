namespace Gardavik.Elements.Diagnostics
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Provides a <see cref="UserLogEvent" /> combined with some display information (<see cref="ErrorDisplayInfo" />).
    /// </summary>
    public class UserLoggingEventArgs : EventArgs
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UserLoggingEventArgs" /> class.
        /// </summary>
        /// <param name="logEvent">The user log event.</param>
        /// <param name="info">The display info.</param>
        public UserLoggingEventArgs(UserLogEvent logEvent, ErrorDisplayInfo info)
        {
            // Both arguments are required; handlers read LogEvent and Info without null checks.
            if (logEvent == null)
            {
                throw new ArgumentNullException(nameof(logEvent));
            }

            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // The pair must describe the same entry, so a display info found for a different Id is
            // rejected here rather than shown against the wrong event.
            if (logEvent.Id != info.Id)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "The log event has Id {0} while the info object has Id {1}.", logEvent.Id, info.Id));
            }

            // Values are set only in this constructor, so the Id match checked above holds for the
            // object's whole life.
            this.LogEvent = logEvent;
            this.Info = info;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the application user log event.
        /// </summary>
        public UserLogEvent LogEvent { get; private set; }

        /// <summary>
        /// Gets the application user log event display information extracted from the user log event dictionary.
        /// </summary>
        public ErrorDisplayInfo Info { get; private set; }

        #endregion
    }
}
