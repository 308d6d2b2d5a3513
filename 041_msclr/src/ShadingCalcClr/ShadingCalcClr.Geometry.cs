/*
 * Managed geometry types plus part of the managed ModelBuilder wrapper, which holds a raw pointer
 * to a native builder. addCell passes that pointer and the id to a native routine and returns its
 * 64-bit result. Dispose releases the native builder through DeleteNativeModelBuilder and
 * suppresses finalization. Polygon3d is an outer ring plus zero or more inner rings, and each ring
 * is a list of Vector3 points.
 */
using ShadingCalc;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ShadingCalcClr;

public partial class ModelBuilder : IDisposable
{
  private unsafe ShadingCalc.ModelBuilder *mModelBuilder;

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    this.DeleteNativeModelBuilder();
  }

  public unsafe ulong addCell(int id)
  {
    ulong cell = Module1.cnu(this.mModelBuilder, id);
    // Keeps this wrapper reachable until the native call has returned, so the collector cannot
    // reclaim it while the call still uses its pointer.
    GC.KeepAlive((object) this);
    return cell;
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }
}
public struct Vector3
{
  public double x;
  public double y;
  public double z;

  public Vector3(double xVal, double yVal, double zVal)
  {
    this.x = xVal;
    this.y = yVal;
    this.z = zVal;
  }
}
public class Polygon3dRing
{
  private List<Vector3> mPoints;

  public List<Vector3> Points
  {
    get => this.mPoints;
    set => this.mPoints = value;
  }

  /// <summary>
  /// Starts with an empty list, so Points is non-null after construction, though the setter accepts
  /// any list, including null.
  /// </summary>
  public Polygon3dRing() => this.mPoints = new List<Vector3>();
}
public class Polygon3d
{
  private Polygon3dRing mOuter;
  private List<Polygon3dRing> mInners;

  public Polygon3dRing Outer
  {
    get => this.mOuter;
    set => this.mOuter = value;
  }

  public List<Polygon3dRing> Inners
  {
    get => this.mInners;
    set => this.mInners = value;
  }

  /// <summary>
  /// Outer and Inners both start out empty rather than null, so a new polygon can be filled in
  /// place.
  /// </summary>
  public Polygon3d()
  {
    this.mOuter = new Polygon3dRing();
    this.mInners = new List<Polygon3dRing>();
  }
}
