/*
 * Specializes the module data serializer for result definitions, so the given read-only collection
 * of result definitions drives serialization.
 */
using System.Collections.ObjectModel;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public class ModuleResultDataSerializer : ModuleDataSerializer<ResultDefinitionBase>, IModuleResultDataSerializer
	{
		public ModuleResultDataSerializer(ReadOnlyObservableCollection<ResultDefinitionBase> definitions)
			: base(definitions)
		{ }
	}
}
