using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.Host {
    /// <summary>
    /// Runs in the current domain, so modules found here remain loaded.
    /// </summary>
    public class ModuleSearcher : MarshalByRefObject {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.LoadFrom")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "GAT: The plugin assembly is required to load from the specified path")]
        public ICollection<ModuleInfo> Find(string pluginFilePath) {
            try {
                //Both of these code paths produce the same outcome.
                //However if the plugin has been previously loaded (does not need to be referenced at runtime)
                //then a new instance of the assembly cannot be loaded,
                //so any attempts to do so will fail with the exception:
                //System.NotSupportedException: The invoked member is not supported in a dynamic assembly.
                //So we check if the target assembly has already been loaded, and use that instead.
                Assembly assembly;
                // Matching is by file name only, so a different file with the same name that is
                // already loaded will be used in its place.
                if (!TryGetLoadedAssemblyFile(pluginFilePath, out assembly)) {
                    assembly = Assembly.LoadFrom(pluginFilePath);
                }

                // Only public, concrete ModuleBase subclasses count as modules. A
                // ReflectionTypeLoadException from GetTypes is not caught.
                return assembly
                    .GetTypes()
                    .Where(type => type.IsPublic && !type.IsAbstract && type.IsSubclassOf(typeof(ModuleBase)))
                    .Select(ModuleInfo.Create)
                    .ToArray();
            } catch (BadImageFormatException) {
                //This is an assembly that is not a valid dll file
                //Don't throw an error, we just ignore it when trying to find our own plugins in a directory
                return new Collection<ModuleInfo>();
            } catch (System.Security.SecurityException) {
                return new Collection<ModuleInfo>();
            } catch (FileNotFoundException) {
                return new Collection<ModuleInfo>();
            } catch (FileLoadException) {
                return new Collection<ModuleInfo>();
            }
        }

        internal ICollection<string> FindDisplayNames(string pluginFilePath) {
            return Find(pluginFilePath).Select(mod => mod.DisplayName).ToArray();
        }

        private static bool TryGetLoadedAssemblyFile(string assemblyFilePath, out Assembly loadedAssembly) {
            //This will return the file name only, without directory information.
            var assemblyFileName = Path.GetFileName(assemblyFilePath);
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();

            loadedAssembly = assemblies.FirstOrDefault(assembly => string.Equals(Path.GetFileName(GetAssemblyLocation(assembly)), assemblyFileName, StringComparison.OrdinalIgnoreCase));
            return loadedAssembly != null;
        }

        private static string GetAssemblyLocation(Assembly assembly) {
            //Throws this exception if the assembly is generated at runtime,
            //for instance with System.Reflection.Emit.
            try {
                return assembly.Location;
            } catch (NotSupportedException) {
                // An empty location never matches a real file name, so dynamic assemblies are
                // skipped.
                return String.Empty;
            }
        }
    }
}
