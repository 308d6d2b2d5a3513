/*
 * Keeps the marshaling helpers it creates in a list and disposes them when the context is
 * disposed. Entries that do not implement IDisposable are skipped. Cleanup runs only on
 * Dispose(true), which the public Dispose calls before suppressing finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

#nullable disable
namespace msclr.interop
{
  internal class marshal_context : IDisposable
  {
    internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

    private void CleanUp()
    {
      foreach (object obj in this._clean_up_list)
      {
        if (obj is IDisposable disposable)
          disposable.Dispose();
      }
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// A false argument does nothing, so the list entries are released only through an explicit
    /// Dispose.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
        this.CleanUp();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }
  }
}
