/*
 * Managed wrappers that own a native calculator and a native model through raw pointers. Each
 * Calculator setter or getter passes mCalculator to one native routine and then calls
 * GC.KeepAlive, so the wrapper stays reachable until that call returns. Public Dispose calls
 * Dispose(true), which frees the native object, and then suppresses finalization. Model exposes
 * its raw pointer and asks native code whether the model is closed.
 */
using ShadingCalc;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ShadingCalcClr;

public class Calculator : IDisposable
{
  private unsafe ShadingCalc.Calculator *mCalculator;
  private int mDirectResultMax;

  private unsafe void DeleteNativeCalculator()
  {
    // Copying the field to a local first means teardown and delete act on one pointer value.
    ShadingCalc.Calculator *mCalculator = this.mCalculator;
    // Teardown runs only when a pointer is held. Nulling it afterwards makes a second Dispose a
    // no-op rather than a second delete.
    if (mCalculator != (ShadingCalc.Calculator *) null)
    {
      // Native teardown runs before the 160-byte block is released, so the object is cleaned up
      // while its memory is still valid.
      Module1.bou(mCalculator);
      Module1.delete((void *) mCalculator, 160UL);
      this.mCalculator = (ShadingCalc.Calculator *) null;
    }
    GC.KeepAlive((object) this);
  }

  public unsafe void setMaxThreads(uint n)
  {
    Module1.cnd(this.mCalculator, n);
    GC.KeepAlive((object) this);
  }

  public unsafe uint getNumThreadsUsed()
  {
    uint num = Module1.cne(this.mCalculator);
    GC.KeepAlive((object) this);
    return num;
  }

  public unsafe void setLatitude(double latitude)
  {
    Module1.cnf(this.mCalculator, latitude);
    GC.KeepAlive((object) this);
  }

  public unsafe void setGroundReflection(double gr)
  {
    Module1.cnh(this.mCalculator, gr);
    GC.KeepAlive((object) this);
  }

  public unsafe void setGridSize(int raysInLine)
  {
    Module1.cnj(this.mCalculator, raysInLine);
    GC.KeepAlive((object) this);
  }

  public unsafe int getNumEnvelopeFaces()
  {
    int numEnvelopeFaces = Module1.cnm(this.mCalculator);
    GC.KeepAlive((object) this);
    return numEnvelopeFaces;
  }

  /// <summary>
  /// Returns the cached mDirectResultMax without calling into native code.
  /// </summary>
  public int getMaxValuesPerSunPos() => this.mDirectResultMax;

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    this.DeleteNativeCalculator();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }
}

public partial class Model : IDisposable
{
  private unsafe ShadingCalc.Model *mModel;

  private void Destruct() => this.DeleteNativeModel();

  public unsafe ShadingCalc.Model *getModel() => this.mModel;

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool checkClosed()
  {
    bool closed = Module1.coa(this.mModel);
    GC.KeepAlive((object) this);
    return closed;
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    // Both branches end in DeleteNativeModel, because Destruct only forwards to it.
    if (A_0)
      this.Destruct();
    else
      this.DeleteNativeModel();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }
}
