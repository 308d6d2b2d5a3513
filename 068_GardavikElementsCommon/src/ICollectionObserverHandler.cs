/*
 * Receives a collection's items in full on Init and Reset, and its later changes as batches of
 * added and removed items.
 */
using System.Collections.Generic;

namespace Gardavik.Elements.Common
{
    public interface ICollectionObserverHandler<in T>
    {
        void Init(IEnumerable<T> initialItems);

        void Add(IEnumerable<T> newItems);

        void Remove(IEnumerable<T> oldItems);

        void Reset(IEnumerable<T> newItems);
    }
}
