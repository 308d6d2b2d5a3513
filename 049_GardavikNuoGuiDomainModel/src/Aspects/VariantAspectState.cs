/*
 * A snapshot of one variant's custom data, template and override flag. The values are fixed by the
 * internal constructor and cannot be changed afterwards, because the setters are private.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
    public class VariantAspectState<TData> where TData : DomainObject
    {
        internal VariantAspectState(TData customData, TemplateItem<TData> templatedData, bool isOverridden)
        {
            CustomData = customData;
            TemplateData = templatedData;
            IsOverridden = isOverridden;
        }

        internal TData CustomData { get; private set; }
        internal TemplateItem<TData> TemplateData { get; private set; }
        internal bool IsOverridden { get; private set; }
        
    }
}
