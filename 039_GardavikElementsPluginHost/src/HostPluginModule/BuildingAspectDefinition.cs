/*
 * Binds the building aspect to BuildingData: DataType reports that type and CreateTypedAspectData
 * returns a new instance on each call. The building group definition goes straight to the base
 * class.
 */
using System;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class BuildingAspectDefinition : BuildingAspectDefinitionBase
    {
        public BuildingAspectDefinition(BuildingGroupDefinition buildingGroupDefinition)
            : base(buildingGroupDefinition)
        {
        }

        public override Type DataType
        {
            get { return typeof(BuildingData); }
        }

        protected override BuildingDataBase CreateTypedAspectData()
        {
            return new BuildingData();
        }
    }
}
