/*
 * Looks up aspect definitions gathered by the generic definition filter from each module's
 * AspectDefinitions collection. Lookups go by type id, by data type or by definition class. Each
 * reads the inherited Definitions and returns null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class AspectDefinitionFilter : DefinitionFilter<AspectDefinitionBase, ModuleBase>
    {
        public AspectDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
            : base(activeModules)
        {
        }

        protected AspectDefinitionFilter()
            : base(null)
        {
        }

        /// <summary>
        /// Supplies the per-module collection the base filter reads; a null module throws rather
        /// than being treated as empty.
        /// </summary>
        protected internal override ICollection<AspectDefinitionBase> GetContainerDefinitions(ModuleBase container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            return container.AspectDefinitions;
        }

        /// <summary>
        /// The empty body means an aspect definition held by several modules raises nothing here.
        /// </summary>
        protected internal override void ValidateMultipleUse(AspectDefinitionBase definition, Collection<ModuleBase> containers)
        {
        }

        public virtual AspectDefinitionBase FindAspectDefinition(Guid definitionId)
        {
            // SingleOrDefault throws InvalidOperationException if two definitions share the id.
            return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
        }

        public virtual AspectDefinitionBase FindAspectDefinition(Type dataType)
        {
            // Prefers the definition whose data type is exactly the given type; otherwise matches any
            // definition whose data type derives from it, so a base type may match more than one and throw.
            return Definitions.FirstOrDefault(definition => definition.DataType == dataType)
                ?? Definitions.SingleOrDefault(definition => dataType.IsAssignableFrom(definition.DataType));
        }

        public virtual TDefinition FindAspectDefinition<TDefinition>() where TDefinition : AspectDefinitionBase
        {
            // Subclasses match too, so a base definition class with two loaded subclasses throws.
            return  Definitions.OfType<TDefinition>().SingleOrDefault();
        }
    }
}
