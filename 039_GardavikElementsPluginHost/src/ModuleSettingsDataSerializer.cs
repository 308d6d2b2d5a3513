/*
 * Binds the generic module data serializer to settings definitions, passing the given read-only
 * definition collection to the base and exposing it as IModuleSettingsDataSerializer, with no
 * behaviour of its own.
 */
using System.Collections.ObjectModel;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.PluginHost {
    public class ModuleSettingsDataSerializer : ModuleDataSerializer<SettingsDefinitionBase>, IModuleSettingsDataSerializer {
        public ModuleSettingsDataSerializer(ReadOnlyObservableCollection<SettingsDefinitionBase> definitions)
            : base(definitions) {
        }
    }
}
