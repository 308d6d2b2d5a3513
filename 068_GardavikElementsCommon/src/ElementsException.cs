/*
 * Defines the program's own exception type with the standard constructors, including the one that
 * formatter serialization needs to rebuild it.
 */
using System;
using System.Runtime.Serialization;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Base class of the exceptions the product raises itself.
    /// </summary>
    [Serializable]
    public class ElementsException : Exception
    {
        public ElementsException()
        {
        }

        public ElementsException(string message) : base(message)
        {
        }

        public ElementsException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Restores the message and inner exception from the serialized data through the base
        /// class.
        /// </summary>
        protected ElementsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
