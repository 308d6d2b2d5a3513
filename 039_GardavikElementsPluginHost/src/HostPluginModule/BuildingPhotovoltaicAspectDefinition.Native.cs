/*
 * Aspect definition for building photovoltaic data: it reports BuildingPhotovoltaicData as its
 * data type and creates each instance with a new PhotovoltaicFactory.
 */
using System;
using Gardavik.Plugin.HostModules.HostControlModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    public class BuildingPhotovoltaicAspectDefinition : BuildingPhotovoltaicAspectDefinitionBase
    {
        public override Type DataType
        {
            get { return typeof(BuildingPhotovoltaicData); }
        }

        protected override BuildingPhotovoltaicDataBase CreateTypedAspectData()
        {
            return new BuildingPhotovoltaicData(new PhotovoltaicFactory());
        }
    }
}
