/*
 * Organization module whose only host-specific step is supplying RoomOrganizationAspectDefinition
 * when the base asks. The fixed Guid gives the type a stable Type.GUID, and TypeName points at its
 * resource display name.
 */
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostOrganizationModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("5C3F0B7E-8D2A-4E61-9B4F-2A7D1C6E9F30")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "NativeOrganizationModuleTypeName")]
    public class NativeOrganizationModule : NativeOrganizationModuleBase
    {
        protected override RoomOrganizationAspectDefinitionBase CreateRoomOrganizationAspectDefinition()
        {
            return new RoomOrganizationAspectDefinition();
        }
    }
}
