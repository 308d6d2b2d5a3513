/*
 * Supplies framework-item behaviour for GroupsItem. Every item maps to the Properties workflow
 * step and reports no module, no activation or settings action, no clone and no output relation.
 * Removal by type id always returns false. Only the icon and the visibility vary, and both come
 * from the runtime type of the item's Definition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class GroupsItemMethodProvider : FrameworkItemMethodProviderBase<GroupsItem>
    {
        public override bool TryGetWorkflowStep(GroupsItem item, out WorkflowStep workflowStep)
        {
            // The only member that always reports success.
            workflowStep = WorkflowStep.Properties;

            return true;
        }

        public override bool TryGetModule(GroupsItem item, out ModuleBase module)
        {
            module = null;

            return false;
        }

        public override bool TryGetActivationAction(GroupsItem item, out Action action)
        {
            action = null;

            return false;
        }

        public override bool TryGetSettingsActivationAction(GroupsItem item, out Action action)
        {
            action = null;

            return false;
        }

        /// <summary>
        /// A null item throws, while a missing Definition is not checked. The result is whatever
        /// the type-based lookup returns.
        /// </summary>
        public override bool TryGetIconType(GroupsItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(GroupsItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Uses the same type-based visibility rule as the group definitions presenter.
            return item.Definition.GetType().GetIsVisible();
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, GroupsItem item, out IFrameworkItem clone)
        {
            clone = null;

            return false;
        }

        /// <summary>
        /// The typeId is ignored and nothing is removed.
        /// </summary>
        public override bool RemoveFrameworkItem(Guid typeId)
        {
            return false;
        }

        public override bool IsOutputRelated(GroupsItem item)
        {
            return false;
        }
    }
}
