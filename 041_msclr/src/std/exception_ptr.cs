/*
 * A 16-byte opaque value type for a native exception pointer. Copying and destruction go to native
 * exception-pointer routines, and CopyFrom skips the copy when the destination pointer is null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable enable
namespace std
{
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct exception_ptr
  {
    private long data;

    [SpecialName]
    public static unsafe void CopyFrom(exception_ptr* A_0, exception_ptr* A_1)
    {
      if ((IntPtr) A_0 == IntPtr.Zero)
        return;
      Module1.__ExceptionPtrCopy((void *) A_0, (void *) A_1);
    }

    [SpecialName]
    public static unsafe void Destroy(exception_ptr* A_0)
    {
      Module1.__ExceptionPtrDestroy((void *) A_0);
    }
  }
}
