using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.Exceptions
{
    [Serializable]
    public class DomainModelException : ElementsException
    {
        /// <inheritdoc />
        public DomainModelException (string message)
            : base(message)
        {
        }

        /// <inheritdoc />
        public DomainModelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ElementsException"/> class with a specified error message.</summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="throwingObject">The object which causes the exception.</param>
        public DomainModelException (string message, object throwingObject) : this(message)
        {
            ThrowingObject = throwingObject;
        }

        /// <inheritdoc />
        public DomainModelException (string message, Exception innerException, object throwingObject)
            : base(message, innerException)
        {
            ThrowingObject = throwingObject;
        }

        /// <inheritdoc />
        protected DomainModelException (SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A null type means GetObjectData skipped the object, so ThrowingObject stays null
            // after deserialization.
            Type throwingObjectType = (Type) info.GetValue("ThrowingObjectType", typeof(Type));
            if (throwingObjectType != null)
                ThrowingObject = info.GetValue("ThrowingObject", throwingObjectType);
        }

        /// <doc path="ElementsException"/>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            var throwingObjectType = ThrowingObject != null ? ThrowingObject.GetType() : null;
            // Only serializable objects are stored; otherwise a null type marker is written so
            // deserialization can tell the object was dropped.
            if (throwingObjectType != null && throwingObjectType.IsSerializable)
            {
                info.AddValue("ThrowingObjectType", throwingObjectType, typeof(Type));
                info.AddValue("ThrowingObject", ThrowingObject, throwingObjectType);
            }
            else
                info.AddValue("ThrowingObjectType", null, typeof(Type));
        }

        /// <summary>
        /// The object which (possibly) caused the exception.
        /// This object may not always be available.
        /// </summary>
        public object ThrowingObject { get; private set; }
    }
}
