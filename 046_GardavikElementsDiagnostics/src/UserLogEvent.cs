/*
 * Holds one user-facing issue: an ErrorKey, the time it was raised, optional navigation data and
 * optional format arguments. It implements ISerializable so that each value is written separately
 * through the generic SerializationInfo extension methods. These methods store a type entry for
 * every value. Values that cannot be serialized do not fail the whole event: navigation data comes
 * back as null, and each format argument is replaced by its ToString text. Navigation data and
 * format arguments can be replaced later by internal code, while the id and timestamp are fixed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Provides a way to transfer information to the installed log4net implementation in the logger context
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class UserLogEvent : ISerializable
    {
        /// <summary>
        /// These keys must match between GetObjectData and the serialization constructor. Format
        /// arguments are stored under the _formatArgs prefix followed by a two-digit index.
        /// </summary>
        private const string SerializationKeyEventId = "_id";
        private const string SerializationKeyTimestamp = "_timestamp";
        private const string SerializationKeyNavigationData = "_navigationData";
        private const string SerializationKeyFormatArgs = "_formatArgs";
        private const string SerializationKeyFormatArgsIsNull = "_formatArgs.IsNull";
        private const string SerializationKeyFormatArgsLength = "_formatArgs.Length";

        #region Fields

        private readonly ErrorKey _id;
        private readonly DateTime _timestamp;
        private object _navigationData;
        private ICollection _formatArgs;

        #endregion

        #region ctor

        /// <summary>
        /// The timestamp is the local time from DateTime.Now.
        /// </summary>
        public UserLogEvent(ErrorKey id, object navigationData, ICollection formatArgs)
            : this(id, navigationData, formatArgs, DateTime.Now)
        {
        }

        public UserLogEvent(ErrorKey id, object navigationData, ICollection formatArgs, DateTime timestamp)
        {
            // Ids not declared in ErrorKey, such as a casted integer, throw
            // InvalidEnumArgumentException.
            if (!Enum.IsDefined(typeof(ErrorKey), id))
            {
                throw new InvalidEnumArgumentException("id", (int)id, typeof(ErrorKey));
            }

            _id = id;
            _formatArgs = formatArgs;
            _navigationData = navigationData;
            _timestamp = timestamp;
        }

        protected UserLogEvent(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // The stored integer is cast back without the IsDefined check that the public
            // constructor performs.
            _id = (ErrorKey)info.GetInt32(SerializationKeyEventId);
            _timestamp = info.GetDateTime(SerializationKeyTimestamp);
            // If the original navigation data was not serializable, only a null type entry was
            // written, so the value comes back as null.
            _navigationData = info.GetValue<object>(SerializationKeyNavigationData);
            _formatArgs = GetFormatArgumentsFromInfo(info);
        }

        /// <summary>
        /// Leaves every field at its default, such as id 0, the minimum DateTime and null
        /// collections.
        /// </summary>
        protected UserLogEvent()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the timestamp the issue occurred.
        /// </summary>
        public virtual DateTime Timestamp
        {
            get { return _timestamp; }
        }

        /// <summary>
        /// Gets the ID of the issue occurred.
        /// </summary>
        public virtual ErrorKey Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the navigation data object.
        /// </summary>
        public virtual object NavigationData
        {
            get { return _navigationData; }
            internal set { _navigationData = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the list denoting format arguments which are used when formatting the displayed Message for this log event.
        /// </summary>
        public virtual object[] GetFormatArgs()
        {
            // Returns a new array on each call, so changing it does not alter the stored
            // collection, though the elements are shared.
            return _formatArgs != null ? _formatArgs.Cast<object>().ToArray() : null;
        }

        /// <summary>
        /// Unlike the constructors, this method rejects null. The DiagnosticException wrapping
        /// constructors call it.
        /// </summary>
        internal virtual void SetFormatArgs(ICollection newFormatArgs)
        {
            if (newFormatArgs == null)
            {
                throw new ArgumentNullException("newFormatArgs");
            }

            _formatArgs = newFormatArgs;
        }

        private string DebuggerDisplay
        {
            get
            {
                // The "D" format prints the numeric value of the id, for example "Id: 42".
                return string.Format(CultureInfo.InvariantCulture, "Id: {0:D}", _id);
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            info.AddValue(SerializationKeyEventId, (int)_id);
            info.AddValue(SerializationKeyTimestamp, _timestamp);
            info.AddValue<object>(SerializationKeyNavigationData, _navigationData);
            AddFormatArgumentsToInfo(info);
        }

        private static object[] GetFormatArgumentsFromInfo(SerializationInfo info)
        {
            object[] formatArgs;
            // The flag is read first because the length and element keys exist only when the
            // arguments were not null.
            var isFormatArgsNull = info.GetBoolean(SerializationKeyFormatArgsIsNull);

            if (!isFormatArgsNull)
            {
                var length = info.GetInt32(SerializationKeyFormatArgsLength);
                formatArgs = new object[length];
                for (var i = 0; i < length; i++)
                {
                    var formatArgSerializationInfoName = GetFormatArgumentSerializationInfoName(i);
                    formatArgs[i] = info.GetValue<object>(formatArgSerializationInfoName);
                }
            }
            else
            {
                formatArgs = null;
            }
            return formatArgs;
        }

        private void AddFormatArgumentsToInfo(SerializationInfo info)
        {
            info.AddValue(SerializationKeyFormatArgsIsNull, _formatArgs == null);

            if (_formatArgs != null)
            {
                // The collection is copied to an array once, so the written length and the
                // elements come from the same snapshot.
                var formatArgsArray = _formatArgs.Cast<object>().ToArray();
                info.AddValue(SerializationKeyFormatArgsLength, formatArgsArray.Length);

                for (var i = 0; i < formatArgsArray.Length; i++)
                {
                    AddFormatArgumentToInfo(GetFormatArgumentSerializationInfoName(i), formatArgsArray[i], info);
                }
            }
        }

        private static string GetFormatArgumentSerializationInfoName(int index)
        {
            // Index 3 gives "_formatArgs03". Index 123 gives "_formatArgs123", because "00" only
            // sets a minimum width.
            return SerializationKeyFormatArgs + index.ToString("00", CultureInfo.InvariantCulture);
        }

        private static void AddFormatArgumentToInfo(string name, object formatArg, SerializationInfo info)
        {
            // A non-serializable argument is written as its ToString text, so after
            // deserialization that slot holds a string. A null argument is written with a null
            // type entry and reads back as null.
            if ((formatArg != null) && formatArg.GetType().IsSerializable)
            {
                info.AddValue<object>(name, formatArg);
            }
            else if (formatArg != null)
            {
                info.AddValue<object>(name, formatArg.ToString());
            }
            else
            {
                info.AddValue<object>(name, null);
            }
        }

        #endregion
    }
}
