/*
 * Store of domain objects that can be looked up by type and property-values hash string, added to,
 * and searched for a counterpart of a given object.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    public interface IContainerOfObjectsWithHashCode
    {
        DomainObject.DomainObject FindObjectWithHashCode(
            Type objectType, string propertyValuesHashCode);

        void AddObject(DomainObject.DomainObject domainObject);

        DomainObject.DomainObject FindClone(DomainObject.DomainObject domainObject);
    }
}
