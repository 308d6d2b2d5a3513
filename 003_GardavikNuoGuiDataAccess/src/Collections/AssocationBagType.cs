/*
 * Adapts AssociationCollection<T> to NHibernate's user collection hooks. Instantiate builds either
 * a plain AssociationCollection<T> or an empty PersistentAssociationBag<T> for NHibernate to load
 * into. Wrap puts an existing AssociationCollection<T> inside a session-bound bag. ReplaceElements
 * copies elements from one collection into another. Contains and IndexOf cast the collection
 * through IAssociationCollection<T>, so an argument of another type fails with a cast exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate.Collection;
using NHibernate.Engine;
using NHibernate.Persister.Collection;
using NHibernate.UserTypes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DataAccess.Collections
{
    /// <summary>
    /// NHibernate user collection type for <see cref="AssociationCollection{T}"/>
    /// </summary>
    /// <typeparam name="T"><see cref="DomainObject"/></typeparam>
    public class AssocationBagType<T> : IUserCollectionType where T : DomainObject
    {
        public bool Contains(object collection, object entity)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }
            // A null entity passes the (T) cast, but an entity of another type throws
            // InvalidCastException instead of returning false.
            return ((ICollection<T>)(IAssociationCollection<T>) collection).Contains((T) entity);
        }

        public IEnumerable GetElements(object collection)
        {
            return (IEnumerable) collection;
        }

        public object IndexOf(object collection, object entity)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }
            return ((IList<T>)(IAssociationCollection<T>) collection).IndexOf((T) entity);
        }

        public object Instantiate(int anticipatedSize)
        {
            // anticipatedSize is ignored, so the new collection starts empty with default
            // capacity.
            return new AssociationCollection<T>();
        }

        public IPersistentCollection Instantiate(ISessionImplementor session, ICollectionPersister persister)
        {
            // The bag is created without an inner collection; its subscription wrappers get a
            // Value only when EndRead finishes loading.
            return new PersistentAssociationBag<T>(session);
        }

        public object ReplaceElements(object original, object target, ICollectionPersister persister, object owner, IDictionary copyCache, ISessionImplementor session)
        {
            if (original == null)
            {
                throw new ArgumentNullException("original");
            }
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            IList<T> list = (IList<T>) target;
            // The target is cleared first, so it ends with exactly the elements of original, in
            // enumeration order; for example, a target of [a, b] and an original of [c] give [c].
            list.Clear();
            foreach (object obj in (IEnumerable) original)
            {
                list.Add((T) obj);
            }
            return list;
        }

        public IPersistentCollection Wrap(ISessionImplementor session, object collection)
        {
            // The collection must be an AssociationCollection<T> itself, not just any
            // IAssociationCollection<T>, or the cast throws.
            return new PersistentAssociationBag<T>(session, (AssociationCollection<T>)collection);
        }
    }
}
