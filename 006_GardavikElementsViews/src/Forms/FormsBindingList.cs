namespace Gardavik.Elements.Views.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Binding list for forms.
    /// </summary>
    /// <typeparam name="T">The type of the list.</typeparam>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "XQZ: This type inherits from BindingList<T> and indirectly implements the IBindingList interface.")]
    public class FormsBindingList<T> : BindingList<T>
    {
        #region Fields
        /// <summary>
        /// Snapshot of the items present at construction, kept by reference; ItemChanged
        /// notifications for these items are filtered out in InnerIBindingListOnListChanged.
        /// </summary>
        private readonly IList<T> _itemsInOriginalList;
        private readonly Control _owner;

        private readonly BindingList<T> _innerBindingList;
        private readonly IBindingList _innerIBindingList;
        private readonly ICancelAddNew _innerICancelAddNew;
        private readonly IList<T> _innerIListT;
        private readonly IList _innerIList;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="FormsBindingList{T}"/> class.
        /// </summary>
        /// <param name="owner">The conrol that owns the binding.</param>
        /// <param name="list">A list from which to create the binding list.</param>
        /// <exception cref="T:System.ArgumentNullException">Thrown if one or both parameters are <code>null</code>.</exception>
        /// <exception cref="T:System.ObjectDisposedException">Thrown if <paramref name="owner"/> is disposed.</exception>
        public FormsBindingList(Control owner, IList<T> list)
            : base(list)
        {
            // The argument checks run after the base constructor has already wrapped the list. The
            // base constructor has no argument check shown here, so a null list may fail there
            // before the check on the list is reached.
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }

            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            // A disposed owner would never raise Disposed again, so the event handlers attached
            // below could never be detached.
            if (owner.IsDisposed)
            {
                throw new ObjectDisposedException(owner.ToString());
            }

            _owner = owner;

            // Each cast may yield null. The overrides below delegate to the inner list only when
            // the relevant interface is present, and fall back to the BindingList base behaviour
            // otherwise.
            _innerIBindingList = list as IBindingList;
            _innerICancelAddNew = list as ICancelAddNew;
            _innerIList = list as IList;
            _innerBindingList = list as BindingList<T>;
            _innerIListT = list;

            // Create a list of references to all the items in the list.
            _itemsInOriginalList = list.ToList();

            // Subscriptions stay until the owner control is disposed. Until then the inner list
            // holds a reference to this instance.
            SubscribeToExternalEvents();
        }
        #endregion

        #region Event Processing
        private void SubscribeToExternalEvents()
        {
            // Owner disposal is the only point where the external subscriptions are released.
            _owner.Disposed += OwnerOnDisposed;

            if (_innerIBindingList != null)
            {
                _innerIBindingList.ListChanged += InnerIBindingListOnListChanged;
            }

            if (_innerBindingList != null)
            {
                _innerBindingList.AddingNew += InnerBindingListOnAddingNew;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            _owner.Disposed -= OwnerOnDisposed;

            if (_innerIBindingList != null)
            {
                _innerIBindingList.ListChanged -= InnerIBindingListOnListChanged;
            }

            if (_innerBindingList != null)
            {
                _innerBindingList.AddingNew -= InnerBindingListOnAddingNew;
            }
        }

        private void OwnerOnDisposed(object sender, EventArgs e)
        {
            UnsubscribeFromExternalEvents();
        }

        private void InnerIBindingListOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            // A change passes through when it carries no property descriptor, or when it is an
            // ItemChanged for an item that was added after construction. An ItemChanged with a
            // descriptor for an item in the original snapshot is dropped. Any other change type
            // that carries a descriptor is dropped as well.
            if (listChangedEventArgs.PropertyDescriptor == null ||
                (ListChangedType.ItemChanged == listChangedEventArgs.ListChangedType && !_itemsInOriginalList.Contains((T)_innerIBindingList[listChangedEventArgs.NewIndex])))
            {
                OnListChanged(listChangedEventArgs);
            }
        }

        private void InnerBindingListOnAddingNew(object sender, AddingNewEventArgs addingNewEventArgs)
        {
            OnAddingNew(addingNewEventArgs);
        }

        /// <summary>
        /// Raises the <see cref="E:System.ComponentModel.BindingList`1.ListChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.ListChangedEventArgs"/> that contains the event data.</param>
        protected override void OnListChanged(ListChangedEventArgs e)
        {       
            // Raising happens asynchronously on the owner's UI thread, so handlers never run on
            // the thread that changed the inner list. The event args object is captured and raised
            // later, so the list may have changed again by then.
            _owner.BeginInvokeSafely(x => base.OnListChanged(e));
        }

        /// <summary>
        /// Raises the <see cref="E:System.ComponentModel.BindingList`1.AddingNew"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.ComponentModel.AddingNewEventArgs"/> that contains the event data.</param>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // The AddingNew event is queued on the owner's UI thread like ListChanged. Because it
            // is raised asynchronously, a NewObject set by a handler is not available when this
            // method returns.
            _owner.BeginInvokeSafely(x => base.OnAddingNew(e));
        }

        /// <summary>
        /// Inserts an item to the collection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="item">The object to insert. It should be nonnull value for reference types.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// <paramref name="index"/> is less than zero.
        /// -or-
        /// <paramref name="index"/> is greater than <see cref="P:System.Collections.ObjectModel.Collection`1.Count"/>. </exception>
        protected override void InsertItem(int index, T item)
        {
            // Writes go to the inner list, and this instance hears about them only through the
            // forwarded ListChanged event. Both this path and the base path operate on the same
            // list that was passed to the base constructor.
            if (_innerIBindingList != null && _innerIList != null)
            {
                _innerIList.Insert(index, item);
            }
            else
            {
                base.InsertItem(index, item);
            }
        }

        /// <summary>
        /// Removes the item at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        protected override void RemoveItem(int index)
        {
            // RemoveAt and the indexer go through IList<T>, whereas Insert and Clear go through
            // the non-generic IList.
            if (_innerIBindingList != null && _innerIListT != null)
            {
                _innerIListT.RemoveAt(index);
            }
            else
            {
                base.RemoveItem(index);
            }
        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        protected override void ClearItems()
        {
            if (_innerIBindingList != null && _innerIList != null)
            {
                _innerIList.Clear();
            }
            else
            {
                base.ClearItems();
            }
        }

        /// <summary>
        /// Sets the item at the specified index to the specified value.
        /// </summary>
        /// <param name="index">The zero-based index of the item to be set.</param>
        /// <param name="item">The value to which the item is to be set.</param>
        protected override void SetItem(int index, T item)
        {
            if (_innerIBindingList != null && _innerIListT != null)
            {
                _innerIListT[index] = item;
            }
            else
            {
                base.SetItem(index, item);
            }
        }

        /// <summary>
        /// Adds a new item to the collection.
        /// </summary>
        /// <returns>The item that was added to the collection.</returns>
        protected override object AddNewCore()
        {
            if (_innerIBindingList == null)
            {
                return base.AddNewCore();
            }

            // AddNew is delegated to the inner list, so the new item comes from that list and its
            // AddingNew event. That event is forwarded here only when the inner list is a
            // BindingList<T>.
            return _innerIBindingList.AddNew();
        }

        /// <summary>
        /// Sorts the core.
        /// </summary>
        /// <param name="prop">The property descriptor for sorting. </param>
        /// <param name="direction">The sorting direction of the prop parameter. </param>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            if (_innerIBindingList != null)
            {
                _innerIBindingList.ApplySort(prop, direction);
            }
            else
            {
                base.ApplySortCore(prop, direction);
            }
        }

        /// <summary>
        /// Searches the core.
        /// </summary>
        /// <param name="prop">The property to search.</param>
        /// <param name="key">The key.</param>
        /// <returns>
        /// The zero-based index of item that has the specified prop to value.
        /// </returns>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            if (_innerIBindingList == null)
            {
                return base.FindCore(prop, key);
            }

            return _innerIBindingList.Find(prop, key);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is sorted core.
        /// </summary>
        protected override bool IsSortedCore
        {
            get
            {
                if (_innerIBindingList == null)
                {
                    return base.IsSortedCore;
                }

                return _innerIBindingList.IsSorted;
            }
        }

        /// <summary>
        /// Removes the sort core.
        /// </summary>
        protected override void RemoveSortCore()
        {
            if (_innerIBindingList != null)
            {
                _innerIBindingList.RemoveSort();
            }
            else
            {
                base.RemoveSortCore();
            }
        }

        /// <summary>
        /// Gets the sort direction core.
        /// </summary>
        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                if (_innerIBindingList == null)
                {
                    return base.SortDirectionCore;
                }

                return _innerIBindingList.SortDirection;
            }
        }

        /// <summary>
        /// Gets the sort property core.
        /// </summary>
        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                if (_innerIBindingList == null)
                {
                    return base.SortPropertyCore;
                }

                return _innerIBindingList.SortProperty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is support change notification core.
        /// </summary>
        protected override bool SupportsChangeNotificationCore
        {
            get
            {
                if (_innerIBindingList == null)
                {
                    return base.SupportsChangeNotificationCore;
                }

                return _innerIBindingList.SupportsChangeNotification;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is support searching core.
        /// </summary>
        protected override bool SupportsSearchingCore
        {
            get
            {
                if (_innerIBindingList == null)
                {
                    return base.SupportsSearchingCore;
                }

                return _innerIBindingList.SupportsSearching;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is support sorting core.
        /// </summary>
        protected override bool SupportsSortingCore
        {
            get
            {
                if (_innerIBindingList == null)
                {
                    return base.SupportsSortingCore;
                }

                return _innerIBindingList.SupportsSorting;
            }
        }

        /// <summary>
        /// Cancels an ongoing transaction to add a new item created using the <see cref="M:System.ComponentModel.BindingList`1.AddNew"/> method to the collection.
        /// </summary>
        /// <param name="itemIndex">The index of the new item.</param>
        public override void CancelNew(int itemIndex)
        {
            // The add transaction belongs to whichever list created the item, so CancelNew and
            // EndNew must go to the same target that AddNewCore used.
            if (_innerICancelAddNew != null)
            {
                _innerICancelAddNew.CancelNew(itemIndex);
            }
            else
            {
                base.CancelNew(itemIndex);
            }
        }

        /// <summary>
        /// Ends the transaction of adding a new item created using the <see cref="M:System.ComponentModel.BindingList`1.AddNew"/> method to the collection.
        /// </summary>
        /// <param name="itemIndex">The index of the new item.</param>
        public override void EndNew(int itemIndex)
        {
            if (_innerICancelAddNew != null)
            {
                _innerICancelAddNew.EndNew(itemIndex);
            }
            else
            {
                base.EndNew(itemIndex);
            }
        }
        #endregion
    }
}
