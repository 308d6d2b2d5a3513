/*
 * Gets and replaces a project version's settings data for a settings definition through a
 * DataContainerFacade, which the public constructor builds from the project version and the
 * context.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.Elements.PluginHost {
    public class ProjectVersionSettingsFacade {
        private readonly DataContainerFacade _dataContainerFacade;

        public ProjectVersionSettingsFacade(ProjectVersion projectVersion, DataContainerContext dataContainerContext)
            : this(new DataContainerFacade(projectVersion, null, dataContainerContext)) {
        }

        internal ProjectVersionSettingsFacade(DataContainerFacade dataContainerFacade) {
            _dataContainerFacade = dataContainerFacade;
        }

        protected ProjectVersionSettingsFacade() {
        }

        public virtual ICloneable GetSettings(SettingsDefinitionBase settingsDefinition) {
            // The stored data must implement ICloneable, or the cast throws InvalidCastException.
            return (ICloneable)_dataContainerFacade.GetData(settingsDefinition);
        }

        public virtual void SetSettings(SettingsDefinitionBase settingsDefinition, ICloneable settings) {
            if (settingsDefinition == null) {
                throw new ArgumentNullException("settingsDefinition");
            }

            // Replaces the Data of the applied SettingsData object in place instead of storing a
            // new container, so the facade must return a SettingsData here.
            var moduleSetting = (SettingsData)_dataContainerFacade.GetAppliedData(settingsDefinition);
            moduleSetting.Data = settings;
        }
    }
}
