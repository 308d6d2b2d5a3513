/*
 * Fixed-size opaque value types that match native layouts, plus exception types and a module
 * uninitializer. The NativeBlock and handle-like structs only reserve a byte size through
 * StructLayout, and their single field is never read here. ModuleLoadExceptionHandlerException
 * carries a nested exception beside the inner one and keeps it through serialization and ToString.
 * ModuleUninitializer is a lock-guarded stack of handlers, created once by its static constructor.
 * It runs every registered handler when the domain unloads or the process exits.
 */
using ShadingCalc;
using std.filesystem;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

#nullable enable
/// <summary>
/// Size fixes the struct's total byte count no matter which field it declares, so sizeof gives 35
/// here even though that is not a multiple of the 8-byte field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock35
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock36A
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 37)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock37
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 38)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock38
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock39
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock40
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 41)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock41
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 42)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock42
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 43)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock43
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock44A
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 45)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock45
{
  private long data;
}
/// <summary>
/// Declared out of size order. Each of these structs stands alone, so their order has no effect.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 19)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock19
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 46)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock46
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock47
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 49)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock49
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 50)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock50
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 51)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock51
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock52A
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 53)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock53
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 54)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock54
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock56
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 66)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock66
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 77)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock77
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 87)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock87
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 92)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock92
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 95)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlock95
{
  private long data;
}
/// <summary>
/// From here on the structs hold a 4-byte int instead of a long and lack UnsafeValueType. Size
/// still sets their byte count, and some of the sizes (20, 28, 36, 44) repeat under different
/// names.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeBlock20A
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeBlock28A
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeBlock36B
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeBlock44B
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
internal struct NativeBlock20B
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
internal struct NativeBlock28B
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
internal struct NativeBlock36C
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
internal struct NativeBlock44C
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
[NativeCppClass]
internal struct NativeBlock52B
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct NativeBlock12
{
  private int data;
}
/// <summary>
/// A 24-byte opaque layout with no accessible members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct Cell
{
  private long data;
}
/// <summary>
/// The outer record is 64 bytes. The nested EHParameters is a separate 32-byte type and adds
/// nothing to the outer size, because the outer struct declares no field of that type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct EHExceptionRecord
{
  private long data;

  [StructLayout(LayoutKind.Sequential, Size = 32)]
  [NativeCppClass]
  [CLSCompliant(false)]
  public struct EHParameters
  {
    private long data;
  }
}
/// <summary>
/// Each of these three declares only a 4-byte size and no accessible members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
  private int data;
}
/// <summary>
/// These three are 8 bytes each with no accessible members.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICLRRuntimeHost
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ICorRuntimeHost
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IUnknown
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _CUSTOM_SYSTEM_EVENT_TRIGGER_CONFIG
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct _Collvec
{
  private long data;
}
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _Ctypevec
{
  private long data;
}
/// <summary>
/// A 44-byte int-based layout that, unlike the other int-based ones, is also marked
/// UnsafeValueType.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
[NativeCppClass]
[UnsafeValueType]
internal struct _Cvtvec
{
  private int data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _DEVICE_DATA_SET_RANGE
{
  private long data;
}
namespace b
{
  /// <summary>
  /// This Exception hides System.Exception inside its namespace, which is why the other types here
  /// spell out System.Exception in full.
  /// </summary>
  [Serializable]
  internal class Exception : System.Exception
  {
    /// <summary>
    /// The serialization constructor rebuilds an instance from SerializationInfo. It adds no state
    /// of its own.
    /// </summary>
    protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public Exception(string? message, System.Exception? innerException)
      : base(message, innerException)
    {
    }

    public Exception(string? message)
      : base(message)
    {
    }
  }
}
namespace b
{
  [Serializable]
  internal class ModuleLoadException : System.Exception
  {
    /// <summary>
    /// A public message constant for a failure raised after the one that stopped the module from
    /// loading. Nothing shown reads it.
    /// </summary>
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    protected ModuleLoadException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public ModuleLoadException(string? message, System.Exception? innerException)
      : base(message, innerException)
    {
    }

    public ModuleLoadException(string? message)
      : base(message)
    {
    }
  }
}
namespace b
{
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    /// <summary>
    /// Placeholders: {0} is the runtime type, {1} the message, {2} the inner (primary) exception
    /// and {3} the nested exception. ToString repeats the same literal instead of referring to this
    /// constant.
    /// </summary>
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private System.Exception? _nestedException;

    protected ModuleLoadExceptionHandlerException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
      // Reads back the nested exception that GetObjectData stored under this key.
      // SerializationInfo.GetValue throws if the key is absent.
      this.NestedException = (System.Exception) info.GetValue("NestedException", typeof (System.Exception));
    }

    public ModuleLoadExceptionHandlerException(
      string? message,
      System.Exception? innerException,
      System.Exception? nestedException)
      : base(message, innerException)
    {
      this.NestedException = nestedException;
    }

    public System.Exception? NestedException
    {
      get => this._nestedException;
      set => this._nestedException = value;
    }

    /// <summary>
    /// A null inner or nested exception prints as an empty section. The start and end markers
    /// always appear, so with no nested exception the text still ends with an empty nested block.
    /// </summary>
    public override string ToString() => string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", (object) this.GetType(), (object) this.Message, this.InnerException == null ? (object) string.Empty : (object) this.InnerException.ToString(), this.NestedException == null ? (object) string.Empty : (object) this.NestedException.ToString());

    [SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      // Stored under the same key and declared type that the serialization constructor reads, so
      // the two must change together.
      info.AddValue("NestedException", (object?) this.NestedException, typeof (System.Exception));
    }
  }
}
namespace b
{
  /// <summary>
  /// Inherits Stack, so enumeration yields handlers newest first. If A is added and then B, B runs
  /// before A at unload.
  /// </summary>
  internal class ModuleUninitializer : Stack
  {
    /// <summary>
    /// A static lock shared by AddHandler and SingletonDomainUnload, so adding a handler never
    /// overlaps with running them.
    /// </summary>
    private static object @lock;
    internal static ModuleUninitializer _ModuleUninitializer;

    [SecuritySafeCritical]
    internal void AddHandler(System.EventHandler handler)
    {
      // lockTaken lets the finally release the monitor only if Enter actually acquired it, even
      // when an exception interrupts Enter.
      bool lockTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
        // Prepares the handler in advance so it can run inside the constrained region at unload
        // time.
        RuntimeHelpers.PrepareDelegate((Delegate) handler);
        this.Push((object) handler);
      }
      finally
      {
        if (lockTaken)
          Monitor.Exit(ModuleUninitializer.@lock);
      }
    }

    [SecurityCritical]
    static ModuleUninitializer()
    {
      // Runs once: it creates the shared lock and the single instance, whose constructor
      // subscribes to the unload events.
      ModuleUninitializer.@lock = new object();
      ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
    }

    [SecuritySafeCritical]
    private ModuleUninitializer()
    {
      // One delegate is attached to both DomainUnload and ProcessExit. The stack is enumerated,
      // not popped, so each event that fires runs every stored handler again.
      System.EventHandler handler = new System.EventHandler(this.SingletonDomainUnload);
      AppDomain.CurrentDomain.DomainUnload += handler;
      AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
      bool lockTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        RuntimeHelpers.PrepareConstrainedRegions();
        Monitor.Enter(ModuleUninitializer.@lock, ref lockTaken);
        // Enumerates in place, so the stack keeps all its entries afterwards.
        System.Collections.IEnumerator enumerator = this.GetEnumerator();
        try
        {
          // An exception from one handler ends the loop, and later handlers do not run. The
          // finally blocks still dispose the enumerator and release the lock.
          while (enumerator.MoveNext())
            ((System.EventHandler) enumerator.Current)(source, arguments);
        }
        finally
        {
          // Stack's enumerator does not have to implement IDisposable, so it is disposed only when
          // it does.
          if (enumerator is IDisposable disposable)
            disposable.Dispose();
        }
      }
      finally
      {
        if (lockTaken)
          Monitor.Exit(ModuleUninitializer.@lock);
      }
    }
  }
}
namespace b
{
  [Serializable]
  internal class OpenMPWithMultipleAppdomainsException : System.Exception
  {
    protected OpenMPWithMultipleAppdomainsException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Carries no message or state of its own, so the base default message applies.
    /// </summary>
    public OpenMPWithMultipleAppdomainsException()
    {
    }
  }
}
