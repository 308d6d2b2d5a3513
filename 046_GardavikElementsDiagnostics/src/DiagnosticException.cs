/*
 * Represents an error identified by an ErrorKey and carries a UserLogEvent with its navigation
 * data and format arguments. The text is resolved through an ErrorDisplayInfoProvider taken from
 * the service locator, with resource formats as the fallback. Constructors that wrap another
 * DiagnosticException change the inner exception's event instead of creating a new one. LogEvent
 * follows the inner chain, so every wrapper exposes the same event. Binary serialization keeps the
 * event under its own key next to the base exception data.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Diagnostics
{
    [Serializable]
    public class DiagnosticException : ElementsException
    {
        private const string SerializationUserLogEvent = "_userLogEvent";
        /// <summary>
        /// Set only by the ErrorKey-based constructor and by the serialization constructor.
        /// Wrapping constructors leave it null, and LogEvent then reads the event from the inner
        /// exception.
        /// </summary>
        private readonly UserLogEvent _userLogEvent;

        #region Constructors

        /// <summary>
        /// Every ErrorKey overload forwards to the four-argument constructor and passes null for
        /// each part it does not take.
        /// </summary>
        public DiagnosticException(ErrorKey eventId)
            : this(eventId, null, null, null)
        {
        }

        public DiagnosticException(ErrorKey eventId, ICollection formatArgs)
            : this(eventId, formatArgs, null, null)
        {
        }

        public DiagnosticException(ErrorKey eventId, object navigationData)
            : this(eventId, null, navigationData, null)
        {
        }

        public DiagnosticException(ErrorKey eventId, ICollection formatArgs, object navigationData)
            : this(eventId, formatArgs, navigationData, null)
        {
        }

        public DiagnosticException(ErrorKey eventId, Exception inner)
            : this(eventId, null, null, inner)
        {
        }

        public DiagnosticException(ErrorKey eventId, ICollection formatArgs, Exception inner)
            : this(eventId, formatArgs, null, inner)
        {
        }

        public DiagnosticException(ErrorKey eventId, object navigationData, Exception inner)
            : this(eventId, null, navigationData, inner)
        {
        }

        /// <summary>
        /// The message is built before the event exists, so a missing display info or resource only
        /// changes the text. The UserLogEvent constructor then throws InvalidEnumArgumentException
        /// for an undefined id.
        /// </summary>
        public DiagnosticException(ErrorKey eventId, ICollection formatArgs, object navigationData, Exception inner)
            : base(CreateMessage(eventId, formatArgs), inner)
        {
            _userLogEvent = new UserLogEvent(eventId, navigationData, formatArgs);
        }

        public DiagnosticException(DiagnosticException innerDiagnostic, object navigationData)
            : base(CreateMessage(innerDiagnostic), innerDiagnostic)
        {
            innerDiagnostic.LogEvent.NavigationData = navigationData;
        }

        /// <summary>
        /// formatArgs must not be null here. A null value yields the inner message, but
        /// SetFormatArgs then throws ArgumentNullException.
        /// </summary>
        public DiagnosticException(DiagnosticException innerDiagnostic, ICollection formatArgs)
            : base(CreateMessage(innerDiagnostic, formatArgs), innerDiagnostic)
        {
            innerDiagnostic.LogEvent.SetFormatArgs(formatArgs);
        }

        public DiagnosticException(DiagnosticException innerDiagnostic, object navigationData, ICollection formatArgs)
            : base(CreateMessage(innerDiagnostic, formatArgs), innerDiagnostic)
        {
            innerDiagnostic.LogEvent.SetFormatArgs(formatArgs);
            innerDiagnostic.LogEvent.NavigationData = navigationData;
        }

        protected DiagnosticException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _userLogEvent = (UserLogEvent)info.GetValue(SerializationUserLogEvent, typeof(UserLogEvent));
        }

        #endregion

        #region Properties

        public UserLogEvent LogEvent
        {
            get
            {
                // The getter recurses until it reaches an exception whose InnerException is not a
                // DiagnosticException. Example: if A wraps B, B wraps C, and C wraps an
                // IOException, A.LogEvent returns C's own event.
                var innerException = InnerException as DiagnosticException;
                return innerException == null ? _userLogEvent : innerException.LogEvent;
            }
        }

        #endregion

        #region Methods

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // This writes the instance's own field, which is null for wrapping instances.
            info.AddValue(SerializationUserLogEvent, _userLogEvent, typeof(UserLogEvent));
        }

        /// <summary>
        /// With new arguments, the text is rebuilt from the inner event's id. Without them, the
        /// inner message is reused unchanged.
        /// </summary>
        private static string CreateMessage(DiagnosticException innerDiagnostic, ICollection formatArgs = null)
        {
            if (innerDiagnostic == null)
            {
                throw new ArgumentNullException("innerDiagnostic");
            }

            // ReSharper disable once HeuristicUnreachableCode
            return formatArgs != null ? CreateMessage(innerDiagnostic.LogEvent.Id, formatArgs) : innerDiagnostic.Message;
        }

        private static string CreateMessage(ErrorKey eventId, ICollection formatArgs = null)
        {
            string message;

            // try to get a formatted message from the registered displays info
            if (!TryGetFormattedMessage(eventId, formatArgs, out message))
            {
                if (formatArgs != null
                    && formatArgs.Count > 0)
                {
                    // Example: arguments {5, "x"} with a list separator of "," produce "5,x" for
                    // the default format.
                    var formatArgsString = string.Join(CultureInfo.CurrentCulture.TextInfo.ListSeparator, formatArgs.Cast<object>().Select(x => x.ToString()));
                    message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.DiagnosticException_DefaultArgumentedMessageFormat, eventId, formatArgsString);
                }
                else
                {
                    // fallback to our default message
                    message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.DiagnosticException_DefaultMessageFormat, eventId);
                }
            }

            return message;
        }

        private static bool TryGetFormattedMessage(ErrorKey errorKey, IEnumerable formatArgs, out string message)
        {
            ErrorDisplayInfoProvider diagnosticsInformationProvider;

            // The provider is resolved on each call. If none is registered, the result is false
            // and the resource fallback applies. Find throws ElementsException for an unknown key,
            // and that exception escapes from the constructor.
            if (ServiceLocator.Container.TryResolve(out diagnosticsInformationProvider))
            {
                var format = diagnosticsInformationProvider.Find(errorKey).GetMessageOrFormat();
                // A null format makes the method return false. With null arguments, the raw format
                // string becomes the message without formatting.
                message = format == null || formatArgs == null ? format : string.Format(CultureInfo.CurrentCulture, format, formatArgs.Cast<object>().ToArray());
            }
            else
            {
                message = null;
            }

            return message != null;
        }

        #endregion
    }
}
