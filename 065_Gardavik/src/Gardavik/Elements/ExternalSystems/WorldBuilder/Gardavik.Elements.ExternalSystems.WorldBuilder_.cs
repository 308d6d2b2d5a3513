/*
 * Holds one failure record (a type, two cell hash codes each with a removal flag, and a list of
 * further hash codes) and a WorldBuilder that wraps a WorldBuilderImpl. The constructor creates
 * the impl from the geometry and a reference back to the wrapper. Most public operations pass
 * straight through to the impl and then call GC.KeepAlive on the wrapper. Disposing releases the
 * impl once and sets it to null, so the pass-through calls can no longer be used. The OgreCAD
 * types carry flow display data, selected cells, faces, shadings or PV panels, and floor plan
 * images.
 */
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
    /// All arguments are stored as given. The list is kept by reference, so later changes the
    /// caller makes to it show through OtherHashCodes.
    /// </summary>
    public Failure(FailureType type, int hashcode1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRemoved1, int hashcode2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isRemoved2, System.Collections.Generic.List<int> otherHashcodes)
    {
      _type = type;
      _hashCodeCell1 = hashcode1;
      _isCellRemoved1 = isRemoved1;
      _hashCodeCell2 = hashcode2;
      _isCellRemoved2 = isRemoved2;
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
      // The one-byte bool marshalling only matters across the interop boundary; managed callers
      // see an ordinary bool.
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
    /// <summary>
    /// This is a public delegate field rather than an event, so any holder can replace it or invoke
    /// it directly.
    /// </summary>
    public FailureDelegate Failures;

    private Gardavik.NuoGui.DomainModel.GeometryModel.Geometry _geometry;

    private WorldBuilderImpl _pimpl;

    public WorldBuilder(Gardavik.NuoGui.DomainModel.GeometryModel.Geometry geometry)
    {
      _geometry = geometry;
      // The impl receives this wrapper before the constructor has finished, so the wrapper's other
      // fields may not be set yet while the impl's constructor runs.
      _pimpl = new WorldBuilderImpl(this, geometry);
    }

    private void Destroy()
    {
      ReleaseImpl();
    }

    /// <summary>
    /// The impl is copied to a local, disposed, then cleared. A second Dispose therefore finds null
    /// and does nothing, instead of disposing the impl twice.
    /// </summary>
    private void ReleaseImpl()
    {
      WorldBuilderImpl pimpl = _pimpl;
      if (pimpl != null)
      {
        pimpl.Dispose();
        _pimpl = null;
      }
      // Keeps the wrapper reachable until the release above has completed.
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
    public bool ProcessChanges(System.Collections.Generic.IEnumerable<object> changedObjects)
    {
      // Every kernel call uses _pimpl unchecked; after Dispose it is null, so these methods must
      // not be called on a disposed instance.
      bool result = _pimpl.ProcessChanges(changedObjects);
      // After _pimpl has been read, `this` is no longer used. Without KeepAlive the wrapper could
      // be collected while the impl call is still running.
      System.GC.KeepAlive(this);
      return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool Synchronise(SyncType type = SyncType.FULL_SYNC, double epsilon = 0.0)
    {
      bool result = _pimpl.Synchronise(type, epsilon);
      System.GC.KeepAlive(this);
      return result;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool Importer(DataExchangeClr.Importer importer)
    {
      bool result = _pimpl.Importer(importer);
      System.GC.KeepAlive(this);
      return result;
    }

    public void Exporter(DataExchangeClr.Exporter exporter)
    {
      _pimpl.Exporter(exporter);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Does not touch the impl and so works even after disposal. Each call builds a new presenter
    /// bound to this wrapper.
    /// </summary>
    public OgreCAD.OgreCADPresenter CreatePresenter(OgreCAD.View.IOgreCADView view)
    {
      return new OgreCAD.OgreCADPresenter(view, this);
    }

    public void SetVariant(Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant variant)
    {
      _pimpl.SetVariant(variant);
    }

    internal void initialise()
    {
      _pimpl.Initialise();
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// The destroyCad flag is forwarded unchanged; what it controls is decided inside the impl.
    /// </summary>
    internal void deinitialise([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool destroyCad)
    {
      _pimpl.Deinitialise(destroyCad);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the kernel without ownership; it becomes invalid once this object is disposed.
    /// </summary>
    internal WorldBuilderImpl getImpl()
    {
      return _pimpl;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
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
      // The impl has already been released, so the finalizer run is suppressed.
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}

namespace OgreCAD.ClrTypes
{
  /// <summary>
  /// An immutable description of one flow: type, colour, caption, unit and an optional value. Color
  /// accepts any boxed struct, and Value is null when no number was supplied.
  /// </summary>
  public class FlowSpec
  {
    private FlowType _flowType;

    private System.ValueType _color;

    private string _caption;

    private string _unit;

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

    internal CellSelectionEventArgs(System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.Cell> list)
    {
      _list = list;
    }

    /// <summary>
    /// Each get wraps the stored list in a new read-only view. Callers cannot change the selection
    /// through it, but they still see later changes to the underlying list.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.Cell> Cells
    {
      get
      {
        return new System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.Cell>(_list);
      }
    }
  }

  public class FaceSelectionEventArgs : System.EventArgs
  {
    private System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.CellFace> _list;

    internal FaceSelectionEventArgs(System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.CellFace> list)
    {
      _list = list;
    }

    /// <summary>
    /// Unlike the other selection arguments, this returns the stored collection itself, so callers
    /// can add or remove faces in it.
    /// </summary>
    public System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.CellFace> Faces
    {
      get
      {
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

    internal PvPanelSelectionEventArgs(System.Collections.ObjectModel.Collection<Gardavik.NuoGui.DomainModel.GeometryModel.PvPanel> list)
    {
      _list = list;
    }

    /// <summary>
    /// Each get returns a new read-only view over the same stored list.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.PvPanel> PvPanels
    {
      get
      {
        return new System.Collections.ObjectModel.ReadOnlyCollection<Gardavik.NuoGui.DomainModel.GeometryModel.PvPanel>(_list);
      }
    }
  }

  /// <summary>
  /// impression stays null until assigned. floorPlanAtHeight starts empty, and each entry pairs an
  /// image with an integer.
  /// </summary>
  public class FloorPlanImages
  {
    public System.Drawing.Image impression;

    public System.Collections.Generic.List<System.Tuple<System.Drawing.Image, int>> floorPlanAtHeight = new System.Collections.Generic.List<System.Tuple<System.Drawing.Image, int>>();
  }
}
