/*
 * Holds an ordered list of domain objects and routes each clear, set, insert and remove through
 * layered wrappers: the base BindingList operation is wrapped by the undo/redo registrar, then by
 * a CollectionChanged raiser, then by a ModelChanged raiser, and the outermost action runs once.
 * Items' ModelChanged events bubble up with the item's index, but items are listened to only while
 * the collection itself has ModelChanged subscribers. Serializable ListChanged and ModelChanged
 * handlers are kept in separate fields and restored after deserialization, the ListChanged ones
 * through reflection on BindingList's private handler field. A cached hash over the items'
 * property values is cleared on each change.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.PropertyValuesHashCode;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    using DomainObject = Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject;

    /// <summary>
    /// Een verzameling <see cref="DomainObject"/>s.
    /// </summary>
    [Serializable]
    public sealed class AssociationCollection<T> : SortableSearchableList<T>, IAssociationCollection<T>, INotifyModelChanged, IBindingList, IComparable, IPropertyValuesHashCode, IContainerOfObjectsWithHashCode, ITypedList, INotifyCollectionChanged, IUndoRedoRegistrable<IEnumerable<T>>
        where T : DomainObject
    {
        /// <summary>
        /// Caption handed to the undo/redo registrar for every collection edit wrapped below.
        /// </summary>
        private const string CommandCaption = "Wijzigen/Edit Collectie";

        /// <summary>
        /// Receives this collection, whose RetrieveState and ApplyState implement
        /// IUndoRedoRegistrable.
        /// </summary>
        private readonly UndoRedoRegistrar<IEnumerable<T>> _undoRedoRegistrar;

        /// <summary>
        /// Starts with an empty List&lt;T&gt; as the backing store.
        /// </summary>
        public AssociationCollection() : this(new List<T>()) { }

        public AssociationCollection(IList<T> list)
            : base(list)
        {
            _undoRedoRegistrar = new UndoRedoRegistrar<IEnumerable<T>>(this);

            // _properties is not serialized, so OnDeserialized rebuilds it in the same way.
            _properties = GetOrderedPropertyDescriptorCollection();

            //OnListChanged() should not be called for this event, no PropertyDescriptors exist for abstract class
            //and an exception is thrown inside BindingList.
            if (typeof(T).IsAbstract)
            {
                // Events are switched on again unconditionally once AllowNew is off, so later
                // changes notify as usual.
                RaiseListChangedEvents = false;
                AllowNew = false;
                RaiseListChangedEvents = true;
            }
        }

        private static PropertyDescriptorCollection GetOrderedPropertyDescriptorCollection()
        {
            // Only browsable properties of T, sorted by name; the filter also matches properties
            // with no BrowsableAttribute, because Browsable(true) is that attribute's default.
            return TypeDescriptor.GetProperties(typeof(T), new Attribute[] { new BrowsableAttribute(true) }).Sort();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // The cached descriptor list is not serialized and would otherwise be null here.
            _properties = GetOrderedPropertyDescriptorCollection();

            if (_modelChangedSerialized != null)
            {
                // The non-serialized _modelChanged is null after deserialization; it is rebuilt
                // from the serialized copy, which only holds handlers that passed IsSerializable
                // when they were added.
                _modelChanged = (EventHandler<ModelChangedEventArgs>)_modelChangedSerialized.Clone();
            }

            if (_listChangedSerialized != null)
            {
                 // The serialized ListChanged handlers are written back into BindingList's private
                 // handler field through reflection, so the base class raises them again.
                 OnListChangedField = (ListChangedEventHandler)_listChangedSerialized.Clone();
            }
        }

        #region IUndoRedoRegistrable<IEnumerable<T>> Members

        /// <summary>
        /// Snapshot of the current items as a new list, so later edits to the collection do not
        /// alter a stored state.
        /// </summary>
        public IEnumerable<T> RetrieveState()
        {
            return Items.ToList();
        }

        public void ApplyState(IEnumerable<T> dataState)
        {
            if (dataState == null)
            {
                throw new ArgumentNullException(nameof(dataState));
            }

            ReplaceList(dataState);
        }

        private void ReplaceList(IEnumerable<T> newItems)
        {
            // Handlers are removed from the outgoing items first, because those items will no
            // longer be members.
            UnsubscribeFromModelChanged();

            var raiseListChangedEvents = RaiseListChangedEvents;
            try
            {
                // Items is the inner list, so these adds bypass InsertItem and its undo/redo,
                // CollectionChanged and ModelChanged wrappers; no per-item undo entry or event is
                // produced.
                RaiseListChangedEvents = false;

                Items.Clear();
                foreach (T item in newItems)
                {
                    Items.Add(item);
                }
            }
            finally
            {
                // Restored in finally even if enumerating newItems throws, which would leave the
                // collection only partly filled.
                RaiseListChangedEvents = raiseListChangedEvents;
            }

            // After the bulk replace, each notification channel gets a single Reset; ModelChanged
            // uses index -1 with no old or new item, and its IsUndoRedoChange flag comes from the
            // registrar.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            OnModelChanged(-1, null, null);

            // New items are subscribed only when the collection has ModelChanged listeners, the
            // same rule the ModelChanged accessors keep.
            if (IsModelChangedSubscribed)
            {
                SubscribeToModelChanged();
            }
        }

        #endregion

        #region BindingList<T> Overrides

        protected override void ClearItems()
        {
            // Every item leaves, so all item subscriptions are dropped before the wrapped clear
            // runs.
            UnsubscribeFromModelChanged();

            // Wrapping order: innermost is the base operation, then undo/redo, then
            // CollectionChanged, then ModelChanged. At run time the outer wrappers read old items
            // before calling inward and raise their events afterwards, so CollectionChanged fires
            // before ModelChanged.
            Action itemsChange = base.ClearItems;
            itemsChange = _undoRedoRegistrar
                .EncapsulateInUndoRedoPreAndPost(itemsChange, CommandCaption);
            itemsChange = EncapsulateInRaiseCollectionChanged(itemsChange, NotifyCollectionChangedAction.Reset, -1, -1);
            // Index -1 with neither old nor new item requested, so no indexer read happens on a
            // list that is about to be empty.
            itemsChange = EncapsulateInRaiseModelChanged(itemsChange, -1, false, false);
            itemsChange();
        }

        protected override void SetItem(int index, T item)
        {
            // The replaced item is unsubscribed before the change; the new one is subscribed
            // afterwards only if the collection has ModelChanged listeners.
            UnsubscribeFromModelChanged(this[index]);

            Action itemsChange = () => base.SetItem(index, item);
            itemsChange = _undoRedoRegistrar
                .EncapsulateInUndoRedoPreAndPost(itemsChange, CommandCaption);
            itemsChange = EncapsulateInRaiseCollectionChanged(itemsChange, NotifyCollectionChangedAction.Replace, index, index);
            // Both old and new items are read at the same index, before and after the replace.
            itemsChange = EncapsulateInRaiseModelChanged(itemsChange, index, true, true);
            itemsChange();

            if (IsModelChangedSubscribed)
                SubscribeToModelChanged(item);
        }

        protected override void InsertItem(int index, T item)
        {
            Action itemsChange = () => base.InsertItem(index, item);
            itemsChange = _undoRedoRegistrar
                .EncapsulateInUndoRedoPreAndPost(itemsChange, CommandCaption);
            // oldIndex is -1 because an insert has nothing to read beforehand.
            itemsChange = EncapsulateInRaiseCollectionChanged(itemsChange, NotifyCollectionChangedAction.Add, -1, index);
            // passOldValue is false because the index may equal Count before the insert; for
            // example, inserting at 3 into a list of 3 has no item 3 to read.
            itemsChange = EncapsulateInRaiseModelChanged(itemsChange, index, false, true);
            itemsChange();

            if (IsModelChangedSubscribed)
                SubscribeToModelChanged(item);
        }

        protected override void RemoveItem(int index)
        {
            UnsubscribeFromModelChanged(this[index]);

            Action itemsChange = () => base.RemoveItem(index);
            itemsChange = _undoRedoRegistrar
                .EncapsulateInUndoRedoPreAndPost(itemsChange, CommandCaption);
            itemsChange = EncapsulateInRaiseCollectionChanged(itemsChange, NotifyCollectionChangedAction.Remove, index, -1);
            // Only the old item is read, because the index may equal Count after removal; for
            // example, removing index 2 from a list of 3 leaves no item 2.
            itemsChange = EncapsulateInRaiseModelChanged(itemsChange, index, true, false);
            itemsChange();
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Only undo/redo wraps the sort. The base sort moves items through the indexer, so
            // each swap also passes through SetItem above, with its own wrappers and events.
            Action itemsChange = () => base.ApplySortCore(prop, direction);
            itemsChange = _undoRedoRegistrar
                .EncapsulateInUndoRedoPreAndPost(itemsChange, CommandCaption);
            itemsChange();
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            #region Issue 2226
            //Issue 2226: Modelbezig wordt frozen na togglen van een associaties in het modelobject tree. 
            //De ListChanged() event veroorzaakt de TreeView om zelf te gaan togglen en associaties te defaulten.
            if (ActiveComponentSetting.Instance.Responsive)
            #endregion
            {
                // When not responsive, the event is dropped, not stored for later.
                base.OnListChanged(e);
            }
        }

        #endregion

        #region ListChanged events

        event ListChangedEventHandler IBindingList.ListChanged
        {
            // We fix a bug in the ComponentModel.BindingList<T>, which fails to change
            // the ListChangedEvent (inherited property from EventHandlerList!) for IBindingList
            // only when it has the custom ListChanged event.
            add { AddListChangedHandler(value); }
            remove { RemoveListChangedHandler(value); }
        }

        /// <summary>
        /// The public event and the explicit IBindingList event share the same add and remove
        /// paths. Either way, a handler lands in the base event and, when serializable, in
        /// _listChangedSerialized.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            add { AddListChangedHandler(value); }
            remove { RemoveListChangedHandler(value); }
        }

        /// <summary>
        /// One lock guards both handler stores so that they change together.
        /// </summary>
        private readonly object _listChangedSubscriptionLock = new object();
        /// <summary>
        /// Serialized version of <see cref="ListChanged"/>.
        /// </summary>
        private ListChangedEventHandler _listChangedSerialized;

        /// <summary>
        /// Adds the delegate to the ListChanged event.
        /// </summary>
        /// <param name="value">The event handler delegate.</param>
        private void AddListChangedHandler(ListChangedEventHandler value)
        {
            lock(_listChangedSubscriptionLock)
            {
                if (value.IsSerializable())
                {
                    _listChangedSerialized += value;
                }
                base.ListChanged += value;
            }
        }

        /// <summary>
        /// Removed the delegate from the ListChanged event.
        /// </summary>
        /// <param name="value">The event handler delegate.</param>
        private void RemoveListChangedHandler(ListChangedEventHandler value)
        {
            lock (_listChangedSubscriptionLock)
            {
                // Removing a delegate that is not present leaves either store unchanged.
                base.ListChanged -= value;
                _listChangedSerialized -= value;
            }
        }

        /// <summary>
        /// Looked up once per closed type T; DeclaredOnly restricts the search to
        /// BindingList&lt;T&gt; itself.
        /// </summary>
        private static readonly FieldInfo OnListChangedFieldInfo
            = typeof(BindingList<T>).GetField("onListChanged", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);

        /// <summary>
        /// Provides access to the private onListChanged member
        /// This allows us to have total control over subscription to the event
        /// </summary>
        private ListChangedEventHandler OnListChangedField
        {
            get { return (ListChangedEventHandler)OnListChangedFieldInfo.GetValue(this); }
            set { OnListChangedFieldInfo.SetValue(this, value); }
        }

        internal bool IsListChangedSubscribed
        {
            get
            {
                // True when BindingList's private handler field has invocations as reported by
                // HasInvocations, whichever path added them.
                return OnListChangedField.HasInvocations();
            }
        }
        #endregion

        #region Changes to an object, or the container itself
        /// <summary>
        /// Event is raised when some change to the object has been made
        /// </summary>
        public event EventHandler<ModelChangedEventArgs> ModelChanged
        {
            add
            {
                if (value != null)
                {
                    lock (_modelChangedSubscriptionLock)
                    {
                        // Computed before adding, so items are subscribed only for the first
                        // listener; later listeners reuse the existing item subscriptions.
                        bool shouldSubscribe = !IsModelChangedSubscribed;

                        _modelChanged += value;

                        if (value.IsSerializable())
                        {
                            _modelChangedSerialized += value;
                        }

                        if (shouldSubscribe)
                        {
                            SubscribeToModelChanged();
                        }
                    }
                }
            }
            remove
            {
                if (value != null)
                {
                    lock (_modelChangedSubscriptionLock)
                    {
                        _modelChanged -= value;

                        _modelChangedSerialized -= value;

                        // When the last listener leaves, item subscriptions are dropped so that
                        // items no longer call back into this collection.
                        if (!IsModelChangedSubscribed)
                        {
                            UnsubscribeFromModelChanged();
                        }
                    }
                }
            }
        }

        internal bool IsModelChangedSubscribed
        {
            get
            {
                return _modelChanged.HasInvocations();
            }
        }

        [NonSerialized]
        private EventHandler<ModelChangedEventArgs> _modelChanged;
        private readonly object _modelChangedSubscriptionLock = new object();
        /// <summary>
        /// Serializable subset of _modelChanged, holding only handlers that pass IsSerializable;
        /// OnDeserialized restores from it.
        /// </summary>
        private EventHandler<ModelChangedEventArgs> _modelChangedSerialized;

        private void OnModelChanged(int index, T oldItem, T newItem)
        {
            var e = new ModelChangedEventArgs(index, oldItem, newItem)
                        {
                            IsUndoRedoChange = _undoRedoRegistrar.HandlingUndoOrRedo
                        };
            OnModelChanged(e);
        }

        /// <summary>
        /// Invoked when the container has changed, or when one of it's children has changed
        /// as those change bubble up.
        /// </summary>
        /// <param name="eventArgs">container of child éventArgs</param>
        private void OnModelChanged(ModelChangedEventArgs eventArgs)
        {
            // The hash cache is cleared on every model change, even when the event itself is not
            // raised.
            ResetPropertyValueHashCode();

            #region Issue 2226
            //Issue 2226: Modelbezig wordt frozen na togglen van een associaties in het modelobject tree. 
            //De ListChanged() event veroorzaakt de TreeView om zelf te gaan togglen en associaties te defaulten.
            if (ActiveComponentSetting.Instance.Responsive)
            #endregion
            if (IsModelChangedSubscribed)
            {
                // The nested conditions require both responsiveness and listeners; the sender is
                // set on the args before the handlers run.
                eventArgs.SetSender(this);
                _modelChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Whether to raise is decided when the wrapper is built, not when it runs; without
        /// listeners the change still clears the hash cache.
        /// </summary>
        private Action EncapsulateInRaiseModelChanged(Action itemsChange, int index, bool passOldValue, bool passNewValue)
        {
            if (IsModelChangedSubscribed)
            {
                return () =>
                           {
                               // The old item is read before the inner action and the new item
                               // after it, both at the same index.
                               T oldItem = passOldValue ? this[index] : default(T);
                               itemsChange();
                               T newItem = passNewValue ? this[index] : default(T);
                               OnModelChanged(index, oldItem, newItem);
                           };
            }
            else
                return () =>
                           {
                               itemsChange();
                               ResetPropertyValueHashCode();
                           };
        }

        private void SubscribeToModelChanged()
        {
            foreach (T item in this)
            {
                SubscribeToModelChanged(item);
            }
        }

        private void SubscribeToModelChanged(T item)
        {
            item.ModelChanged += ListItemModelChanged;
        }

        private void UnsubscribeFromModelChanged()
        {
            foreach (T item in this)
            {
                UnsubscribeFromModelChanged(item);
            }
        }

        private void UnsubscribeFromModelChanged(T item)
        {
            item.ModelChanged -= ListItemModelChanged;
        }

        private void ListItemModelChanged(object sender, ModelChangedEventArgs e)
        {
            // The child's args are wrapped with the child's current position; IndexOf gives -1 if
            // the sender is no longer in the list.
            var eventArgs = new ModelChangedEventArgs(IndexOf((T)sender), e);
            OnModelChanged(eventArgs);
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // A null argument gives -1 and equal objects give 0; otherwise the order follows
            // GetHashCode, e.g. hash codes 5 and 9 give -1.
            if(obj == null)
            {
                return -1;
            }

            if(Equals(obj))
            {
                return 0;
            }

            return GetHashCode().CompareTo(obj.GetHashCode());
        }

        #endregion

        #region IPropertyValuesHashCode implementatie

        [NonSerialized]
        private string _propertyValueHashCode;

        public string GetPropertyValuesHashCode()
        {
            // Computed lazily and cached until ResetPropertyValueHashCode clears it; an empty
            // string also triggers a recompute.
            if(String.IsNullOrEmpty(_propertyValueHashCode))
            {
                _propertyValueHashCode = CalculatePropertyValuesHashCode();
            }
            return _propertyValueHashCode;
        }

        private void ResetPropertyValueHashCode()
        {
            // Ik wist de waarde i.p.v. het opnieuw alles te berekenen, omdat
            // dit uiteindelijk toch geen performance winst op wekt
            _propertyValueHashCode = null;
        }
        private string CalculatePropertyValuesHashCode()
        {
            var sb = new System.Text.StringBuilder();
            // Item hashes are concatenated in list order, so reordering the same items changes the
            // input; items hashing to "a1" and "b2" hash "a1b2", not "b2a1".
            foreach (T item in this)
            {
                var hashValue = item.GetPropertyValuesHashCode();
                sb.Append(hashValue);
            }
            return PropertyValuesHashCodeHelper.GetMd5HashCode(sb.ToString());
        }
        #endregion

        #region IAssociationList/ISortableSearchableList implementatie

        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            // Name lookup ignores case; an unknown name throws ArgumentOutOfRangeException instead
            // of sorting.
            var prop = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, true);
            if (prop == null)
            {
                throw new ArgumentOutOfRangeException(nameof(propertyName), propertyName, Properties.Resources.AssociationCollection_ArgumentOutOfRangeException);
            }
            // Goes to the override above, so the sort is wrapped in undo/redo.
            ApplySortCore(prop, direction);
        }

        public DomainObject FindObjectWithHashCode(Type objectType, string propertyValuesHashCode)
        {
            T result = null;
            // Returns the first item whose property-values hash equals the given string, or null
            // when none does.
            foreach (T item in this)
            {
                if (item.GetPropertyValuesHashCode() == propertyValuesHashCode)
                {
                    result = item;
                    break;
                }
            }
            return result;
        }

        public void AddObject(DomainObject domainObject)
        {
            if (domainObject == null)
            {
                throw new ArgumentNullException(nameof(domainObject));
            }

            // Objects that are not a T are ignored without error; a T goes through Add and thus
            // through InsertItem with its wrappers.
            var item = domainObject as T;
            if (item != null)
            {
                Add(item);
            }
        }

        public DomainObject FindClone(DomainObject domainObject)
        {
            T result = null;
            foreach (T item in this)
            {
                // Compares CloneFrom with ==; the first match wins, and null is returned when none
                // matches.
                if (item.CloneFrom == domainObject)
                {
                    result = item;
                    break;
                }
            }
            return result;
        }
        #endregion

        #region ITypedList implementatie

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // With accessors, the item properties of the last accessor's property type are
            // returned; otherwise the cached, sorted browsable properties of T.
            return (listAccessors != null && listAccessors.Length > 0) 
                ? ListBindingHelper.GetListItemProperties(listAccessors.Last().PropertyType) 
                : _properties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            // The name of T is returned regardless of the accessors.
            return typeof(T).Name;
        }

        [NonSerialized]
        private PropertyDescriptorCollection _properties;

        #endregion

        #region Implementation of INotifyCollectionChanged

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs eventArgs)
        {
            CollectionChanged?.Invoke(this, eventArgs);
        }

        private Action EncapsulateInRaiseCollectionChanged(Action itemsChange, NotifyCollectionChangedAction action, int oldIndex, int newIndex)
        {
            // As with the ModelChanged wrapper, listeners are checked once when the wrapper is
            // built; without them the action is returned unchanged.
            if (IsCollectionChangedSubscribed)
            {
                return () =>
                    {
                        // The old item is captured before the change for actions that remove or
                        // overwrite it; Add and Reset have none.
                        object old;
                        switch (action)
                        {
                            case NotifyCollectionChangedAction.Remove:
                            case NotifyCollectionChangedAction.Replace:
                            case NotifyCollectionChangedAction.Move:
                                old = this[oldIndex];
                                break;
                            case NotifyCollectionChangedAction.Add:
                            case NotifyCollectionChangedAction.Reset:
                                old = null;
                                break;
                            default:
                                throw new InvalidOperationException(
                                    string.Format(
                                        CultureInfo.InvariantCulture,
                                        Gardavik.NuoGui.DomainModel.Library.Properties.Resources.Exception_ValueNotHandledFormat,
                                        action));
                        }

                        itemsChange();

                        NotifyCollectionChangedEventArgs eventArgs;
                        switch (action)
                        {
                            case NotifyCollectionChangedAction.Add:
                                // The args are built from the state after the change: Add reads
                                // the inserted item at newIndex, Replace pairs the new item with
                                // the captured old one, and Remove uses the captured item with
                                // oldIndex.
                                eventArgs = new NotifyCollectionChangedEventArgs(action, this[newIndex], newIndex);
                                break;
                            case NotifyCollectionChangedAction.Replace:
                                eventArgs = new NotifyCollectionChangedEventArgs(action, this[newIndex], old, newIndex);
                                break;
                            case NotifyCollectionChangedAction.Move:
                                eventArgs = new NotifyCollectionChangedEventArgs(action, old, newIndex, oldIndex);
                                break;
                            case NotifyCollectionChangedAction.Reset:
                                eventArgs = new NotifyCollectionChangedEventArgs(action);
                                break;
                            case NotifyCollectionChangedAction.Remove:
                                eventArgs = new NotifyCollectionChangedEventArgs(action, old, oldIndex);
                                break;
                            default:
                                throw new InvalidOperationException(
                                    string.Format(
                                        CultureInfo.InvariantCulture,
                                        Gardavik.NuoGui.DomainModel.Library.Properties.Resources.Exception_ValueNotHandledFormat,
                                        action));
                        }

                        OnCollectionChanged(eventArgs);
                    };
            }
            else
                return itemsChange;
        }

        internal bool IsCollectionChangedSubscribed
        {
            // True when CollectionChanged has invocations as reported by HasInvocations.
            get { return CollectionChanged.HasInvocations(); }
        }

        #endregion
    }
}
