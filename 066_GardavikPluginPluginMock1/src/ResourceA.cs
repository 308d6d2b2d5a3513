/*
 * Serializable resource data with a single text; Clone is shallow, and the copy is independent
 * because strings are immutable.
 */
using System;

namespace Gardavik.Plugin.PluginMock1
{
    [Serializable]
    public class ResourceA : ICloneable
    {
        public string Text { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
