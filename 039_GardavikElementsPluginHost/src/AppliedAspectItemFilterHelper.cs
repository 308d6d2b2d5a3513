/*
 * Adapts the generic framework item filter helper to aspect definitions: each definition becomes
 * an AppliedAspectItem keyed by its TypeId, and clearing drops the AppliedAspect entries from the
 * shared filter.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost {
    internal class AppliedAspectItemFilterHelper : FrameworkItemFilterHelper<AspectDefinitionBase> {
        public AppliedAspectItemFilterHelper(FrameworkItemFilter frameworkItemFilter) : base(frameworkItemFilter) {
        }

        protected internal override IFrameworkItem CreateFrameworkItem(AspectDefinitionBase definition) {
            return new AppliedAspectItem(definition);
        }

        protected internal override Guid GetDefinitionId(AspectDefinitionBase definition) {
            return definition.TypeId;
        }

        /// <summary>
        /// Clears by activation type rather than item by item.
        /// </summary>
        protected internal override void Clear() {
            FrameworkItemFilter.Remove(ActivationType.AppliedAspect);
        }
    }
}
