/*
 * Answers the plugin host's questions about an action item. Each action item belongs to the
 * Results workflow step. Its module is the single container that the action definition filter
 * reports for its definition. Activating it returns the definition's own action. Icon and
 * visibility are read from the definition's runtime type. Settings activation, cloning, removal
 * and output relation are all declined.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    internal class ActionItemMethodProvider : FrameworkItemMethodProviderBase<ActionItem>
    {
        private readonly ActionDefinitionFilter _actionDefinitionFilter;

        public ActionItemMethodProvider(ActionDefinitionFilter actionDefinitionFilter)
        {
            _actionDefinitionFilter = actionDefinitionFilter;
        }

        public override bool TryGetWorkflowStep(ActionItem item, out WorkflowStep workflowStep)
        {
            workflowStep = WorkflowStep.Results;
            return true;
        }

        public override bool TryGetModule(ActionItem item, out ModuleBase module)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Single throws unless the filter yields exactly one container. A definition found in
            // no module, or in several, fails here instead of returning false.
            module = _actionDefinitionFilter.GetContainers(item.Definition).Single();
            return true;
        }

        public override bool TryGetActivationAction(ActionItem item, out Action action)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The definition's action is handed back as it is; nothing is run here, so the caller
            // decides when to invoke it.
            action = item.Definition.Action;
            return true;
        }

        public override bool TryGetSettingsActivationAction(ActionItem item, out Action action)
        {
            action = null;
            return false;
        }

        public override bool TryGetIconType(ActionItem item, out IconType iconType)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // The icon comes from the definition's concrete type rather than from the item, so
            // items whose definitions share a type get the same icon.
            return item.Definition.GetType().TryGetIconType(out iconType);
        }

        public override bool IsVisible(ActionItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return item.Definition.GetType().GetIsVisible();
        }

        public override bool TryCloneFrameworkItem(ClusterConfiguration clusterConfiguration, ActionItem item, out IFrameworkItem clone)
        {
            clone = null;
            return false;
        }

        public override bool RemoveFrameworkItem(Guid typeId)
        {
            // do nothing, action items are code only with no persisted or user content
            return false;
        }

        public override bool IsOutputRelated(ActionItem item)
        {
            return false;
        }
    }
}
