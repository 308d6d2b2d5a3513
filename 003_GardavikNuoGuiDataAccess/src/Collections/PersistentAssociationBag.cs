/*
 * A lazy NHibernate bag of domain objects that also behaves as an IAssociationCollection<T>. Each
 * binding-list, sorting, lookup and typed-list member forwards to the wrapped
 * AssociationCollection<T>. Query members call Read() first and changing members call Write()
 * first, so the base bag is initialized before the inner collection is touched. Three subscription
 * wrappers relay ListChanged, CollectionChanged and ModelChanged. Their Value points at the inner
 * collection, set in the constructor when a collection is given or in EndRead after a load.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using JetBrains.Annotations;
using NHibernate.Collection.Generic;
using NHibernate.Engine;
using NHibernate.Persister.Collection;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;

namespace Gardavik.NuoGui.DataAccess.Collections
{
    /// <summary>
    /// The debugger display uses DebuggerDisplayValue, which avoids Read(), so inspecting an
    /// instance does not trigger a load.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplayValue}"), UsedImplicitly]
    [Serializable]
    public class PersistentAssociationBag<T> : PersistentGenericBag<T>, IAssociationCollection<T>
        where T : DomainModel.Library.DomainObject.DomainObject
    {
        /// <summary>
        /// Each wrapper uses this bag as the event sender, while its Value selects the inner
        /// collection whose events it relays.
        /// </summary>
        private readonly CollectionChangedSubscriptionWrapper _collectionChangedSubscriptionWrapper;
        private readonly ListChangedSubscriptionWrapper _listChangedSubscriptionWrapper;
        private readonly ModelChangedSubscriptionWrapper _modelChangedSubscriptionWrapper;

        public PersistentAssociationBag(ISessionImplementor session, AssociationCollection<T> list) : base(session, list)
        {
            // The wrapped collection already exists, so the wrappers can point at it at once.
            _listChangedSubscriptionWrapper = new ListChangedSubscriptionWrapper(this){Value = list};
            _modelChangedSubscriptionWrapper = new ModelChangedSubscriptionWrapper(this){Value = list};
            _collectionChangedSubscriptionWrapper = new CollectionChangedSubscriptionWrapper(this){Value = list};
        }

        public PersistentAssociationBag(ISessionImplementor session) : base(session)
        {
            // No inner collection exists yet, so the wrappers stay without a Value until EndRead.
            _listChangedSubscriptionWrapper = new ListChangedSubscriptionWrapper(this);
            _modelChangedSubscriptionWrapper = new ModelChangedSubscriptionWrapper(this);
            _collectionChangedSubscriptionWrapper = new CollectionChangedSubscriptionWrapper(this);
        }

        private string DebuggerDisplayValue
        {
            get
            {
                // Without this check, an uninitialized bag would read Count from an inner
                // collection that is not yet set.
                if (!WasInitialized)
                {
                    return "This instance is not initialized";
                }
                return string.Format(CultureInfo.InvariantCulture, "Count: {0}", this.InternalBag.Count);
            }
        }

        public override void BeginRead()
        {
            // Loading is bracketed by the begin and end calls on the shared ActiveComponentSetting
            // instance, which are paired across BeginRead and EndRead.
            ActiveComponentSetting.Instance.BeginNonResponsiveModus();
            base.BeginRead();
        }

        public override bool EndRead(ICollectionPersister persister)
        {
            // base.EndRead completes the load before the end call and the rebinding, so the
            // wrappers are given the filled inner collection.
            bool result = base.EndRead(persister);
            ActiveComponentSetting.Instance.EndNonResponsiveModus();

            // Reassigning Value on each load keeps the wrappers pointed at the current inner
            // collection.
            _modelChangedSubscriptionWrapper.Value = InternalBag;
            _listChangedSubscriptionWrapper.Value = InternalBag;
            _collectionChangedSubscriptionWrapper.Value = InternalBag;

            return result;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event ListChangedEventHandler ListChanged
        {
            add { _listChangedSubscriptionWrapper.ListChanged += value; }
            remove { _listChangedSubscriptionWrapper.ListChanged -= value; }
        }

        public void AddIndex(PropertyDescriptor property)
        {
            // Write() runs before the inner call, so the change applies to a loaded collection and
            // the base bag registers it.
            Write();
            InternalBag.AddIndex(property);
        }

        public object AddNew()
        {
            Write();
            return InternalBag.AddNew();
        }

        public bool AllowEdit
        {
            get
            {
                Read();
                return InternalBag.AllowEdit;
            }
        }

        public bool AllowNew
        {
            get
            {
                Read();
                return InternalBag.AllowNew;
            }
        }

        public bool AllowRemove
        {
            get
            {
                Read();
                return InternalBag.AllowRemove;
            }
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            Write();
            InternalBag.ApplySort(property, direction);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            Read();
            return InternalBag.Find(property, key);
        }

        public bool IsSorted
        {
            get
            {
                Read();
                return InternalBag.IsSorted;
            }
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
            Write();
            InternalBag.RemoveIndex(property);
        }

        public void RemoveSort()
        {
            Write();
            InternalBag.RemoveSort();
        }

        public ListSortDirection SortDirection
        {
            get
            {
                Read();
                return InternalBag.SortDirection;
            }
        }

        public PropertyDescriptor SortProperty
        {
            get
            {
                Read();
                return InternalBag.SortProperty;
            }
        }

        public bool SupportsChangeNotification
        {
            get
            {
                Read();
                return InternalBag.SupportsChangeNotification;
            }
        }

        public bool SupportsSearching
        {
            get
            {
                Read();
                return InternalBag.SupportsSearching;
            }
        }

        public bool SupportsSorting
        {
            get
            {
                Read();
                return InternalBag.SupportsSorting;
            }
        }

        /// <summary>
        /// This hides the base indexer, so both access paths check initialization: Read() before
        /// get and Write() before set.
        /// </summary>
        public new T this[int index]
        {
            get
            {
                Read();
                return InternalBag[index];
            }
            set
            {
                Write();
                InternalBag[index] = value;
            }
        }

        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            Write();
            InternalBag.ApplySort(propertyName, direction);
        }

        public event EventHandler<ModelChangedEventArgs> ModelChanged
        {
            add { _modelChangedSubscriptionWrapper.Event += value; }
            remove { _modelChangedSubscriptionWrapper.Event -= value; }
        }

        /// <summary>
        /// Sorts the current instance and indicates where it falls compared to another object
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                // A null argument gives -1, placing this instance before null.
                return -1;
            }
            // Unequal objects are ordered by hash code; for example, hashes 5 and 9 give
            // 5.CompareTo(9) = -1.
            return Equals(obj) ? 0 : GetHashCode().CompareTo(obj.GetHashCode());
        }

        /// <summary>
        /// Gets the values hash code.
        /// </summary>
        public string GetPropertyValuesHashCode()
        {
            Read();

            // An empty string is returned when no inner collection exists after Read().
            return InternalBag == null ? String.Empty : InternalBag.GetPropertyValuesHashCode();
        }

        public DomainModel.Library.DomainObject.DomainObject FindObjectWithHashCode(Type objectType, string propertyValuesHashCode)
        {
            Read();
            // This throws InvalidCastException if the inner collection does not implement
            // IContainerOfObjectsWithHashCode; AddObject and FindClone behave the same way.
            return ((IContainerOfObjectsWithHashCode) InternalBag).FindObjectWithHashCode(objectType, propertyValuesHashCode);
        }

        public void AddObject(DomainModel.Library.DomainObject.DomainObject domainObject)
        {
            Write();
            ((IContainerOfObjectsWithHashCode) InternalBag).AddObject(domainObject);
        }

        public DomainModel.Library.DomainObject.DomainObject FindClone(DomainModel.Library.DomainObject.DomainObject domainObject)
        {
            Read();
            return ((IContainerOfObjectsWithHashCode) InternalBag).FindClone(domainObject);
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            Read();
            // The typed-list members forward to the inner collection's ITypedList, so bound views
            // see its item properties and list name.
            return ((ITypedList) InternalBag).GetItemProperties(listAccessors);
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            Read();
            return ((ITypedList) InternalBag).GetListName(listAccessors);
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { _collectionChangedSubscriptionWrapper.CollectionChanged += value; }
            remove { _collectionChangedSubscriptionWrapper.CollectionChanged -= value; }
        }

        private IAssociationCollection<T> InternalBag
        {
            // The base InternalBag is viewed as IAssociationCollection<T>; every forwarding member
            // above goes through this cast.
            get { return (IAssociationCollection<T>) base.InternalBag; }
        }

        internal AssociationCollection<T> AssociationCollection
        {
            // This exposes the concrete inner class to the assembly and throws if the inner
            // collection is some other IAssociationCollection<T>.
            get { return (AssociationCollection<T>) base.InternalBag; }
        }
    }
}
