using System.Collections.Generic;
using System.IO;

namespace Gardavik.Plugin.Host {
    public class PluginInfoProvider {
        /// <summary>
        /// Searches in a throwaway domain so the reflection-only loads of every candidate dll are
        /// released once the search ends.
        /// </summary>
        public virtual ICollection<PluginFile> FindPluginFiles(string pluginDirectory) {
            using (var domain = new AppDomainWrapper<PluginFileSearcher>()) {
                return domain.WrapFunc(searcher => searcher.Find(pluginDirectory, SearchOption.AllDirectories));
            }
        }

        public virtual ICollection<ModuleInfo> FindModules(string pluginFilePath) {
            //The way the .NET trace sources work, only one can exist per name
            //We can only have a single trace source per appdomain,
            //which means that we can't have seperate trace sources per plugin
            //To work around this, the plugins are loaded in the main appdomain,
            //which means we need another way to grab the list of modules.
            return new ModuleSearcher().Find(pluginFilePath);
        }
    }
}
