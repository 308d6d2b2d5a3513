/*
 * An event whose payload is the removed variant.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public class VariantRemovedEvent : CompositeEvent<Variant>
    {
    }
}
