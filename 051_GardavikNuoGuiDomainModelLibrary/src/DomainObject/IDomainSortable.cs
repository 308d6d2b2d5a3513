/*
 * Exposes a floating-point sort key that can be read and reassigned.
 */
namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    public interface IDomainSortable
    {
        double SortNumber { get; set; }
    }
}
