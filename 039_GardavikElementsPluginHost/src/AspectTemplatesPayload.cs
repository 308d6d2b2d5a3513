/*
 * An activation payload that can also name an active aspect template, which must belong to the
 * item's definition.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;

namespace Gardavik.Elements.PluginHost {
    public class AspectTemplatesPayload : ActivationPayload {

        public AspectTemplatesPayload(AspectTemplatesItem item, AspectTemplate activeTemplate)
            : base(item) {

            // The base constructor has already refused a null item. A null template skips the
            // check, and a template whose DefinitionId differs from item.TypeId throws.
            if ((activeTemplate != null) && (activeTemplate.Data.DefinitionId != item.TypeId)) {
                throw new ArgumentException("Mismatch between aspect definition and active template");
            }

            ActiveTemplate = activeTemplate;
        }

        public virtual AspectTemplate ActiveTemplate { get; }
    }
}
