/*
 * Emission host module, identified by its fixed Guid attribute with a type name taken from
 * resources. Its single override returns a new RoomEmissionAspectDefinition on each call, which
 * ties room emission data to this assembly's RoomEmissionData.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.HostModules.HostEmissionModule;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("9E9A3D42-DAE8-4DC6-B06B-8F44C01DCA51")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "NativeEmissionModuleTypeName")]
    public class NativeEmissionModule : NativeEmissionModuleBase
    {
        protected override RoomEmissionAspectDefinitionBase CreateRoomEmissionAspectDefinition()
        {
            return new RoomEmissionAspectDefinition();
        }
    }
}
