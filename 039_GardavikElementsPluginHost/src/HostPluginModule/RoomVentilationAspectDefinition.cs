/*
 * Binds the room ventilation aspect to RoomVentilationData: DataType names the type and
 * CreateTypedAspectData returns a new instance on every call.
 */
using System;
using Gardavik.Plugin.HostModules.HostVentilationModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class RoomVentilationAspectDefinition : RoomVentilationAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(RoomVentilationData); }
        }

        protected override RoomVentilationDataBase CreateTypedAspectData()
        {
            return new RoomVentilationData();
        }
    }
}
