/*
 * Collects the result definitions of the active modules and looks up a single definition by type
 * id, by data type or by definition class. It reports a diagnostic error when one exported result
 * is defined by more than one module.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public class ResultDefinitionFilter : DefinitionFilter<ResultDefinitionBase, ModuleBase>
	{
		public ResultDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules) : base(activeModules) { }

		protected ResultDefinitionFilter() : base(null) { }

		protected internal override ICollection<ResultDefinitionBase> GetContainerDefinitions(ModuleBase container)
		{
			if (container == null) throw new ArgumentNullException("container");
			// Each module contributes its own ResultDefinitions collection.
			return container.ResultDefinitions;
		}

		protected internal override void ValidateMultipleUse(ResultDefinitionBase definition, Collection<ModuleBase> containers)
		{
			// The error names the definition caption and the type names of the first two modules
			// in containers.
			throw new DiagnosticException(ErrorKey.ExportedResultAlreadyDefinedInAnotherModule, new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName });
		}

		public virtual ResultDefinitionBase FindResultDefinition(Guid definitionId)
		{
			// SingleOrDefault returns null when nothing matches and throws when more than one
			// definition has the id.
			return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
		}

		public virtual ResultDefinitionBase FindResultDefinition(Type dataType)
		{
			// IsAssignableFrom also matches definitions whose data type derives from dataType. A
			// base type shared by several definitions therefore throws.
			return Definitions.SingleOrDefault(definition => dataType.IsAssignableFrom(definition.DataType));
		}

		public virtual TDefinition FindResultDefinition<TDefinition>() where TDefinition : ResultDefinitionBase
		{
			// This matches subclasses of TDefinition too, and throws if more than one is found.
			return Definitions.OfType<TDefinition>().SingleOrDefault();
		}
	}
}
