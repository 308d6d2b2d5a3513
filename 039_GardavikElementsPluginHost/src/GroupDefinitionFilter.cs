/*
 * Collects the group definitions offered by the active modules through the base DefinitionFilter
 * and looks one up by its type identifier or by its .NET type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Gardavik.Elements.Operations;
    using Gardavik.Plugin.Framework;

    public class GroupDefinitionFilter : DefinitionFilter<GroupDefinitionBase, ModuleBase>, IGroupDefinitionFilter
    {
        public GroupDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules) : base(activeModules)
        {
        }

        protected GroupDefinitionFilter() : base(null)
        {
        }

        /// <summary>
        /// Supplies the module's own group definition collection as its contribution; a null module
        /// throws.
        /// </summary>
        protected internal override ICollection<GroupDefinitionBase> GetContainerDefinitions(ModuleBase container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            return container.GroupDefinitions;
        }

        /// <summary>
        /// Empty override: no check is made on the modules passed in.
        /// </summary>
        protected internal override void ValidateMultipleUse(GroupDefinitionBase definition, Collection<ModuleBase> containers)
        {
        }

        public virtual GroupDefinitionBase FindGroupDefinition(Guid definitionId)
        {
            // SingleOrDefault yields null when no definition has this TypeId and throws
            // InvalidOperationException when two or more do.
            return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
        }

        public virtual GroupDefinitionBase FindGroupDefinition(Type definitionType)
        {
            // IsInstanceOfType also matches subclasses, so passing a shared base type throws when
            // several definitions derive from it.
            return Definitions.SingleOrDefault(definitionType.IsInstanceOfType);
        }
    }
}
