namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    /// <summary>
    /// Interface that defines operations to copy a set of DomainObject instances
    /// </summary>
    public interface IDomainCopy
    {
        /// <summary>
        /// Copy(Clone) an entire object hierarchy into a destination container.
        /// </summary>
        /// <param name="container"> </param>
        DomainObject CopyToObjectContainer(IDomainObjectContainer container);

        /// <summary>
        /// With copyReferenceOnly true, the copy refers to the existing objects rather than
        /// duplicating them.
        /// </summary>
        DomainObject CopyToObjectContainer(IDomainObjectContainer container, bool copyReferenceOnly);

        /// <summary>
        /// Copies without a destination container.
        /// </summary>
        DomainObject DomainCopy();
    }
}
