using System.Collections.Generic;

namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    /// <summary>
    /// Generic list that is being notified om model changes.
    /// </summary>
    /// <typeparam name="T">List type.</typeparam>
    public interface IAssociationCollection<T> : System.IComparable, IList<T>, PropertyValuesHashCode.IPropertyValuesHashCode, IContainerOfObjectsWithHashCode, System.ComponentModel.IBindingList,
        System.ComponentModel.INotifyPropertyChanged, ModelChange.INotifyModelChanged, System.ComponentModel.ITypedList, System.Collections.Specialized.INotifyCollectionChanged
    {
        /// <summary>
        /// Collection member at index.
        /// </summary>
        new
        T this[int index] { get; set; }

        /// <summary>
        /// Number of members in the collection.
        /// </summary>
        new
        int Count { get; }

        /// <summary>
        /// Removes all members of the collection.
        /// </summary>
        new
        void Clear();

        /// <summary>
        /// Sorts the members by the named property in the given direction.
        /// </summary>
        void ApplySort(string propertyName, System.ComponentModel.ListSortDirection direction);
    }
}
