/*
 * Wraps one domain PV system for the host as a panel count plus a single panel description that
 * stands for all of its panels. Panel asks the factory for a new wrapper on every read instead of
 * caching one.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.Plugin.HostModules.HostControlModule;


namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    class PhotovoltaicSystem : PhotovoltaicSystemBase
    {
        readonly PhotovoltaicFactory _photovoltaicFactory;
        readonly PhotoVoltaicSystem _photovoltaicSystem;

        /// <summary>
        /// Leaves both fields null, so NumberOfPanels and Panel work only on instances built by the
        /// other constructor.
        /// </summary>
        internal PhotovoltaicSystem()
        {
        }

        public PhotovoltaicSystem(PhotovoltaicFactory photovoltaicFactory, PhotoVoltaicSystem photovoltaicSystem)
        {
            _photovoltaicFactory = photovoltaicFactory;
            _photovoltaicSystem = photovoltaicSystem;
        }

        public override int NumberOfPanels
        {
            get { return _photovoltaicSystem.NumPvPanels; }
        }

        public override PhotovoltaicPanelBase Panel
        {
            get { return GetPhotovoltaicPanel(_photovoltaicSystem.PvPanel); }
        }

        PhotovoltaicPanelBase GetPhotovoltaicPanel(PhotoVoltaicOnly photovoltaicPanel)
        {
            return _photovoltaicFactory.CreatePhotovoltaicPanel(photovoltaicPanel);
        }
    }
}
