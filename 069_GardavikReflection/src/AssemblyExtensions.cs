/*
 * Reads an embedded resource of an assembly as one string, by its full manifest name or by a short
 * name that follows a dot, so "data.json" finds "Resources.data.json"; a missing resource throws
 * FileNotFoundException.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Gardavik.Reflection
{
    public static class AssemblyExtensions
    {
        public static string GetResourceText(this Assembly assembly, string resourceName)
        {
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));
            // When several resources end with the same short name, the first in manifest order
            // wins.
            var fullName = assembly.GetManifestResourceNames()
                .FirstOrDefault(name => name == resourceName || name.EndsWith("." + resourceName, StringComparison.Ordinal));
            if (fullName == null)
            {
                throw new FileNotFoundException("Embedded resource not found.", resourceName);
            }
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(fullName)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
