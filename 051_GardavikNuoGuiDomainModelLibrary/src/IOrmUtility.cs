/*
 * Abstracts ORM proxy handling: checking or forcing initialization of a proxy or property,
 * resolving its real class, and finding a domain object's proxy.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Library
{
    /// <summary>
    /// Instance of OrmUtility interface.
    /// </summary>
    public interface IOrmUtility
    {
        bool IsPropertyInitialized(object proxy, string propertyName);

        System.Type GetClass(object proxy);

        void Initialize(object proxy);
        bool IsInitialized(object proxy);
        bool TryGetProxy(DomainObject.DomainObject domainObject, out DomainObject.DomainObject proxyObject);
    }
}
