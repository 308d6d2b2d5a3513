/*
 * Reads a plugin id from an assembly's AssemblyPluginAttribute through CustomAttributeData, which
 * reads the attribute's metadata without constructing the attribute.
 */
using System;
using System.Linq;
using System.Reflection;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.Host {
    public static class AssemblyAttributeRetriever {
        public static bool TryGetPluginId(Assembly assembly, out Guid id) {
            CustomAttributeData attribute;
            if (TryGetAttribute<AssemblyPluginAttribute>(assembly, out attribute)) {
                // The first constructor argument is parsed as the Guid, and a string that Guid
                // cannot parse makes the constructor throw FormatException.
                var guidString = (string)attribute.ConstructorArguments.First().Value;
                id = new Guid(guidString);
            } else {
                id = Guid.Empty;
            }
            return id != Guid.Empty;
        }

        private static bool TryGetAttribute<TAttribute>(Assembly assembly, out CustomAttributeData attribute) where TAttribute : Attribute {
            var customAttributes = CustomAttributeData.GetCustomAttributes(assembly);
            // Types are matched by assembly-qualified name because a reflection-only load yields
            // Type objects distinct from the runtime ones.
            attribute = customAttributes.FirstOrDefault(attr => attr.Constructor.DeclaringType != null && attr.Constructor.DeclaringType.AssemblyQualifiedName == typeof(TAttribute).AssemblyQualifiedName);
            return attribute != null;
        }
    }
}
