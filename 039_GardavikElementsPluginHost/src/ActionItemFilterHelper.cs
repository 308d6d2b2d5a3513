/*
 * Keeps the framework item filter in step with a collection of action definitions: each definition
 * becomes an ActionItem, removal goes by the definition's TypeId, and clearing drops every item of
 * the Action activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.Plugin.Framework;

    using NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    internal class ActionItemFilterHelper : FrameworkItemFilterHelper<ActionDefinitionBase>
    {
        public ActionItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        protected internal override IFrameworkItem CreateFrameworkItem(ActionDefinitionBase definition)
        {
            return new ActionItem(definition);
        }

        protected internal override Guid GetDefinitionId(ActionDefinitionBase definition)
        {
            return definition.TypeId;
        }

        /// <summary>
        /// The base Reset calls this before re-adding, so a reset replaces the whole Action group.
        /// </summary>
        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.Action);
        }
    }
}
