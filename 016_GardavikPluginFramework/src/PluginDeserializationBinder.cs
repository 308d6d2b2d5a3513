/*
 * A serialization binder resolves a serialized assembly name to an assembly already loaded in the
 * current AppDomain, then looks up the type name in it. An assembly matches on an exact full name,
 * or on the same simple name and public key token with a loaded version that is equal or newer.
 */
namespace Gardavik.Plugin.Framework
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Text;

    [Serializable]
    internal sealed class PluginDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // SingleOrDefault throws if more than one loaded assembly matches.
            var ass = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assemblyItem => CanBeBound(assemblyName, assemblyItem));
            if (ass == null)
            {
                return null;
            }

            // If the type is missing, this returns null instead of throwing, and the name match is
            // case-sensitive.
            return ass.GetType(typeName, false, false);
        }

        private static bool CanBeBound(string serializedAssemblyDisplayName, Assembly assembly)
        {
            if (serializedAssemblyDisplayName == assembly.FullName)
            {
                return true;
            }

            // Otherwise, must be the same name
            var serAssembly = new AssemblyName(serializedAssemblyDisplayName);
            var currentAssembly = assembly.GetName();

            var serPublicKeyToken = Encoding.ASCII.GetString(serAssembly.GetPublicKeyToken());
            var curPublicKeyToken = Encoding.ASCII.GetString(currentAssembly.GetPublicKeyToken());
            return serAssembly.Name == currentAssembly.Name
&& serAssembly.Version <= currentAssembly.Version
&& serPublicKeyToken == curPublicKeyToken;
        }
    }
}
