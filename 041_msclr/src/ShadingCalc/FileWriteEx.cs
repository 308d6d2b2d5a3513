/*
 * Fixed-size 96-byte opaque value type whose contents are reached only through native routines:
 * CopyFrom and Destroy pass the raw pointers on to them, and CopyFrom returns without copying when
 * the destination pointer is null.
 */
using std.filesystem;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable enable
namespace ShadingCalc
{
  [NativeCppClass]
  [UnsafeValueType]
  [StructLayout(LayoutKind.Sequential, Size = 96)]
  internal struct FileWriteEx
  {
    private long data;

    [SpecialName]
    public static unsafe void CopyFrom(FileWriteEx* A_0, FileWriteEx* A_1)
    {
      if ((IntPtr) A_0 == IntPtr.Zero)
        return;
      Module1.dhm(A_0, A_1);
    }

    [SpecialName]
    public static unsafe void Destroy(FileWriteEx* A_0)
    {
      Module1.bnz(A_0);
    }
  }
}
