/*
 * Supplies the cluster definitions of the active modules to the DefinitionFilter base and lets
 * callers look one up by type. The base reads each module's definitions through
 * GetContainerDefinitions and calls ValidateMultipleUse when a definition appears in more than one
 * module; this class always answers that case by throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public class ClusterDefinitionFilter : DefinitionFilter<ClusterDefinitionBase, ModuleBase>
	{
		public ClusterDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
			: base(activeModules)
		{
		}

		protected ClusterDefinitionFilter()
			: base(null)
		{
		}
		
		protected internal override ICollection<ClusterDefinitionBase> GetContainerDefinitions(ModuleBase container)
		{
			if (container == null) throw new ArgumentNullException(nameof(container));

			return container.ClusterDefinitions;
		}

		/// <summary>
		/// Always throws, with the definition caption and the type names of the first two modules
		/// as message arguments, so containers must hold at least two entries.
		/// </summary>
		protected internal override void ValidateMultipleUse(ClusterDefinitionBase definition, Collection<ModuleBase> containers)
		{
			ICollection arguments = new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName };
			throw new DiagnosticException(
				ErrorKey.NonSharedClusterDefinitionUsedAtMultipleContainers,
				arguments);
		}

		/// <summary>
		/// Prefers a top-level definition of the requested type; only when none exists does it look
		/// one level into each definition's GetDefinitions, returning the first match or null.
		/// </summary>
		public virtual TDefinition FindClusterDefinition<TDefinition>()
			where TDefinition : ClusterDefinitionBase
		{
			return Definitions.OfType<TDefinition>().FirstOrDefault()
				?? Definitions.Select(FindClusterDefinition<TDefinition>)
				.FirstOrDefault(x => x != null);
		}

		private static TDefinition FindClusterDefinition<TDefinition>(ClusterDefinitionBase clusterDefinition)
			where TDefinition : ClusterDefinitionBase
		{
			var firstOrDefault = clusterDefinition as TDefinition;
			return (firstOrDefault) ?? clusterDefinition.GetDefinitions().OfType<TDefinition>().FirstOrDefault();
		}
	}
}
