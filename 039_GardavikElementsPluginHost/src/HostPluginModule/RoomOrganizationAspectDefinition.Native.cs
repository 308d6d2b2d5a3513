/*
 * Binds the room organization aspect to RoomOrganizationData: DataType names the type and
 * CreateTypedAspectData returns a new instance on every call.
 */
using System;
using Gardavik.Plugin.HostModules.HostOrganizationModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class RoomOrganizationAspectDefinition : RoomOrganizationAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(RoomOrganizationData); }
        }

        protected override RoomOrganizationDataBase CreateTypedAspectData()
        {
            return new RoomOrganizationData();
        }
    }
}
