/*
 * Base presenter for info views. RefreshView writes a caption, a module type name and a localized
 * coupling level to the view. It also writes the last calculation time of the module's calculation
 * definition for a variant. The current project version is read from the project manager on first
 * use and cached for later calls.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public abstract class InfoPresenter : Presenter<IInfoView>
    {
        /// <summary>
        /// Cached on the first non-null read. Until the project manager has a current version, each
        /// access queries it again.
        /// </summary>
        private ProjectVersion? _currentProjectVersion;
        private readonly IProjectManager _projectManager;

        protected InfoPresenter(IInfoView view, IProjectManager projectManager)
            : base(view)
        {
            _projectManager = projectManager;
        }

        /// <summary>
        /// Null when no project version is available yet; otherwise that version's current variant.
        /// </summary>
        protected internal virtual Variant? CurrentVariant
        {
            get
            {
                return GetCurrentProjectVersion()?.CurrentVariant;
            }
        }

        private ProjectVersion? GetCurrentProjectVersion()
        {
            if (_currentProjectVersion == null)
            {
                if (_projectManager?.CurrentProjectVersion != null)
                {
                    _currentProjectVersion = _projectManager.CurrentProjectVersion;
                }
            }

            return _currentProjectVersion;
        }

        protected internal virtual void RefreshView(string caption, ModuleBase pluginModule, CouplingLevel couplingLevel, Variant? variant)
        {
            if (pluginModule == null)
            {
                throw new ArgumentNullException(nameof(pluginModule));
            }

            View.SetName(caption);
            View.SetModuleName(pluginModule.TypeName);
            // The coupling level is mapped to a container level and then to a localized string
            // before it is shown.
            View.SetCouplingLevel(ResourceEnumConverter.ConvertToString(couplingLevel.ToContainerLevel()));

            // A calculation time needs a variant, a project version and a calculation definition
            // on the module. If any of them is missing, the shown time is cleared to null instead
            // of keeping a stale value.
            if (variant != null && GetCurrentProjectVersion() != null && pluginModule.CalculationDefinition != null)
            {
                var calculationInfo = GetCurrentProjectVersion().GetVariantCalculationInfo(pluginModule.CalculationDefinition.TypeId, variant);
                View.SetCalculationDateTime(calculationInfo.CalculationTime);
            }
            else
            {
                View.SetCalculationDateTime(null);
            }
        }
    }
}
