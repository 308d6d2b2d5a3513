/*
 * Subscribes to a read-only observable collection, gives the handler its current items once, and
 * then turns each change notification into handler calls until the observer is disposed. Init may
 * run only once per object. Dispose detaches the event so the collection no longer holds a
 * reference to the observer.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Passes the changes of a read-only observable collection on to an <see cref="ICollectionObserverHandler{T}"/>.
    /// </summary>
    public class ObservableCollectionObserver<T> : IDisposable
    {
        private ReadOnlyObservableCollection<T> _collection;
        private ICollectionObserverHandler<T> _handler;
        private bool _disposed;
        private bool _isInitialized;

        public virtual void Init(ReadOnlyObservableCollection<T> collection, ICollectionObserverHandler<T> handler)
        {
            if (_disposed)
                throw new ObjectDisposedException(ToString());
            if (_isInitialized)
                throw new InvalidOperationException("This object is already initialized.");
            _collection = collection ?? throw new ArgumentNullException(nameof(collection));
            _handler = handler ?? throw new ArgumentNullException(nameof(handler));

            ((INotifyCollectionChanged)_collection).CollectionChanged += OnCollectionChanged;
            // The handler gets the collection itself, so it sees the items present now and learns
            // of every later change through the event.
            _handler.Init(_collection);
            _isInitialized = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            if (disposing && _collection != null)
                ((INotifyCollectionChanged)_collection).CollectionChanged -= OnCollectionChanged;
            // The object is marked disposed even when disposing is false, so a later Init throws
            // and a second Dispose does nothing.
            _disposed = true;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    _handler.Add(e.NewItems.Cast<T>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    _handler.Remove(e.OldItems.Cast<T>());
                    break;
                // A replace reaches the handler as a removal of the old items followed by an
                // addition of the new ones.
                case NotifyCollectionChangedAction.Replace:
                    _handler.Remove(e.OldItems.Cast<T>());
                    _handler.Add(e.NewItems.Cast<T>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // A reset carries no item lists, so the handler gets the whole current
                    // collection instead.
                    _handler.Reset(_collection);
                    break;
                // A move changes only positions, which the handler interface cannot express, so it
                // is ignored.
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "{0} is not handled.", e.Action));
            }
        }
    }
}
