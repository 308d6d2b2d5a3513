/*
 * Control host module, identified by its fixed Guid attribute and named from resources. It plugs
 * this assembly's photovoltaic and building control aspect definitions into its base class by
 * overriding the two creation methods, each returning a new instance.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.InteropServices;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostControlModule;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("6CDB8EF8-CF29-40D6-8F2D-CDF917884161")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "NativeControlModuleTypeName")]
    public class NativeControlModule : NativeControlModuleBase
    {
        protected override BuildingPhotovoltaicAspectDefinitionBase CreateBuildingPhotovoltaicAspectDefinition()
        {
            return new BuildingPhotovoltaicAspectDefinition();
        }

        protected override BuildingControlAspectDefinitionBase CreateBuildingControlAspectDefinition()
        {
            return new BuildingControlAspectDefinition();
        }
    }
}
