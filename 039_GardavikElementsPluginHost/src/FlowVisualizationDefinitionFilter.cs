namespace Gardavik.Elements.PluginHost
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Plugin.Framework;
    using Gardavik.Plugin.Host;

    /// <summary>
    /// Defines an extended definition based filter for flow visualization definitions for modules that have been exposed from the corresponding plugin library.
    /// </summary>
    public class FlowVisualizationDefinitionFilter : DefinitionFilter<FlowVisualizationDefinitionBase, ModuleBase>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FlowVisualizationDefinitionFilter"/> class.
        /// </summary>
        /// <param name="activeModules">The active modules.</param>
        public FlowVisualizationDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
            : base(activeModules)
        {
        }

        /// <summary>
        /// DUMMY CONSTRUCTOR: This is only for testing purposes
        /// </summary>
        protected FlowVisualizationDefinitionFilter()
            : base(null)
        {
        }

        /// <inheritdoc />
        protected internal override ICollection<FlowVisualizationDefinitionBase> GetContainerDefinitions(ModuleBase container)
        {
            // Supplies the base filter with the definitions that a single module exposes.
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            return container.FlowVisualizationDefinitions;
        }

        /// <inheritdoc />
        protected internal override void ValidateMultipleUse(FlowVisualizationDefinitionBase definition, Collection<ModuleBase> containers)
        {
            // This always throws, so a definition found in more than one module is never accepted.
            // The message names only the first two of the containers.
            throw new DiagnosticException(ErrorKey.PluginFramework_DefinitionAlreadyDefinedInModules, new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName });
        }

        /// <summary>
        /// Returns the flow visualization definition with specified ID from the list of defined definitions as filtered by <see cref="DefinitionFilter{TContainerDefinition,TModule}.ContainerFilter"/>.
        /// </summary>
        /// <param name="definitionId">The ID of the flow visualization definition that should be returned by this method.</param>
        /// <returns>The flow visualization definition that corresponds to the provided ID or <c>null</c> if no such flow visualization definition exists in the list of definitions as filtered by <see cref="DefinitionFilter{TContainerDefinition,TModule}.ContainerFilter"/>.</returns>
        public virtual FlowVisualizationDefinitionBase FindFlowVisualizationDefinition(Guid definitionId)
        {
            // SingleOrDefault throws if two filtered definitions share a TypeId, and it returns
            // null when none matches.
            return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
        }
    }
}
