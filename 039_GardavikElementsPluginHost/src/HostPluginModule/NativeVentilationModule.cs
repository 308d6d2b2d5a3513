/*
 * Ventilation module that supplies two ventilation aspect definitions when the base asks: one for
 * rooms and one for building parts. The Guid gives the type a stable Type.GUID, and TypeName
 * points at its resource display name.
 */
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostVentilationModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("85DBFE29-35CE-489F-850A-3F06A3B550B1")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "NativeVentilationModuleTypeName")]
    public class NativeVentilationModule : NativeVentilationModuleBase
    {
        protected override RoomVentilationAspectDefinitionBase CreateRoomVentilationAspectDefinition()
        {
            return new RoomVentilationAspectDefinition();
        }

        protected override BuildingPartVentilationAspectDefinitionBase CreateBuildingPartVentilationAspectDefinition()
        {
            return new BuildingPartVentilationAspectDefinition();
        }
    }
}
