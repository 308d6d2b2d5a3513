/*
 * Contract for converting objects to and from streams, deserializing by runtime type.
 */
using System;
using System.IO;

namespace Gardavik.IO
{
    public interface ISerializer
    {
        Object Deserialize(Stream source, Type type);
        void Serialize(Object instance, Stream destination);
    }
}
