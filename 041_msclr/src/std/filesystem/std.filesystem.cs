/*
 * A 48-byte opaque value type whose copying is done by a native routine. CopyFrom returns without
 * copying when the destination pointer is null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable enable
namespace std.filesystem
{
  [NativeCppClass]
  [UnsafeValueType]
  [StructLayout(LayoutKind.Sequential, Size = 48)]
  internal struct FilesystemPathRecord
  {
    private long data;

    [SpecialName]
    public static unsafe void CopyFrom(FilesystemPathRecord* A_0, FilesystemPathRecord* A_1)
    {
      if ((IntPtr) A_0 == IntPtr.Zero)
        return;
      Module1.dhl(A_0, A_1);
    }
  }
}
