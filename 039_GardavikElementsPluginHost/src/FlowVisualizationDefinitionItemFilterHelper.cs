/*
 * Keeps the framework item filter in step with flow visualization definitions: each becomes a
 * FlowVisualizationItem, removal goes by TypeId, and clearing removes every item of the
 * FlowVisualization activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.Plugin.Framework;

    using NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    internal class FlowVisualizationDefinitionItemFilterHelper : FrameworkItemFilterHelper<FlowVisualizationDefinitionBase>
    {
        public FlowVisualizationDefinitionItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        protected internal override IFrameworkItem CreateFrameworkItem(
            FlowVisualizationDefinitionBase definition)
        {
            return new FlowVisualizationItem(definition);
        }

        /// <summary>
        /// This is the same TypeId that FlowVisualizationItem reports, so a removed definition is
        /// matched by the id of the item built from it.
        /// </summary>
        protected internal override Guid GetDefinitionId(FlowVisualizationDefinitionBase definition)
        {
            return definition.TypeId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.FlowVisualization);
        }
    }
}
