/*
 * Deep-copies a value by serializing it into a memory stream with the supplied serializer and then
 * deserializing a new object from the same bytes.
 */
using System.IO;

using Gardavik.Plugin.Framework;
using Gardavik.WinForms.Control;

namespace Gardavik.Elements.Views.Plugin
{
    public class PluginDataCopier : CopierBase
    {
        public ISerializer DataSerializer { get; private set; }

        public PluginDataCopier(ISerializer dataSerializer)
        {
            DataSerializer = dataSerializer;
        }

        public override object DeepCopy(object value)
        {
            using (var stream = new MemoryStream())
            {
                DataSerializer.WriteObject(stream, value);
                // Writing leaves the position at the end, so the stream is rewound before reading.
                stream.Seek(0, SeekOrigin.Begin);
                return DataSerializer.ReadObject(stream);
            }
        }
    }
}
