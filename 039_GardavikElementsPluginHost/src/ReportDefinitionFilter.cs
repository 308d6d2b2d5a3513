/*
 * Report-definition version of DefinitionFilter over the active modules. A module's definitions
 * are its ReportDefinitions, with its DefaultReportDefinition put in front when it is not already
 * among them, and the same definition supplied by two modules is rejected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

#pragma warning disable 618

namespace Gardavik.Elements.PluginHost
{
	public class ReportDefinitionFilter : DefinitionFilter<ReportDefinitionBase, ModuleBase>
	{
		public ReportDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
			: base(activeModules)
		{
		}

		protected override internal ICollection<ReportDefinitionBase> GetContainerDefinitions(ModuleBase container)
		{
			if (container == null)
			{
				throw new ArgumentNullException(nameof(container));
			}

			ICollection<ReportDefinitionBase> containerDefinitions = container.ReportDefinitions;
			ReportDefinitionBase defaultReportDefinition = container.DefaultReportDefinition;
			// Example: ReportDefinitions [R1, R2] with default D gives the array [D, R1, R2]; if
			// the default is R2, the module's own collection is returned unchanged.
			if ((defaultReportDefinition != null) && !containerDefinitions.Contains(defaultReportDefinition))
			{
				containerDefinitions = new Collection<ReportDefinitionBase> { defaultReportDefinition }.Concat(containerDefinitions).ToArray();
			}

			return containerDefinitions;
		}

		protected override internal void ValidateMultipleUse(ReportDefinitionBase definition, Collection<ModuleBase> containers)
		{
			// Always throws, so a report definition may belong to only one active module; indexes
			// 0 and 1 exist because the base class calls this with at least two modules.
			throw new DiagnosticException(ErrorKey.ReportMultipleUse, new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName });
		}

		public virtual ReportDefinitionBase FindReportDefinition(Guid definitionId)
		{
			// Returns null when no definition has this TypeId and throws InvalidOperationException
			// when more than one does.
			return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
		}
	}
}
