using System.IO;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A serializer of (de)serialization stream to an object or vice versa.
    /// </summary>
    public interface ISerializer
    {
        /// <summary>
        /// Write an object to the (serialization) stream.
        /// </summary>
        /// <param name="serializationStream">The (serialization) stream where the object instance should be written to.</param>
        /// <param name="instance">The instance which should be written to the (serialization) stream.</param>
        void WriteObject(Stream serializationStream, object instance);

        /// <summary>
        /// Read an object from the (serialization) stream.
        /// </summary>
        /// <param name="serializationStream">The (serialization) stream where the object instance should be read from.</param>
        /// <returns>The instance read from the (serialization) stream.</returns>
        object ReadObject(Stream serializationStream);
    }
}
