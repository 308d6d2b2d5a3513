/*
 * Wraps one coupling level so callers can list a project version's data containers at that level,
 * test whether a given container belongs to it, and show a localized name. Querying converts with
 * ToContainerLevel and matching converts back with ToCouplingLevel, so those conversions must
 * agree for a container returned by GetDataContainers to also pass IsCorrespondingDataContainer.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Library.Localization;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.NuoGui.DomainModel.Properties;
    using Gardavik.Plugin.Framework;
    using ProjectDataContainer = Gardavik.NuoGui.DomainModel.Components.PluginFramework.IDataContainer;

    internal class PropertyLevel
    {
        internal PropertyLevel(CouplingLevel couplingLevel)
        {
            CouplingLevel = couplingLevel;
        }

        internal CouplingLevel CouplingLevel { get; }

        public virtual IEnumerable<ProjectDataContainer> GetDataContainers(ProjectVersion projectVersion)
        {
            if (projectVersion == null)
            {
                throw new ArgumentNullException(nameof(projectVersion));
            }

            return projectVersion.GetDataContainers(CouplingLevel.ToContainerLevel());
        }

        public virtual bool IsCorrespondingDataContainer(ProjectDataContainer dataContainer)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // The comparison is made at coupling level, so any container levels that map to the
            // same coupling level all count as matching.
            return dataContainer.ContainerLevel.ToCouplingLevel() == CouplingLevel;
        }

        /// <summary>
        /// The displayed name is derived from the mapped container level, not from the coupling
        /// level itself.
        /// </summary>
        public virtual string DisplayName => ResourceEnumConverter.ConvertToString(CouplingLevel.ToContainerLevel());

        /// <summary>
        /// The tag number counts only at room coupling level; every other level ignores it.
        /// </summary>
        public virtual bool TagNumberIsRelevant => CouplingLevel == CouplingLevel.Room;
    }
}
