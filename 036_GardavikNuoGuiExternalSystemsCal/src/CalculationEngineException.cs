/*
 * Defines the exception type for calculation engine failures, built on ElementsException. Every
 * constructor chains to the base message-and-inner-exception constructor, and the protected
 * constructor rebuilds an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    [Serializable]
    public class CalculationEngineException : ElementsException
    {
        public CalculationEngineException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// A message-only exception passes null as the inner exception.
        /// </summary>
        public CalculationEngineException(string message) : this(message, null)
        {
        }

        public CalculationEngineException(string message, object source) : this(message)
        {
        }

        public CalculationEngineException(string message, Exception innerException, object source) : this(message, innerException)
        {
        }

        /// <summary>
        /// Used when a serialized exception is rebuilt, which the Serializable attribute requires
        /// for derived exception types.
        /// </summary>
        protected CalculationEngineException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
