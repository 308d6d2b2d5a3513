using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostRoomModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("E1279199-561D-4597-AD05-63EE94D543A2")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "RoomModuleTypeName")]
    public class NativeRoomModule : RoomModuleBase
    {
        protected override RoomAspectDefinitionBase CreateRoomAspectDefinition()
        {
            return new RoomAspectDefinition();
        }
    }
}
