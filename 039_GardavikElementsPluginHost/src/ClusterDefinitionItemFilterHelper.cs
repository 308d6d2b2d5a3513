/*
 * Keeps the framework item filter in step with cluster definitions: each becomes a
 * ClusterDefinitionItem, removal goes by TypeId, and clearing removes every item of the
 * ClusterDefinition activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;

    internal class ClusterDefinitionItemFilterHelper : FrameworkItemFilterHelper<ClusterDefinitionBase>
    {
        public ClusterDefinitionItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        protected internal override IFrameworkItem CreateFrameworkItem(ClusterDefinitionBase definition)
        {
            return new ClusterDefinitionItem(definition);
        }

        /// <summary>
        /// Matches ClusterDefinitionItem.TypeId, which reads the same property, so a removed
        /// definition maps to the id of its item.
        /// </summary>
        protected internal override Guid GetDefinitionId(ClusterDefinitionBase definition)
        {
            return definition.TypeId;
        }

        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.ClusterDefinition);
        }
    }
}
