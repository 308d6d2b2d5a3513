/*
 * Aspect definition that declares RoomEmissionData as its data type and returns a new
 * RoomEmissionData on each CreateTypedAspectData call.
 */
using System;
using Gardavik.Plugin.HostModules.HostEmissionModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class RoomEmissionAspectDefinition : RoomEmissionAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(RoomEmissionData); }
        }

        protected override RoomEmissionDataBase CreateTypedAspectData()
        {
            return new RoomEmissionData();
        }
    }
}
