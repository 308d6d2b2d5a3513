/*
 * Binds the generic module data serializer to aspect definitions, passing the given definitions to
 * the base and exposing both serializer interfaces.
 */
using System.Collections.ObjectModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;

namespace Gardavik.Elements.PluginHost
{
    public class ModuleAspectDataSerializer : ModuleDataSerializer<AspectDefinitionBase>, IModuleAspectDataSerializer, IModuleDataSerializer
    {
        public ModuleAspectDataSerializer(ReadOnlyObservableCollection<AspectDefinitionBase> definitions)
            : base(definitions)
        {
        }
    }
}
