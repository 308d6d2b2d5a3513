/*
 * Carries a message's type, identifier, text and an arbitrary related object as event data; the
 * constructor sets all four, and only the class itself can change them afterwards.
 */
using System;

namespace Gardavik.NuoGui.Views.Library.EventArguments
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(MessageType messageType, string messageId, string message, object relatedObject)
        {
            MessageType = messageType;
            MessageId = messageId;
            Message = message;
            // Nothing checks the arguments, so any of the reference values may be null.
            RelatedObject = relatedObject;
        }

        public MessageType MessageType
        {
            get;
            private set;
        }

        public string MessageId
        {
            get;
            private set;
        }

        public string Message
        {
            get;
            private set;
        }

        public object RelatedObject
        {
            get;
            private set;
        }
    }
}
