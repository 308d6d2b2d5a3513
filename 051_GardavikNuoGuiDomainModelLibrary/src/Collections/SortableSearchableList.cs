/*
 * Extends BindingList with sorting by any property whose type implements IComparable and with
 * searching by property value. A sort copies the property values into a list, sorts and optionally
 * reverses them, then walks the target positions and swaps items into place through the indexer,
 * so derived classes see each swap as a SetItem call. A snapshot of the prior order lets
 * RemoveSort move items back. The sort property, direction and snapshot are not serialized, and
 * EndNew re-sorts while a sort is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Xsl;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    [Serializable]
    public class SortableSearchableList<T> : BindingList<T>, IBindingList
    {
        #region Aggregation, Construction and Destruction
        public SortableSearchableList() {}

        public SortableSearchableList(IList<T> list)
            : base(list)
        {
        }
        #endregion
        #region EndNew()
        /// <summary>
        /// Finish off a new item.
        /// 
        /// You cannot stop an AddNew. This method is called automatically and no
        /// visual feedback is provided.
        /// </summary>
        /// <param name="itemIndex">index of new item to be ended</param>
        public override void EndNew(int itemIndex)
        {
            // when the new item is a child item of an invisible parent list
            // then there is no reason to sort it of course
            if ((_sortPropertyValue != null) && (itemIndex > 0) && (itemIndex == this.Count - 1))
            {
                // re-sort the list including the new item at the end of the list
                ApplySortCore(_sortPropertyValue, _sortDirectionValue);
            }
            // The conditions above skip the re-sort when the committed item is not the last one,
            // or when it sits at index 0 and is therefore the only item.
            base.EndNew(itemIndex);
        }
        #endregion

        #region sortable implementation
        /// <summary>
        /// Non-null only while a sort from ApplySortCore is in effect; RemoveSortCore clears it,
        /// and it is null again after deserialization.
        /// </summary>
        [NonSerialized]
        PropertyDescriptor _sortPropertyValue;
        [NonSerialized]
        ListSortDirection _sortDirectionValue;
        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortPropertyValue; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirectionValue; }
        }

        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// _sortedList holds the sorted property values of the last sort; _unsortedItems holds the
        /// items in their order just before that sort, and RemoveSortCore restores from it.
        /// </summary>
        [NonSerialized]
        ArrayList _sortedList;
        [NonSerialized]
        ArrayList _unsortedItems;

        /// <summary>
        /// Public entry point for callers that hold this type rather than IBindingList.
        /// </summary>
        public void RemoveSort()
        {
            RemoveSortCore();
        }
        
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            if (prop == null)
            {
                throw new ArgumentNullException(nameof(prop));
            }

            // A fresh value list is created on every call, before the IComparable check, so a
            // rejected property still discards the previous sorted values.
            _sortedList = new ArrayList();

            // Check to see if the property type we are sorting by implements
            // the IComparable interface.
            if (prop.PropertyType.GetInterface("IComparable") != null)
            {
                // Recorded only for an IComparable property; the NotSupportedException path below
                // leaves the earlier sort settings in place.
                _sortPropertyValue = prop;
                _sortDirectionValue = direction;

                // The snapshot is replaced on each sort, so RemoveSort restores the order from
                // before the latest sort, not the first.
                _unsortedItems = new ArrayList(Count);

                // Get the list to sort.
                foreach (T item in Items)
                {
                    object unsortedItem = item;
                    object pv = prop.GetValue(unsortedItem);

                    _sortedList.Add(pv);
                    _unsortedItems.Add(unsortedItem);
                }

                // Call .NET's built-in sort on the ArrayList.
                _sortedList.Sort();

                // If we need to sort in reverse (descending), do so.
                if (direction == ListSortDirection.Descending)
                {
                    // ArrayList.Sort places null values first, so after Reverse a descending sort
                    // puts them last.
                    _sortedList.Reverse();
                }

                // For each target position, the first item whose value equals the sorted value is
                // swapped there. With values [3, 1, 2] ascending: position 0 finds 1 at index 1,
                // giving [1, 3, 2]; position 1 finds 2 at index 2, giving [1, 2, 3]; position 2
                // finds 3 already in place.
                for (int newIndex = 0; newIndex < Count; newIndex++)
                {
                    int oldIndex = Find(prop.Name, _sortedList[newIndex]);
                    // Find returns -1 for a null key, so a null sort value is placed by scanning
                    // forward from newIndex to the first item whose value is null, stopping at the
                    // last index if none is found.
                    if (oldIndex < 0)
                    {
                        for (oldIndex = newIndex; oldIndex < Count - 1 && prop.GetValue(this[oldIndex]) != null; oldIndex++)
                        {
                        }
                    }
                    if (oldIndex != newIndex)
                    {
                        // The swap goes through the indexer, so each one passes through any
                        // SetItem override in a derived class.
                        T tmp = this[newIndex];
                        this[newIndex] = this[oldIndex];
                        this[oldIndex] = tmp;
                    }
                }

                // One Reset after all the swaps tells bound views to reread the whole list.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            else
            {
                // If the property type does not implement IComparable, let the user
                // know.
                throw new NotSupportedException("Cannot sort by " + prop.Name + ". This" +
                    prop.PropertyType + " does not implement IComparable");
            }

        }

        protected override void RemoveSortCore()
        {
            // Without a snapshot, only the sort settings below are cleared and no event is raised.
            if (_unsortedItems != null)
            {
                // Ensure backwards sorting
                int i = 0;
                while (i < _unsortedItems.Count)
                {
                    // Each snapshot item is located in the current list as the first item with an
                    // equal value of the sort property, read by reflection on the snapshot item's
                    // runtime type.
                    int index =
                        Find(SortPropertyCore.Name,
                             _unsortedItems[i].GetType().GetProperty(SortPropertyCore.Name).GetValue(_unsortedItems[i],
                                                                                                     null));

                    // A found item is swapped into position i, and a match already at i just
                    // advances. A snapshot item with no match is dropped, and the same i is tried
                    // with the next snapshot item.
                    if (index >= 0 && index != i)
                    {
                        object temp = this[i];
                        this[i] = this[index];
                        this[index] = (T) temp;
                        i++;
                    }

                    else if (index == i)
                        i++;

                    else
                        _unsortedItems.RemoveAt(i);
                }

                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
            // Clearing both fields marks the list unsorted, so EndNew stops re-sorting;
            // _sortDirectionValue keeps its last value.
            _sortPropertyValue = null;
            _unsortedItems = null;
        }

        #endregion

        #region searchable implementation
        protected override bool SupportsSearchingCore
        {
            get
            {
                return true;
            }
        }

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            if (prop == null)
            {
                throw new ArgumentNullException(nameof(prop));
            }

            Type type = typeof(T);
            // Values are read through T's PropertyInfo of the same name, not through the
            // descriptor itself.
            PropertyInfo propInfo = type.GetProperty(prop.Name);

            // A null key never matches, so the result is -1; otherwise the first index whose value
            // is equal by object.Equals is returned.
            if (key != null)
            {
                for (int i = 0; i < Count; ++i)
                {
                    T listItem = Items[i];
                    if (Equals(propInfo.GetValue(listItem, null), key))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public int Find(string property, object key)
        {
            // The property lookup ignores case, and an unknown name gives -1 instead of an
            // exception.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(property, true);
            return prop != null ? FindCore(prop, key) : -1;
        }
        #endregion
    }
}
