/*
 * Answers plugin host queries for items backed by a code-defined cluster definition. These items
 * belong to the Results step. Their module is the single container that the cluster definition
 * filter reports for the definition. Icon and visibility are read from the definition's runtime
 * type. They have no activation or settings action, cannot be cloned or removed, and always count
 * as output related.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class ClusterDefinitionItemMethodProvider : FrameworkItemMethodProviderBase<ClusterDefinitionItem>
    {
        private readonly ClusterDefinitionFilter _clusterDefinitionFilter;

        public ClusterDefinitionItemMethodProvider(ClusterDefinitionFilter clusterDefinitionFilter)
        {
            _clusterDefinitionFilter = clusterDefinitionFilter;
        }

        public override bool TryGetWorkflowStep(ClusterDefinitionItem item, out WorkflowStep workflowStep)
        {
            workflowStep = WorkflowStep.Results;
            return true;
        }

        public override bool TryGetModule(ClusterDefinitionItem item, out ModuleBase module)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Single throws when the filter returns no container or more than one, so each
            // definition has to sit in exactly one module.
            module = _clusterDefinitionFilter.GetContainers(item.Definition).Single();
            return true;
        }

        public override bool TryGetActivationAction(ClusterDefinitionItem item, out Action action)
        {
            // No activation action is offered, unlike action items, whose definition supplies one.
            action = null;
            return false;
        }

        public override bool TryGetSettingsActivationAction(ClusterDefinitionItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(ClusterDefinitionItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(ClusterDefinitionItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return item.Definition.GetType().GetIsVisible();
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, ClusterDefinitionItem item, out IFrameworkItem clone)
        {
            clone = null;
            // Because cloning is declined, a cloned cluster configuration drops any content that
            // points at a definition item.
            return false;
        }

        public override bool RemoveFrameworkItem(Guid typeId)
        {
            // do nothing, cluster definitions are code only with no persisted or user content
            return false;
        }

        public override bool IsOutputRelated(ClusterDefinitionItem item)
        {
            // A configuration holding such content is therefore output related in
            // ClusterConfigurationFacade.IsOutputRelated.
            return true;
        }
    }
}
