using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Collections;

namespace Gardavik.Elements.Operations
{
  /// <summary>
  /// For an <see cref="IAssociationCollection{T}"/> we achieve our "collection changed" result by
  /// observing events in the geometry to register any changes. Different parts of the client need
  /// to do their job when the geometry's components change - there's no "collection changed" in same
  /// way in the geometry. This class provides us with said "collection changed" events for an underlying
  /// <see cref="IAssociationCollection{T}"/>.
  /// </summary>
  public class AssociationCollectionObserver<T> : IDisposable
  {
    private IAssociationCollection<T> _collection;

    private bool _disposed;

    private bool _isInitialized;

    private ICollectionObserverHandler<T> _handler;

    #region Initialization

    /// <summary>
    /// Initializes the observer.
    /// </summary>
    /// <param name="collection">The collection to observe</param>
    /// <param name="handler">The handler to delegate events to</param>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="collection"/> or <paramref name="handler"/> is null.</exception>
    /// <exception cref="ObjectDisposedException">Thrown if the observer has been disposed.</exception>
    /// <exception cref="InvalidOperationException">Thrown if the observer has already been initialized.</exception>
    public virtual void Init(IAssociationCollection<T> collection, ICollectionObserverHandler<T> handler)
    {
      if (_disposed)
        throw new ObjectDisposedException(ToString());
      if (_isInitialized)
        throw new InvalidOperationException("This object is already initialized.");
      if (collection == null)
        throw new ArgumentNullException("collection");
      if (handler == null)
        throw new ArgumentNullException("handler");


      // The handler is stored before subscribing, so an event raised during handler initialisation
      // still has a target.
      _collection = collection;
      _handler = handler;

      _collection.CollectionChanged += OnCollectionChanged;

      // The handler receives the whole collection once at start, then only changes.
      _handler.Init(_collection);

      _isInitialized = true;
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources
    /// </summary>
    /// <param name="disposing"><c>true</c> to release managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing) // Dispose managed (other objects).
        {
          if (_collection != null)
          {
            _collection.CollectionChanged -= OnCollectionChanged;
          }

          // The flag is set only when disposing is true, so a call with false leaves the observer
          // usable and disposable later.
          _disposed = true;
        }
      }
    }

    #endregion IDisposable Members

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
        case NotifyCollectionChangedAction.Reset:
          // Reset carries no item lists, so the handler is given the full collection to rebuild
          // from.
          _handler.Reset(_collection);
          break;
        case NotifyCollectionChangedAction.Move:
          // Order is not forwarded; a move changes no membership.
          break;
        default:
          // Any action not handled above, such as Replace, throws instead of being silently lost.
          throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
            Gardavik.Elements.Operations.Properties.Resources.Exception_ValueNotHandledFormat, e.Action));
      }
    }
  }
}
