using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Guid("4CD63102-13AC-483D-9F91-3DB2A0A90ED1")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "BuildingModuleTypeName")]
    public class BuildingModule : BuildingModuleBase
    {
        protected override BuildingAspectDefinitionBase CreateBuildingAspectDefinition(BuildingGroupDefinition buildingGroupDefinition)
        {
            return new BuildingAspectDefinition(buildingGroupDefinition);
        }
    }
}
