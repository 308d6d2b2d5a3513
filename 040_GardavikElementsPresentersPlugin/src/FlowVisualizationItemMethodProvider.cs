/*
 * Answers the plugin framework's per-item questions for flow visualization items. Every item is
 * placed in the Results workflow step and counts as output-related, while activation, settings
 * activation, cloning and removal are all declined by returning false. The module is looked up
 * through the definition filter given to the constructor. Icon type and visibility are read from
 * the runtime type of the item's definition rather than from the item itself.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using FlowVisualizationItem = Gardavik.Elements.PluginHost.FlowVisualizationItem;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class FlowVisualizationItemMethodProvider : FrameworkItemMethodProviderBase<FlowVisualizationItem>
    {
        private readonly FlowVisualizationDefinitionFilter _flowVisualizationDefinitionFilter;

        public FlowVisualizationItemMethodProvider(FlowVisualizationDefinitionFilter flowVisualizationDefinitionFilter)
        {
            _flowVisualizationDefinitionFilter = flowVisualizationDefinitionFilter;
        }

        public override bool TryGetWorkflowStep(FlowVisualizationItem item, out WorkflowStep workflowStep)
        {
            // Every item maps to the Results step whatever its content, so this never reports
            // failure.
            workflowStep = WorkflowStep.Results;
            return true;
        }

        public override bool TryGetModule(FlowVisualizationItem item, out ModuleBase module)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Single needs the filter to yield exactly one module for the definition; zero or
            // several throw InvalidOperationException instead of returning false.
            module = _flowVisualizationDefinitionFilter.GetContainers(item.Definition).Single();
            return true;
        }

        public override bool TryGetActivationAction(FlowVisualizationItem item, out Action action)
        {
            // No activation action exists for these items, so callers get null together with
            // false.
            action = null;
            return false;
        }

        public override bool TryGetSettingsActivationAction(FlowVisualizationItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(FlowVisualizationItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(FlowVisualizationItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return item.Definition.GetType().GetIsVisible();
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, FlowVisualizationItem item, out IFrameworkItem clone)
        {
            // Cloning is declined for every cluster configuration.
            clone = null;
            return false;
        }

        public override bool RemoveFrameworkItem(Guid typeId)
        {
            // Reports that nothing was removed, for any type id.
            return false;
        }

        public override bool IsOutputRelated(FlowVisualizationItem item)
        {
            return true;
        }
    }
}
