using System;
using System.Runtime.Serialization;

namespace Gardavik.Elements.Diagnostics
{
    public static class SerializationInfoExtension
    {
        // string that will be appended to a type name 
        // we want to make that small conflicts with the same key with type suffix is used by the user
        // because a md5 has a 128 bit hash length the chance of conflicts is close to 0 unless the user
        // sets a value with the exact same key 
        // a md5 hash length might seem high, however we can guarantee uniqueness this way without the need to have access to a the modifiable GetObjectData method.

        private const string SerializationTypeNameSuffix = "TypeE35C520FD886432AAB512DCAD58A1CD2";

        /// <summary>
        /// Writes a companion type entry under name plus the suffix, so GetValue can tell a null or
        /// non-serializable value from a missing one.
        /// </summary>
        public static void AddValue<T>(this SerializationInfo info, string name, T value)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            var valueType = value != null ? value.GetType() : null;
            var typeSerializationName = CreateSerializationTypeName(name);

            // Non-serializable values are dropped and only a null type is stored, so they come
            // back as default(T).
            if (valueType != null && valueType.IsSerializable)
            {
                info.AddValue(typeSerializationName, valueType, typeof(Type));
                info.AddValue(name, value, valueType);
            }
            else
            {
                // always add at least the type info, to make sure X nulls X
                info.AddValue(typeSerializationName, null, typeof(Type));
            }
        }

        public static T GetValue<T>(this SerializationInfo info, string name)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            var typeSerializationName = CreateSerializationTypeName(name);
            var valueType = (Type)info.GetValue(typeSerializationName, typeof(Type));
            // A missing type entry makes info.GetValue throw SerializationException, so reading
            // needs a matching AddValue.
            return valueType != null ? (T)info.GetValue(name, valueType) : default(T);
        }

        private static string CreateSerializationTypeName(string name)
        {
            return name + SerializationTypeNameSuffix;
        }
    }
}
