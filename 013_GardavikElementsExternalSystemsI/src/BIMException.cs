using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
    /// <summary>
    /// De documentatie van deze exceptions staat in BIM-berichten-catalogus.xlsx
    /// </summary>
    [Serializable]
    public class BIMException : ElementsException
    {
        #region Construction and destruction.

        /// <summary>
        /// Initializes a new instance of the <see cref="BIMException"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="messagetxt">The messagetxt.</param>
        protected BIMException(BIMMessage.IdString id, string messagetxt)
            : base(messagetxt)
        {
			// The message text is kept both as the exception message and inside the BIMMessage, so
			// callers can read the coded id without parsing text; Level is left at its default,
			// Error.
			this.BIMMessage = new BIMMessage { Id = id, Message = messagetxt };
        }

        protected BIMException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.BIMMessage = (BIMMessage)info.GetValue("BIMMessage", typeof(BIMMessage));
        }

        #endregion Construction and destruction.

        #region Public methods and properties.

        /// <summary>
        /// Gets the BIM message.
        /// </summary>
        /// <value>The BIM message.</value>
        public BIMMessage BIMMessage { get; private set; }

	    ///<summary>
	    ///   When implemented in a derived class, sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with information about the exception.
	    ///</summary>
	    ///<param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param>
	    ///<param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
	    ///<exception cref="T:System.ArgumentNullException">The <paramref name="info" /> parameter is a null reference (Nothing in Visual Basic).</exception>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data must be written first; the BIMMessage entry is added on top, and the
            // deserialization constructor reads it back under the same key.
            base.GetObjectData(info, context);
            // BIMMessage must itself be serializable for this to succeed, since it is stored as an
            // object value.
            info.AddValue("BIMMessage", BIMMessage);
        }

        #endregion Public methods and properties.
    }
}
