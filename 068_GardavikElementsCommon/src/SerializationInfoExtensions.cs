using System.Runtime.Serialization;

namespace Gardavik.Elements.Common
{
    public static class SerializationInfoExtensions
    {
        public static void AddBackingFieldValue<T>(this SerializationInfo info, string name, T value)
        {
            info.AddValue(name, value, typeof(T));
        }

        public static T GetBackingFieldValue<T>(this SerializationInfo info, string name)
        {
            return (T)info.GetValue(name, typeof(T));
        }
    }
}
