using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Treats each module's single calculation definition, if it has one, as that module's
    /// definitions.
    /// </summary>
    public class CalculationDefinitionFilter : DefinitionFilter<CalculationDefinitionBase, ModuleBase>
    {
        public CalculationDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
            : base(activeModules)
        { }

        protected CalculationDefinitionFilter()
            : base(null)
        { }

        protected internal override ICollection<CalculationDefinitionBase> GetContainerDefinitions(ModuleBase container)
        {
            Enforcer.ArgumentNotNull(container, nameof(container));

            // A module without a calculation definition contributes an empty collection.
            Collection<CalculationDefinitionBase> definition = new Collection<CalculationDefinitionBase>();
            if (container.CalculationDefinition != null)
            {
                definition.Add(container.CalculationDefinition);
            }

            return definition;
        }

        /// <summary>
        /// Always throws, so a calculation definition offered by more than one module is an error.
        /// The message names the first two modules only, which means the method expects at least
        /// two containers.
        /// </summary>
        protected internal override void ValidateMultipleUse(CalculationDefinitionBase definition,
            Collection<ModuleBase> containers)
        {
            throw new DiagnosticException(ErrorKey.Elements_PlugInHost_Host_ModuleSolvedMultipleTimes, new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName });
        }

        /// <summary>
        ///     Search for the single calculation definition with a specific type id.
        ///     See also <seealso cref="FindCalculationDefinition(System.Type)" />
        ///     and <seealso cref="FindCalculationDefinition{TDefinition}" />
        /// </summary>
        /// <param name="definitionId"> Defines the type of the definition looked for. </param>
        public virtual CalculationDefinitionBase FindCalculationDefinition(Guid definitionId)
        {
            // SingleOrDefault throws if several definitions share the id, and returns null if none
            // has it.
            return base.Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
        }
        /// <summary>
        ///     Search for the single calculation definition of a specific type.
        ///     See also <seealso cref="FindCalculationDefinition(System.Guid)" />
        ///     and <seealso cref="FindCalculationDefinition{TDefinition}" />
        /// </summary>
        /// <param name="definitionType"> The type of the definition looked for. </param>
        public virtual CalculationDefinitionBase FindCalculationDefinition(Type definitionType)
        {
            // Matches subtypes too, so a base type that matches several definitions throws.
            return base.Definitions.SingleOrDefault(definitionType.IsInstanceOfType);
        }

        /// <summary>
        ///     Search for the single calculation definition of a specific type.
        ///     See also <seealso cref="FindCalculationDefinition(System.Guid)" />
        ///     and <seealso cref="FindCalculationDefinition(System.Type)" />
        /// </summary>
        /// <typeparam name="TDefinition">
        ///     Defines the type of the definition looked for.
        /// </typeparam>
        public virtual TDefinition FindCalculationDefinition<TDefinition>()
            where TDefinition : CalculationDefinitionBase
        {
            // A direct cast. It yields null when nothing matches.
            return (TDefinition)FindCalculationDefinition(typeof(TDefinition));
        }
    }
}
