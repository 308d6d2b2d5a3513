/*
 * Builds the host-side photovoltaic wrappers. Each system wrapper receives this factory, so its
 * panels come from the same factory. Both methods are virtual, so a subclass can substitute either
 * wrapper.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.HostModules.HostControlModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    class PhotovoltaicFactory
    {
        public virtual PhotovoltaicSystemBase CreatePhotovoltaicSystem(PhotoVoltaicSystem photovoltaicSystem)
        {
            return new PhotovoltaicSystem(this, photovoltaicSystem);
        }

        public virtual PhotovoltaicPanelBase CreatePhotovoltaicPanel(PhotoVoltaicOnly photovoltaicPanel)
        {
            return new PhotovoltaicPanel(photovoltaicPanel);
        }
    }
}
