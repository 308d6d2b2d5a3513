/*
 * Attaches a CalculationHost to each plugin module that implements IHostAccessProvider and
 * detaches it again. Creating a host reads the module's current project version, builds the host
 * with the shared filter, license provider and event aggregator, and calls Init before handing it
 * over. Removing a host disposes it, which unsubscribes its event handlers, and then clears the
 * module's slot.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.HostModules.HostAccess;

namespace Gardavik.Elements.PluginHost
{
    public class CalculationHostFactory
    {
        private readonly CalculationDefinitionFilter _calculationDefinitionFilter;
        private readonly LicenseProvider _licenseProvider;
        private readonly EventAggregator _eventAggregator;

        public CalculationHostFactory(CalculationDefinitionFilter calculationDefinitionFilter,
            LicenseProvider licenseProvider, EventAggregator eventAggregator)
        {
            _calculationDefinitionFilter = calculationDefinitionFilter;
            _licenseProvider = licenseProvider;
            _eventAggregator = eventAggregator;
        }

        protected CalculationHostFactory()
        {
        }

        public virtual void AddCalculationHost(Gardavik.Plugin.Framework.ModuleBase pluginModule)
        {
            var hostAccessProvider = pluginModule as IHostAccessProvider;
            // Modules without host access are skipped, and a module that already has a host keeps
            // it. Repeated adds therefore never create a second subscribed host.
            if (hostAccessProvider != null && hostAccessProvider.CalculationHost == null)
            {
                hostAccessProvider.CalculationHost = CreateCalculationHost(pluginModule);
            }
        }

        private CalculationHost CreateCalculationHost(Gardavik.Plugin.Framework.ModuleBase module)
        {
            // The module's project must be a ModuleProject wrapping a ProjectVersion. A null
            // project gives a null version; the host is still created, but starts throw until a
            // ProjectChangedEvent supplies a project.
            var projectVersion = (ProjectVersion) ((ModuleProject) module.Host.Project)?.WrappedDataContainer;
            var calculationHost = CreateCalculationHost(projectVersion);
            calculationHost.Init();
            return calculationHost;
        }

        internal virtual CalculationHost CreateCalculationHost(ProjectVersion projectVersion)
        {
            return new CalculationHost(_calculationDefinitionFilter, _licenseProvider, _eventAggregator,
                projectVersion);
        }

        public virtual void RemoveCalculationHost(Gardavik.Plugin.Framework.ModuleBase pluginModule)
        {
            var hostAccessProvider = pluginModule as IHostAccessProvider;
            // Assumes the stored host is a CalculationHost. A module without host access, or one
            // with an empty slot, is left unchanged.
            var calculationHost = (CalculationHost) hostAccessProvider?.CalculationHost;
            if (calculationHost != null)
            {
                calculationHost.Dispose();
                hostAccessProvider.CalculationHost = null;
            }
        }
    }
}
