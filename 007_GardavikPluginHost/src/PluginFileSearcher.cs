using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Gardavik.Plugin.Host {
    /// <summary>
    /// Meant to be created inside a separate domain, so its reflection-only loads are released when
    /// that domain unloads.
    /// </summary>
    public class PluginFileSearcher : MarshalByRefObject {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "GAT: This method is called on a marshalled instance of this type outside the containing AppDomain")]
        [System.Security.SecurityCritical]
        public ICollection<PluginFile> Find(string directoryName, SearchOption searchOption) {
            // Must be subscribed before any ReflectionOnlyLoadFrom so that references resolve; it
            // is removed in finally on every exit path.
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += CurrentDomainReflectionOnlyAssemblyResolve;
            try {
                // Sorting newest first before grouping means First() in each group is the most
                // recently written file for that id. For example, two copies with one id, written
                // 10:00 and 11:00, keep the 11:00 file.
                return Directory.GetFiles(directoryName, "*.dll", searchOption)
                    .OrderByDescending(File.GetLastWriteTimeUtc)
                    .GroupBy(ReadPluginId)
                    //It happens that some dll's are not valid .net assemblies,
                    //for instance intel assemblies.
                    //We filter out any Guid.Empty groups, as this method will return this Guid at that point
                    .Where(group => group.Key != Guid.Empty)
                    .Select(group => new PluginFile(group.Key, group.First()))
                    .ToArray();
            } catch (UnauthorizedAccessException) {
                return new Collection<PluginFile>();
            } catch (DirectoryNotFoundException) {
                return new Collection<PluginFile>();
            } catch (IOException) {
                return new Collection<PluginFile>();
            } finally {
                AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve -= CurrentDomainReflectionOnlyAssemblyResolve;
            }
        }

        /// <summary>
        /// Never throws for the load failures listed; each one maps to Guid.Empty, which the caller
        /// filters out.
        /// </summary>
        private static Guid ReadPluginId(string filePath) {
            Guid id;
            try {
                //Both of these code paths produce the same outcome.
                //However if the plugin has been previously loaded (does not need to be referenced at runtime)
                //then a new instance of the assembly cannot be loaded,
                //so any attempts to do so will fail with the exception:
                //System.NotSupportedException: The invoked member is not supported in a dynamic assembly.
                //So we check if the target assembly has already been loaded in a reflection-only context, and use that instead.
                Assembly assembly;
                // Matched by file name only, so a same-named file already loaded from another
                // folder supplies its id instead.
                if (!TryGetLoadedAssemblyFile(filePath, out assembly)) {
                    assembly = Assembly.ReflectionOnlyLoadFrom(filePath);
                }

                if (!AssemblyAttributeRetriever.TryGetPluginId(assembly, out id)) {
                    id = Guid.Empty;
                }
            } catch (BadImageFormatException) {
                //This is an assembly that is not a valid dll file
                //Don't throw an error, we just ignore it when trying to find our own plugins in a directory
                id = Guid.Empty;
            } catch (System.Security.SecurityException) {
                id = Guid.Empty;
            } catch (FileNotFoundException) {
                id = Guid.Empty;
            } catch (FileLoadException) {
                id = Guid.Empty;
            }

            return id;
        }

        //When loading assemblies in the reflection context, it will not automatically load references.
        //So we hook our own implementation so they can be loaded when we load our file.
        //NOTE: We cannot unsubscribe from the event while the load operations are taking place.
        // ReSharper disable once InconsistentNaming
        private static Assembly CurrentDomainReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args) {
            Assembly assembly;
            // Reusing an assembly that is already loaded avoids loading the same identity twice in
            // the reflection-only context.
            if (!TryGetLoadedAssembly(args.Name, out assembly)) {
                // Resolves by display name through the normal probing rules; a dependency that
                // cannot be found throws and fails the outer load.
                assembly = Assembly.ReflectionOnlyLoad(args.Name);
            }
            return assembly;
        }

        private static bool TryGetLoadedAssembly(string assemblyFullName, out Assembly loadedAssembly) {
            var assemblies = AppDomain.CurrentDomain.ReflectionOnlyGetAssemblies();
            // Exact full-name match, which includes version, culture and public key token.
            loadedAssembly = assemblies.FirstOrDefault(assembly => assembly.FullName == assemblyFullName);
            return loadedAssembly != null;
        }

        private static bool TryGetLoadedAssemblyFile(string assemblyFilePath, out Assembly loadedAssembly) {
            var assemblies = AppDomain.CurrentDomain.ReflectionOnlyGetAssemblies();
            var assemblyFileName = Path.GetFileName(assemblyFilePath);
            loadedAssembly = assemblies.FirstOrDefault(assembly => string.Equals(Path.GetFileName(assembly.Location), assemblyFileName, StringComparison.OrdinalIgnoreCase));
            return loadedAssembly != null;
        }
    }
}
