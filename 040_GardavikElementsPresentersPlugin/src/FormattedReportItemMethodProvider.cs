/*
 * Supplies framework item behaviour for formatted report items. They always belong to the Results
 * workflow step and count as output related. Their module is the single container the report
 * filter returns for the definition, and icon and visibility come from the definition's runtime
 * type. Only a settings action, which opens the report configurator for the item, is offered;
 * direct activation, cloning and removal report false.
 */
using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	internal class FormattedReportItemMethodProvider : FrameworkItemMethodProviderBase<FormattedReportItem>
	{
		private readonly ReportDefinitionFilter _reportDefinitionFilter;
		private readonly ReportConfigurator _reportConfigurator;

		public FormattedReportItemMethodProvider(ReportDefinitionFilter reportDefinitionFilter, ReportConfigurator reportConfigurator)
		{
			_reportDefinitionFilter = reportDefinitionFilter;
			_reportConfigurator = reportConfigurator;
		}

		public override bool TryGetWorkflowStep(FormattedReportItem item, out WorkflowStep workflowStep)
		{
			workflowStep = WorkflowStep.Results;
			return true;
		}

		public override bool TryGetModule(FormattedReportItem item, out ModuleBase module)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			// Single throws if the filter returns no container or more than one, so each
			// definition must map to exactly one.
			module = _reportDefinitionFilter.GetContainers(item.Definition).Single();
			return true;
		}

		public override bool TryGetActivationAction(FormattedReportItem item, out Action action)
		{
			action = null;
			return false;
		}

		public override bool TryGetSettingsActivationAction(FormattedReportItem item, out Action action)
		{
			action = () =>
			{
				// The lambda captures the item, so configuration runs only when the action is
				// invoked, not here.
				_reportConfigurator.ConfigureReport(item);
			};
			return true;
		}

		public override bool TryGetIconType(FormattedReportItem item, out ComponentModel.DataAnnotations.IconType iconType)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return item.Definition.GetType().TryGetIconType(out iconType);
		}

		public override bool IsVisible(FormattedReportItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			return item.Definition.GetType().GetIsVisible();
		}

		public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, FormattedReportItem item, out IFrameworkItem clone)
		{
			clone = null;
			return false;
		}

		public override bool RemoveFrameworkItem(Guid typeId)
		{
			return false;
		}

		public override bool IsOutputRelated(FormattedReportItem item)
		{
			return true;
		}
	}
}
