/*
 * Binds the room aspect to RoomData: DataType names the type and each CreateTypedAspectData call
 * makes a new instance.
 */
using System;
using Gardavik.Plugin.HostModules.HostRoomModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class RoomAspectDefinition : RoomAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(RoomData); }
        }

        protected override RoomDataBase CreateTypedAspectData()
        {
            return new RoomData();
        }
    }
}
