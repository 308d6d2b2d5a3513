/*
 * Stores and reads typed values in serialization data by name, with helpers that build the key of
 * an automatic property's backing field.
 */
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

        public static T GetAutoPropertyFieldValue<T>(this SerializationInfo info, string className, string propertyName)
        {
            // Example: className Base and propertyName Id read the key "Base+<Id>k__BackingField";
            // the overload below omits the class prefix.
            return (T)info.GetValue($"{className}+<{propertyName}>k__BackingField", typeof(T));
        }

        public static T GetAutoPropertyFieldValue<T>(this SerializationInfo info, string propertyName)
        {
            return (T)info.GetValue($"<{propertyName}>k__BackingField", typeof(T));
        }
    }
}
