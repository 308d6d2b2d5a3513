/*
 * Exception type the framework throws for validation and lookup failures. The parameterless form
 * takes its message from localized resources, and the protected constructor lets the serializable
 * exception be rebuilt during deserialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using Gardavik.Plugin.Framework.Properties;

namespace Gardavik.Plugin.Framework
{
    [Serializable]
    public class GardavikException : Exception
    {
        public GardavikException() : base(Resources.GardavikException_Message)
        {}

        public GardavikException([Localizable(true)] [CanBeNull] string message) : base(message)
        {}

        public GardavikException([Localizable(true)] [CanBeNull] string message, [CanBeNull] Exception inner)
            : base(message, inner)
        {}

        protected GardavikException(SerializationInfo info, StreamingContext context) : base(info, context)
        {}
    }
}
