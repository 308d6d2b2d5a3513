using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    /// <summary>
    /// Interface that announces that a class contains references to domain objects.
    /// </summary>
    public interface IDomainObjectContainer
    {
        /// <summary>
        /// Gets the collection containing objects of a specific type.
        /// </summary>
        IContainerOfObjectsWithHashCode GetContainerByType(System.Type type);
    }
}
