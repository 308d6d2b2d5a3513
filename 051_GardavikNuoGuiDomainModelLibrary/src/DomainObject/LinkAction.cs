/*
 * Two-valued choice between adding and removing a link.
 */
namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    public enum LinkAction
    {
        Add,
        Remove
    }
}
