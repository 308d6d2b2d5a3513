/*
 * Requirements module that gives the base class this host's RoomRequirementsAspectDefinition. The
 * fixed Guid keeps the type's Type.GUID stable, and TypeName names the resource entry for its
 * display name.
 */
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostRequirementsModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("F7C20F7D-E828-4A41-A2F1-C1E963F76623")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "NativeRequirementsModuleTypeName")]
    public class NativeRequirementsModule : NativeRequirementsModuleBase
    {
        protected override RoomRequirementsAspectDefinitionBase CreateRoomRequirementsAspectDefinition()
        {
            return new RoomRequirementsAspectDefinition();
        }
    }
}
