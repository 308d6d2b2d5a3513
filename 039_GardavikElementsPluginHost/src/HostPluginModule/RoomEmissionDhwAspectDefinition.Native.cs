/*
 * Aspect definition for room EmissionDhw data: DataType reports RoomEmissionDhwData, and each
 * CreateTypedAspectData call returns a new instance of it.
 */
using System;
using Gardavik.Plugin.HostModules.HostEmissionDhwModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class RoomEmissionDhwAspectDefinition : RoomEmissionDhwAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(RoomEmissionDhwData); }
        }

        protected override RoomEmissionDhwDataBase CreateTypedAspectData()
        {
            return new RoomEmissionDhwData();
        }
    }
}
