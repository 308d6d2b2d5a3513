/*
 * Collects the settings definitions of the active modules through the generic definition filter.
 * Its multiple-use hook always throws a diagnostic naming the definition and two of its modules.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost {
    public class SettingsDefinitionFilter : DefinitionFilter<SettingsDefinitionBase, ModuleBase> {

        public SettingsDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
            : base(activeModules) {
        }

        /// <summary>
        /// Passes null active modules to the base, for derived types.
        /// </summary>
        protected SettingsDefinitionFilter()
            : base(null) {
        }

        protected internal override System.Collections.Generic.ICollection<SettingsDefinitionBase> GetContainerDefinitions(ModuleBase container) {
            if (container == null) {
                throw new ArgumentNullException("container");
            }

            return container.SettingsDefinitions;
        }

        /// <summary>
        /// Always throws, naming the definition's caption and the type names of the first two
        /// modules, so containers must hold at least two entries.
        /// </summary>
        protected internal override void ValidateMultipleUse(SettingsDefinitionBase definition, Collection<ModuleBase> containers) {
            throw new DiagnosticException(ErrorKey.MultipleDefinitions, new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName });
        }

        /// <summary>
        /// Find SettingsDefinition by its typeId.
        /// </summary>
        /// <param name="definitionId">The typeId of the SettingsDefinition.</param>
        public virtual SettingsDefinitionBase FindSettingsDefinition(Guid definitionId) {
            // Returns null when no definition has this id, and throws InvalidOperationException
            // when more than one does.
            return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
        }
    }
}
