/*
 * Owns a native buffer pointer and frees it with a native routine when disposed. Both Dispose
 * branches reach the same native free call, one directly and one through FreeBuffer. GC.KeepAlive
 * keeps the handle reachable until that call returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#nullable disable
namespace msclr.interop
{
  internal class NativeBufferHandle : context_node_base, IDisposable
  {
    private unsafe sbyte* _ptr;

    private unsafe void FreeBuffer()
    {
      Module1.cnt((void *) this._ptr);
      GC.KeepAlive((object) this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        Module1.cnt((void *) this._ptr);
        GC.KeepAlive((object) this);
      }
      else
        this.FreeBuffer();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }
  }
}
