namespace Gardavik.Elements.ExternalSystems.WorldBuilder {
  public class Failure
  {
    private FailureType _type;

    private int _hashCodeCell1;

    private bool _isCellRemoved1;

    private int _hashCodeCell2;

    private bool _isCellRemoved2;

    private System.Collections.Generic.List<int> _otherHashcodes;

    /// <summary>
    /// Records a geometry conflict between two cells identified by hash code, with flags saying
    /// whether each cell has been removed, plus any further cells involved.
    /// </summary>
    public Failure(FailureType type, int hashcode1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRemoved1, int hashcode2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRemoved2, System.Collections.Generic.List<int> otherHashcodes)
    {
      _type = type;
      _hashCodeCell1 = hashcode1;
      _isCellRemoved1 = isRemoved1;
      _hashCodeCell2 = hashcode2;
      _isCellRemoved2 = isRemoved2;
      // The list is stored by reference, not copied; later changes by the caller show through
      // OtherHashCodes.
      _otherHashcodes = otherHashcodes;
    }

    public FailureType Type
    {
      get
      {
        return _type;
      }
    }

    public int HashCodeCell1
    {
      get
      {
        return _hashCodeCell1;
      }
    }

    public bool IsCellRemoved1
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return _isCellRemoved1;
      }
    }

    public int HashCodeCell2
    {
      get
      {
        return _hashCodeCell2;
      }
    }

    public bool IsCellRemoved2
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return _isCellRemoved2;
      }
    }

    public System.Collections.Generic.List<int> OtherHashCodes
    {
      get
      {
        return _otherHashcodes;
      }
    }
  }
  public class WorldBuilder : System.IDisposable
  {
    public FailureDelegate Failures;

    private Gardavik.NuoGui.DomainModel.GeometryModel.Geometry _geometry;

    private unsafe WorldBuilderImpl* _pimpl;

    public unsafe WorldBuilder(Gardavik.NuoGui.DomainModel.GeometryModel.Geometry geometry)
    {
      _geometry = geometry;
      // The native impl block is 152 bytes; the same size must be passed to every delete of it,
      // here and in ReleaseImpl.
      WorldBuilderImpl* ptr = (WorldBuilderImpl*)Module1.@new(152uL);
      bool constructed = false;
      try
      {
        // A failed allocation leaves _pimpl null instead of calling the constructor on it.
        _pimpl = (((nint)ptr == 0L) ? null : Module1.pvo(ptr, this, geometry));
        constructed = true;
      }
      finally
      {
        // Runs only when the native constructor threw, so the raw allocation is freed before the
        // exception leaves and no half-built impl is kept.
        if (!constructed)
        {
          Module1.delete(ptr, 152uL);
        }
      }
    }

    private void Destroy()
    {
      ReleaseImpl();
    }

    private unsafe void ReleaseImpl()
    {
      WorldBuilderImpl* pimpl = _pimpl;
      // Guarding on null and clearing _pimpl afterwards makes release idempotent, so Dispose,
      // Destroy and the finalizer path can all call it without a double delete.
      if ((nint)pimpl != 0)
      {
        Module1.pvd(pimpl);
        Module1.delete(pimpl, 152uL);
        _pimpl = null;
      }
      // Keeps this object reachable until the native calls above finish, so a finalizer cannot run
      // ReleaseImpl on the same pointer mid-call.
      System.GC.KeepAlive(this);
    }

    public Gardavik.NuoGui.DomainModel.GeometryModel.Geometry Geometry
    {
      get
      {
        return _geometry;
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool ProcessChanges(System.Collections.Generic.IEnumerable<object> changedObjects)
    {
      // Every native call uses _pimpl unchecked; after Dispose it is null, so these methods must
      // not be called on a disposed instance.
      bool result = Module1.pvw(_pimpl, changedObjects);
      System.GC.KeepAlive(this);
      return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool Synchronise(SyncType type)
    {
      bool result = Module1.pwh(_pimpl, type);
      System.GC.KeepAlive(this);
      return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool Importer(DataExchangeClr.Importer importer)
    {
      // The native importer is owned by the managed importer object, which must stay alive for the
      // duration of this call.
      bool result = Module1.pwi(_pimpl, (DataExchange.Import*)importer.getNativeImporter());
      System.GC.KeepAlive(this);
      return result;
    }

    public unsafe void Exporter(DataExchangeClr.Exporter exporter)
    {
      Module1.pwj(_pimpl, (DataExchange.Export*)exporter.getNativeExporter());
      System.GC.KeepAlive(this);
    }

    public OgreCAD.OgreCADPresenter CreatePresenter(OgreCAD.View.IOgreCADView view)
    {
      // The presenter keeps a reference to this builder, so its lifetime must not outlast the
      // native impl.
      return new OgreCAD.OgreCADPresenter(view, this);
    }

    internal unsafe void initialise()
    {
      Module1.pvq(_pimpl);
      System.GC.KeepAlive(this);
    }

    internal unsafe void deinitialise([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool destroyCad)
    {
      Module1.pvv(_pimpl, destroyCad);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the raw native pointer without ownership; callers must not delete it and it becomes
    /// invalid once this object is disposed.
    /// </summary>
    internal unsafe WorldBuilderImpl* getImpl()
    {
      return _pimpl;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // Both branches only release the native impl; there are no managed members here that need
      // disposing separately.
      if (disposing)
      {
        ReleaseImpl();
      }
      else
      {
        ReleaseImpl();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // The native memory is already freed, so finalization would have nothing left to do.
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}

namespace OgreCAD.ClrTypes
{
  public class FlowSpec
  {
    private FlowType _flowType;

    /// <summary>
    /// Held as a boxed ValueType, so callers must cast to the concrete colour type they expect.
    /// </summary>
    private System.ValueType _color;

    private string _caption;

    private string _unit;

    /// <summary>
    /// Null means no value is shown for this flow, as opposed to zero.
    /// </summary>
    private double? _value;

    public FlowSpec(FlowType flowType, System.ValueType color, string caption, string unit, double? value)
    {
      _flowType = flowType;
      _color = color;
      _caption = caption;
      _unit = unit;
      _value = value;
    }

    public FlowType Type
    {
      get
      {
        return _flowType;
      }
    }

    public System.ValueType Color
    {
      get
      {
        return _color;
      }
    }

    public string Caption
    {
      get
      {
        return _caption;
      }
    }

    public string Unit
    {
      get
      {
        return _unit;
      }
    }

    public double? Value
    {
      get
      {
        return _value;
      }
    }
  }
}
namespace OgreCAD
{
  public class CellSelectionEventArgs : System.EventArgs
  {
    private System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.Cell> _list;

    public System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.Cell> Cells
    {
      get
      {
        // Each access wraps the list in a new read-only view, so handlers cannot change the
        // selection.
        return new System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.Cell>(_list);
      }
    }
  }

  public class FaceSelectionEventArgs : System.EventArgs
  {
    private System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.CellFace> _list;

    public System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.CellFace> Faces
    {
      get
      {
        // Unlike the other selection args, the collection itself is returned and handlers can
        // modify it.
        return _list;
      }
    }
  }

  public class ShadingSelectionEventArgs : System.EventArgs
  {
    private System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.ShadingFace> _list;

    public System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.ShadingFace> Shadings
    {
      get
      {
        return new System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.ShadingFace>(_list);
      }
    }
  }

  public class PvPanelSelectionEventArgs : System.EventArgs
  {
    private System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.PvPanel> _list;

    public System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.PvPanel> PvPanels
    {
      get
      {
        return new System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.PvPanel>(_list);
      }
    }
  }

  public class FloorPlanImages
  {
    public System.Drawing.Image impression;

    /// <summary>
    /// Each entry pairs a floor plan image with the height it was taken at.
    /// </summary>
    public System.Collections.Generic.List<System.Tuple<System.Drawing.Image, int>> floorPlanAtHeight = new System.Collections.Generic.List<System.Tuple<System.Drawing.Image, int>>();
  }
}
