/*
 * Binds the building part ventilation aspect to BuildingPartVentilationData: DataType names the
 * type and CreateTypedAspectData returns a new instance on every call.
 */
using System;
using Gardavik.Plugin.HostModules.HostVentilationModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class BuildingPartVentilationAspectDefinition : BuildingPartVentilationAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(BuildingPartVentilationData); }
        }

        protected override BuildingPartVentilationDataBase CreateTypedAspectData()
        {
            return new BuildingPartVentilationData();
        }
    }
}
