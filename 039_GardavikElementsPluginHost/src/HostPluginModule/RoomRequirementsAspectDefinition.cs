/*
 * Binds the room requirements aspect to RoomRequirementsData: DataType names the type and
 * CreateTypedAspectData returns a new instance on every call.
 */
using System;
using Gardavik.Plugin.HostModules.HostRequirementsModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class RoomRequirementsAspectDefinition : RoomRequirementsAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(RoomRequirementsData); }
        }

        protected override RoomRequirementsDataBase CreateTypedAspectData()
        {
            return new RoomRequirementsData();
        }
    }
}
