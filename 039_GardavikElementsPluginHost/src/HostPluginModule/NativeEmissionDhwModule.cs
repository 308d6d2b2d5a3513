/*
 * Host module for EmissionDhw, identified by its fixed Guid attribute and named from resources.
 * Its one override returns a new room EmissionDhw aspect definition on each call.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostEmissionDhwModule;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("493B48F4-EE19-4B1A-AECA-5612E6E5815D")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "NativeEmissionDhwModuleTypeName")]
    public class NativeEmissionDhwModule : NativeEmissionDhwModuleBase
    {
        protected override RoomEmissionDhwAspectDefinitionBase CreateRoomEmissionDhwAspectDefinition()
        {
            return new RoomEmissionDhwAspectDefinition();
        }
    }
}
