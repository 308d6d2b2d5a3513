/*
 * Copies a managed string into unmanaged memory as UTF-16, writes a pointer to that copy into the
 * caller's slot, and frees the memory on Dispose. The pointer handed out is usable only until
 * Dispose runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#nullable disable
namespace msclr.interop
{
  internal class UnicodeStringMarshal : context_node_base, IDisposable
  {
    private IntPtr _ip;

    public unsafe UnicodeStringMarshal(char** _to_object, string _from_object)
    {
      // StringToHGlobalUni returns IntPtr.Zero for a null string. In that case the caller receives
      // a null pointer and FreeString skips the free.
      this._ip = Marshal.StringToHGlobalUni(_from_object);
      *_to_object = (char*) this._ip.ToPointer();
      GC.KeepAlive((object) this);
    }

    private void FreeString()
    {
      if (this._ip != IntPtr.Zero)
        Marshal.FreeHGlobal(this._ip);
      GC.KeepAlive((object) this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      this.FreeString();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }
  }
}
