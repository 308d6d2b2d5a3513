/*
 * Answers plugin host queries for items that stand for saved cluster configurations. These items
 * sit on the Results workflow step and are always visible and always output related. They offer no
 * module, no activation or settings action, no icon, no cloning and no removal.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class ClusterConfigurationItemMethodProvider : FrameworkItemMethodProviderBase<ClusterConfigurationItem>
    {
        public override bool TryGetWorkflowStep(ClusterConfigurationItem item, out WorkflowStep workflowStep)
        {
            workflowStep = WorkflowStep.Results;
            return true;
        }

        public override bool TryGetModule(ClusterConfigurationItem item, out ModuleBase module)
        {
            // The false result tells the caller there is no owning module, unlike action and
            // definition items, which look theirs up through a filter.
            module = null;
            return false;
        }

        public override bool TryGetActivationAction(ClusterConfigurationItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetSettingsActivationAction(ClusterConfigurationItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(ClusterConfigurationItem item, out IconType iconType)
        {
            // default(IconType) only fills the out parameter; the false result is what signals
            // that no icon exists.
            iconType = default(IconType);
            return false;
        }

        public override bool IsVisible(ClusterConfigurationItem item)
        {
            return true;
        }

        /// <summary>
        /// Because cloning is declined, ClusterConfigurationFacade removes from a cloned
        /// configuration any content that points at such an item.
        /// </summary>
        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, ClusterConfigurationItem item, out IFrameworkItem clone)
        {
            clone = null;
            return false;
        }

        public override bool RemoveFrameworkItem(Guid typeId)
        {
            // do nothing, already a saved cluster configuration
            return false;
        }

        public override bool IsOutputRelated(ClusterConfigurationItem item)
        {
            // only standardized clusters should be used, these are always output related
            return true;
        }
    }
}
