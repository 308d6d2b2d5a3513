/*
 * Implements ISerializer without storing anything: writes are ignored and every read returns null.
 */
using System.IO;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class NullSerializer : ISerializer
    {
        public void WriteObject(Stream serializationStream, object instance)
        {
            // Ignoring
        }

        public object ReadObject(Stream serializationStream)
        {
            return null;
        }
    }
}
