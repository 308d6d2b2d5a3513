/*
 * Maps aspect definitions into the framework item filter as AspectTemplatesItem objects, removes
 * them by TypeId, and clears by removing everything under the AspectTemplates activation type.
 */
namespace Gardavik.Elements.PluginHost
{
    using System;

    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.Plugin.Framework;

    internal class AspectTemplatesItemFilterHelper : FrameworkItemFilterHelper<AspectDefinitionBase>
    {
        public AspectTemplatesItemFilterHelper(FrameworkItemFilter frameworkItemFilter)
            : base(frameworkItemFilter)
        {
        }

        protected internal override IFrameworkItem CreateFrameworkItem(AspectDefinitionBase definition)
        {
            return new AspectTemplatesItem(definition);
        }

        protected internal override Guid GetDefinitionId(AspectDefinitionBase definition)
        {
            return definition.TypeId;
        }

        /// <summary>
        /// The base Reset calls this before the new definitions are added, so a reset replaces the
        /// AspectTemplates group rather than merging into it.
        /// </summary>
        protected internal override void Clear()
        {
            this.FrameworkItemFilter.Remove(ActivationType.AspectTemplates);
        }
    }
}
