/*
 * Returns the groups of one project version that belong to a given group definition, named by id,
 * instance, generic type argument or Type. All overloads lead into the Guid overload. Type-based
 * calls resolve a definition through the injected filter and pass its TypeId on; that id is
 * resolved through the filter again before the version's groups are filtered by DefinitionId.
 * Failed lookups raise GardavikException with a formatted resource message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class ProjectVersionGroupsFacade
    {
        #region Fields

        private readonly ProjectVersion _projectVersion;
        private readonly IGroupDefinitionFilter _groupDefinitionFilter;

        #endregion

        #region Constructors

        /// <summary>
        /// Neither argument is checked for null, so a null version or filter only fails once
        /// GetGroups runs.
        /// </summary>
        public ProjectVersionGroupsFacade(ProjectVersion projectVersion, IGroupDefinitionFilter groupDefinitionFilter)
        {
            _projectVersion = projectVersion;
            _groupDefinitionFilter = groupDefinitionFilter;
        }

        #endregion

        #region Methods

        public virtual IEnumerable<Group> GetGroups(Guid groupDefinitionId)
        {
            GroupDefinitionBase groupDefinition;

            // The id is resolved through the filter rather than compared directly, so an id the
            // filter does not know throws even if groups with that DefinitionId exist.
            if (!TryGetGroupDefinition(groupDefinitionId, out groupDefinition))
            {
                throw new GardavikException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.GroupDefinitionWithIdNotFound, groupDefinitionId));
            }

            // Filtering is deferred: the groups are read when the result is enumerated, not during
            // this call.
            return _projectVersion.Groups.Where(x => x.DefinitionId == groupDefinition.TypeId);
        }

        private bool TryGetGroupDefinition(Guid groupDefinitionId, out GroupDefinitionBase groupDefinition)
        {
            groupDefinition = _groupDefinitionFilter.FindGroupDefinition(groupDefinitionId);
            return groupDefinition != null;
        }

        public virtual IEnumerable<Group> GetGroups(GroupDefinitionBase groupDefinition)
        {
            if (groupDefinition == null)
            {
                throw new ArgumentNullException(nameof(groupDefinition));
            }  
            
            // The instance is not used directly; its TypeId is looked up again, so the filter must
            // also find it by id.
            return GetGroups(groupDefinition.TypeId);
        }

        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Method is defined for conveniently obtaining the groups associated with a group definition without the need of a definition instance or definition type.")]
        public virtual IEnumerable<Group> GetGroups<TGroupDefinition>()
        {
            // For example, GetGroups<SomeDefinition>() behaves exactly like
            // GetGroups(typeof(SomeDefinition)).
            return GetGroups(typeof(TGroupDefinition));
        }

        public virtual IEnumerable<Group> GetGroups(Type groupDefinitionType)
        {
            if (groupDefinitionType == null)
            {
                throw new ArgumentNullException(nameof(groupDefinitionType));
            }

            GroupDefinitionBase groupDefinition;

            // Lookup is by definition type, and an unknown type is reported by its short Name.
            if (!TryGetGroupDefinition(groupDefinitionType, out groupDefinition))
            {
                throw new GardavikException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.GroupDefinitionTypeNotFound, groupDefinitionType.Name));
            }

            return GetGroups(groupDefinition);
        }

        private bool TryGetGroupDefinition(Type groupDefinitionType, out GroupDefinitionBase groupDefinition)
        {
            groupDefinition = _groupDefinitionFilter.FindGroupDefinition(groupDefinitionType);
            return groupDefinition != null;
        }

        #endregion
    }
}
