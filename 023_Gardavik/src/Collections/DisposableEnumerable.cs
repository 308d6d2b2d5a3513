/*
 * Wraps a sequence of disposables. Each item handed out during enumeration is recorded in an
 * internal DisposableCollection, and disposing the wrapper disposes everything recorded.
 * Enumeration is lazy and may be repeated, and each pass records its items again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Gardavik.Collections
{
   public class DisposableEnumerable<T> : IDisposable, IEnumerable<T>  where T : IDisposable
   {
      private readonly IEnumerable<T> _source;
      private bool _disposed;
      private readonly DisposableCollection<T> _disposables = new DisposableCollection<T>();

      public DisposableEnumerable(IEnumerable<T> source)
      {
         _source = source;
      }

      public IEnumerator<T> GetEnumerator()
      {
         if (_disposed)
            throw new ObjectDisposedException(ToString());

         return GetDisposables().GetEnumerator();
      }

      private IEnumerable<T> GetDisposables()
      {
         foreach (var disposable in _source)
         {
            // This is checked at every step because the iterator body runs lazily, so a pass that
            // started before Dispose may resume after it.
            if(_disposed)
               throw new ObjectDisposedException(ToString());
            // An item is recorded before it is yielded, so it is disposed with the wrapper even if
            // the caller stops early.
            _disposables.Add(disposable);
            yield return disposable;
         }
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing)
      {
         if (!_disposed)
         {
            if (disposing)
            {
               _disposables.Dispose();
            }
            _disposed = true;
         }
      }
   }
}
