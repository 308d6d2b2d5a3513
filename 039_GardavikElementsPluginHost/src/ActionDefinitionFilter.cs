/*
 * Restricts action definitions to those of the active modules, reading each module's
 * ActionDefinitions list as that module's definitions, and finds one definition by its type id.
 * The multiple-use hook is overridden to do nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class ActionDefinitionFilter : DefinitionFilter<ActionDefinitionBase, ModuleBase>
    {
        public ActionDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules) : base(activeModules)
        {
        }

        protected ActionDefinitionFilter() : base(null)
        {
        }

        protected internal override ICollection<ActionDefinitionBase> GetContainerDefinitions(ModuleBase container)
        {
            // ReferenceEquals tests for null without calling any == operator that ModuleBase might
            // overload.
            if (ReferenceEquals(container, null))
            {
                throw new ArgumentNullException(nameof(container));
            }

            return container.ActionDefinitions;
        }

        protected internal override void ValidateMultipleUse(ActionDefinitionBase definition,
            Collection<ModuleBase> containers)
        {
        }

        public virtual ActionDefinitionBase FindActionDefinition(Guid definitionId)
        {
            // SingleOrDefault returns null when no definition has the id and throws
            // InvalidOperationException when two or more share it.
            return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
        }
    }
}
