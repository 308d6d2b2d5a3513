/*
 * An event whose VariantCopy payload pairs the variant that was copied with the new copy; both
 * values are set only in the constructor.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public class VariantCopiedEvent : CompositeEvent<VariantCopy> {}
    
    public class VariantCopy
    {
        public VariantCopy(Variant originalVariant, Variant copiedVariant)
        {
            OriginalVariant = originalVariant;
            CopiedVariant = copiedVariant;
        }
    
        public Variant OriginalVariant { get; private set; }
        public Variant CopiedVariant { get; private set; }
    }
}
