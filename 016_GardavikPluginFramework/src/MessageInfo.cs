using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A class that holds information for the notification of the user.
    /// </summary>
    public class MessageInfo
    {
        /// <summary>
        /// Protected constructor that can be used by derived classes.
        /// </summary>
        protected internal MessageInfo()
        {
        }

        /// <summary>
        /// The id of the module that initiated the message.
        /// </summary>
        public Guid ModuleId { get; internal set; }

        /// <summary>
        /// The name of the module that initiated the message.
        /// </summary>
        public string? ModuleName { get; internal set; }

        /// <summary>
        /// The exception that was thrown.
        /// </summary>
        public Exception? Exception { get; internal set; }

        /// <summary>
        /// Whether all properties are empty (like null for reference types).
        /// </summary>
        public bool IsEmpty => ModuleId == Guid.Empty && ModuleName == null && Exception == null;

        /// <summary>
        /// Copies values into this instance so the thread-static object keeps its identity for any
        /// holder of a reference.
        /// </summary>
        internal void CopyFrom(MessageInfo source)
        {
            ModuleId = source.ModuleId;
            ModuleName = source.ModuleName;
            Exception = source.Exception;
        }
    }
}
