/*
 * Holds disposable items and disposes every non-null one when the collection itself is disposed.
 * After that, inserting or replacing an item throws ObjectDisposedException, because InsertItem
 * and SetItem check the disposed flag first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Gardavik.Collections
{
   public class DisposableCollection<T> : Collection<T>,IDisposable where T:IDisposable
   {
      private bool _disposed;

      public DisposableCollection()
      {
      }

      public DisposableCollection(IList<T> disposables)
      :base(disposables)
      {
      }

      protected override void InsertItem(int index, T item)
      {
         ValidateState();
         base.InsertItem(index, item);
      }

      protected override void SetItem(int index, T item)
      {
         ValidateState();
         base.SetItem(index, item);
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing)
      {
         if(!_disposed)
         {
            if (disposing)
            {
               // Items are disposed in list order. The flag set below makes any later Dispose call
               // do nothing.
               foreach (var disposable in Items.Where(disposable => disposable != null)) disposable.Dispose();
            }
            _disposed = true;
         }
      }

      private void ValidateState()
      {
         if(_disposed)
            throw new ObjectDisposedException(ToString());
      }
   }
}
