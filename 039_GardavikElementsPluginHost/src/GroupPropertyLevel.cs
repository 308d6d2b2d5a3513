/*
 * Narrows group-level property access to groups created from one group definition, matching each
 * group's DefinitionId against the definition's TypeId. It also takes the display name and
 * tag-number relevance from that definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Represents <see cref="CouplingLevel.Group"/> coupling level access to a property.
    /// </summary>
    internal class GroupPropertyLevel : PropertyLevel
    {
        #region Constructors

        /// <summary>
        /// The definition may be null; every member then matches no containers and falls back to
        /// defaults.
        /// </summary>
        internal GroupPropertyLevel(GroupDefinitionBase groupDefinition)
            : base(CouplingLevel.Group)
        {
            GroupDefinition = groupDefinition;
        }

        #endregion

        #region Properties

        internal GroupDefinitionBase GroupDefinition { get; }

        #endregion

        #region Methods

        public override IEnumerable<IDataContainer> GetDataContainers(ProjectVersion projectVersion)
        {
            // Cast expects the base to yield only Group instances and throws InvalidCastException
            // during enumeration otherwise. The filter is deferred until the result is enumerated.
            return base.GetDataContainers(projectVersion).Cast<Group>().Where(g => GroupDefinition != null && g.DefinitionId == GroupDefinition.TypeId);
        }

        public override bool IsCorrespondingDataContainer(IDataContainer dataContainer)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            Group group = dataContainer as Group;

            // Non-groups are rejected before the base check, and the base must also accept the
            // group.
            return group != null && base.IsCorrespondingDataContainer(group) && GroupDefinition != null && group.DefinitionId == GroupDefinition.TypeId;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public override string DisplayName
        {
            get
            {
                return GroupDefinition != null ? GroupDefinition.Caption : base.DisplayName;
            }
        }

        /// <inheritdoc />
        public override bool TagNumberIsRelevant
        {
            get
            {
                // Reads the flag from the definition's runtime type. Without a definition, tag
                // numbers count as irrelevant.
                return GroupDefinition != null && GroupDefinition.GetType().GetUseTagNumber();
            }
        }

        #endregion
    }
}
