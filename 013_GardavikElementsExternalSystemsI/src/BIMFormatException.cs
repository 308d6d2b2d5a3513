using System;
using System.Runtime.Serialization;

namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
    /// <summary>
    /// Constructor to use in BIM Core to throw exceptions with a BIMMessages.
    /// </summary>
    /// <remarks>
    /// Single Value Boolean Operator Output not understood for
    /// {Some ObjectName}
    /// space type 'space not found'
    /// </remarks>
    [Serializable]
    public class BIMFormatException : BIMException
    {
        /// <summary>
        /// BIM format exception.
        /// Used <seealso cref="BIMException.BIMMessage"/> to format details..
        /// </summary>
        /// <param name="message">The message to be shown.</param>
        public BIMFormatException(string message) :
            base(BIMMessage.IdString.BIM305, message)
        { }

        protected BIMFormatException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
