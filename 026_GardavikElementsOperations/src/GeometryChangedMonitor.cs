/*
 * Gathers the domain objects affected by model edits in the open project version and by geometry
 * recalculation requests, and hands them in batches to ObjectsChanged subscribers. Init hooks
 * project-changed, recalculation and undo/redo events, and each project change moves the
 * model-event subscriptions to the new version's construction library, building parts, geometry
 * and rooms. Every handler filters senders by type or property name, maps construction and
 * building-part edits onto the affected rooms, queues them in ChangedObjects and then calls
 * ProcessChangedObjects. A batch is deferred while an undo/redo command runs unless a sync was
 * requested, and a static flag lets one batch run at a time across all instances.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Operations
{
  public class GeometryChangedMonitor : IDisposable
  {
    private readonly ProjectChangedEvent _projectChangedEvent;

    private readonly GeometryRecalculationEvent _geometryRecalculationEvent;

    private bool _disposed;

    private readonly object _lockObject = new object();

    private readonly UndoRedoArea _undoRedoArea;

    /// <summary>
    /// Set by any supported geometry change; it makes processing stamp the last-modified date on
    /// every variant instead of only the current one, and is reset after that stamping.
    /// </summary>
    private bool _allVariantsModified;

    /// <summary>
    /// Static, so recalculation events are handled one at a time across all monitor instances and
    /// threads.
    /// </summary>
    private static readonly Mutex GeometryRecalculationMutex = new Mutex();

    /// <summary>
    /// Pending objects; the property is reassigned with a new bag when a batch starts and when it
    /// ends, so callers should read it afresh rather than keep a reference.
    /// </summary>
    internal ConcurrentBag<object> ChangedObjects { get; private set; } = new ConcurrentBag<object>();
    
    /// <summary>
    /// Version whose model events are subscribed; null when no project is open, which turns the
    /// subscription helpers into no-ops.
    /// </summary>
    private ProjectVersion _currentProjectVersion;

    /// <summary>
    /// Matched with IsInstanceOfType, so subclasses also qualify; building-part events skip this
    /// check and queue the parts' rooms instead.
    /// </summary>
    private readonly List<Type> _supportedTypes = new List<Type>
    {
      typeof (Geometry),
      typeof (Cell),
      typeof (MainFace),
      typeof (Vertex),
      typeof (ChildFace),
      typeof (ShadingFace),
      typeof (PvPanel),
      typeof (ComfortPoint),
      typeof (Image3D),
      typeof (LayerObject),
      typeof (BuildingPart),
      typeof (Room),
      typeof (ConstructionData)
    };

    /// <summary>
    /// A room event is ignored unless its inner args name one of these properties; events without
    /// inner args are ignored too.
    /// </summary>
    private readonly List<string> _roomPropertiesOfInterest = new List<string>
    {
      "Architectural",
      "Name",
      "RoomNumber",
      "Organisation",
      "CachedBuilding",
      "CachedEpgSpace"
    };

    /// <summary>
    /// Same filter for building-part events; a match queues every room of the changed part.
    /// </summary>
    private readonly List<string> _buildingPartPropertiesOfInterest = new List<string>
    {
      "Name",
      "HasBoundaryConditions",
      "BoundaryConditions",
      "HasConstruction",
      "Construction",
      "IsVirtual",
      "Face"
    };

    /// <summary>
    /// True from undo/redo CommandStart to CommandDone; while set, batches wait unless _syncData is
    /// set, and CommandDone runs the deferred batch.
    /// </summary>
    private bool _blocked;
    /// <summary>
    /// Once a recalculation event requests a sync it stays true until a batch completes, and it is
    /// passed to subscribers in GeometryChangedObjectsArgs.
    /// </summary>
    private bool _syncData;
    private readonly IBuildingPartConstructionCache _constructionCache;
    
    /// <summary>
    /// Guarded by ProcessingLock and shared by all instances.
    /// </summary>
    private static bool _processing;

    private static readonly object ProcessingLock = new object();

    public event EventHandler<GeometryChangedObjectsArgs> ObjectsChanged;

    /// <summary>
    /// A null undoRedoArea means undo/redo commands are not observed; without a constructionCache
    /// no cache entries are cleared or invalidated.
    /// </summary>
    public GeometryChangedMonitor(UndoRedoArea undoRedoArea, ProjectChangedEvent projectChangedEvent, GeometryRecalculationEvent geometryRecalculationEvent, IBuildingPartConstructionCache constructionCache = null)
    {
      _undoRedoArea = undoRedoArea;
      _projectChangedEvent = projectChangedEvent;
      _geometryRecalculationEvent = geometryRecalculationEvent;
      _constructionCache = constructionCache;
    }
    
    #region Initialization
    
    /// <summary>
    /// Must run before any events can arrive; it throws once the monitor is disposed.
    /// </summary>
    public void Init()
    {
      if (_disposed)
        throw new ObjectDisposedException(ToString());

      SubscribeToExternalEvents();
    }
    
    #endregion Initialization

    #region Disposing

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    ///   Disposes the object.
    /// </summary>
    /// <param name="disposing">
    ///   true if this method is called by the
    ///   Dispose() method. false if this method is
    ///   called by the destructor ~.
    /// </param>
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          UnsubscribeFromExternalEvents();
          UnsubscribeCurrentProjectVersionEvents();
        }

        // Also set on the finalizer path, where no events are unsubscribed.
        _disposed = true;
      }
    }

    #endregion Disposing

    #region Private methods

    protected virtual void SubscribeToExternalEvents()
    {
      _projectChangedEvent.Subscribe(HandleProjectChangedEvent);
      _geometryRecalculationEvent.Subscribe(HandleGeometryRecalculationEvent);
      SubscribeToUndoRedoEvents();
    }

    private void SubscribeToUndoRedoEvents()
    {
      if (_undoRedoArea != null)
      {
        _undoRedoArea.CommandStart += HandleUndoRedoStartEvent;
        _undoRedoArea.CommandDone += HandleUndoRedoDoneEvent;
      }
    }

    protected virtual void UnsubscribeFromExternalEvents()
    {
      _projectChangedEvent.Unsubscribe(HandleProjectChangedEvent);
      _geometryRecalculationEvent.Unsubscribe(HandleGeometryRecalculationEvent);
      UnsubscribeFromUndoRedoEvents();
    }

    private void UnsubscribeFromUndoRedoEvents()
    {
      if (_undoRedoArea != null)
      {
        _undoRedoArea.CommandStart -= HandleUndoRedoStartEvent;
        _undoRedoArea.CommandDone -= HandleUndoRedoDoneEvent;
      }
    }

    private void HandleProjectChangedEvent(ProjectChange projectChange)
    {
      // Cached constructions belong to the previous project, so they are dropped before switching.
      _constructionCache?.Clear();
      
      // Closing the project gives null, which leaves the monitor subscribed to no version.
      ProjectVersion projectVersion = projectChange.NewProject?.CurrentProjectVersion;
      SetCurrentProjectVersion(projectVersion);
    }

    private void HandleUndoRedoStartEvent(object sender, CommandStartEventArgs e)
    {
      _blocked = true;
    }

    private void HandleUndoRedoDoneEvent(object sender, CommandDoneEventArgs e)
    {
      _blocked = false;

      ProcessChangedObjects(_currentProjectVersion?.CurrentVariant);
    }

    private void SetCurrentProjectVersion(ProjectVersion projectVersion)
    {
      // Reference comparison; passing the same version again keeps the existing handlers and
      // avoids duplicate subscriptions.
      if (projectVersion != _currentProjectVersion)
      {
        // Must precede the assignment, because unsubscribing reads the field to find the old
        // version.
        UnsubscribeCurrentProjectVersionEvents();
        _currentProjectVersion = projectVersion;
        SubscribeCurrentProjectVersionEvents();
      }
    }

    private void SubscribeCurrentProjectVersionEvents()
    {
      if (_currentProjectVersion == null)
      {
        return;
      }

      _currentProjectVersion.Libraries.ConstructionLibrary.ModelChanged += ConstructionLibraryOnModelChanged;
      _currentProjectVersion.BuildingParts.ModelChanged += BuildingPartsOnModelChanged;
      _currentProjectVersion.Geometry.ModelChanged += GeometryOnModelChanged;
      _currentProjectVersion.Rooms.ModelChanged += RoomsOnModelChanged;
    }

    private void UnsubscribeCurrentProjectVersionEvents()
    {
      if (_currentProjectVersion == null)
      {
        return;
      }

      _currentProjectVersion.Libraries.ConstructionLibrary.ModelChanged -= ConstructionLibraryOnModelChanged;
      _currentProjectVersion.BuildingParts.ModelChanged -= BuildingPartsOnModelChanged;
      _currentProjectVersion.Geometry.ModelChanged -= GeometryOnModelChanged;
      _currentProjectVersion.Rooms.ModelChanged -= RoomsOnModelChanged;
    }

    private void ConstructionLibraryOnModelChanged(object sender, ModelChangedEventArgs e)
    {
      foreach (INotifyModelChanged changedObject in e.Senders)
      {
        if (_supportedTypes.Any(supportedType => supportedType.IsInstanceOfType(changedObject)))
        {
          // Matches by reference between each part's actual construction data for the current
          // variant and the changed library object. Example: editing a construction used by two
          // walls that bound rooms A and B queues A and B, not the library object.
          List<BuildingPart> buildingParts = _currentProjectVersion.BuildingParts
            .Select(buildingPart => new { buildingPart, construction = buildingPart.GetActualConstruction(_currentProjectVersion.CurrentVariant) })
            .Where(a => a.construction != null)
            .Where(a => (object)a.construction.Data == changedObject)
            .Select(a => a.buildingPart)
            .ToList();

          foreach (Room room in buildingParts.SelectMany(buildingPart => buildingPart.GetRooms()))
          {
            AddChangedObject(room);
          }
        }
      }

      // Called even when nothing was queued; ProcessChangedObjects then returns at once.
      ProcessChangedObjects(_currentProjectVersion.CurrentVariant);
    }

    private void BuildingPartsOnModelChanged(object sender, ModelChangedEventArgs e)
    {
      if (e.InnerEventArgs == null || !_buildingPartPropertiesOfInterest.Contains(e.InnerEventArgs.PropertyName))
      {
        return;
      }

      foreach (INotifyModelChanged changedObject in e.Senders)
      {
        BuildingPart buildingPart = changedObject as BuildingPart;
        if (buildingPart != null)
        {
          foreach (Room room in buildingPart.GetRooms())
          {
            AddChangedObject(room);
          }
        }
      }

      ProcessChangedObjects(_currentProjectVersion.CurrentVariant);
    }

    private void GeometryOnModelChanged(object sender, ModelChangedEventArgs e)
    {
      foreach (INotifyModelChanged changedObject in e.Senders)
      {
        if (_supportedTypes.Any(supportedType => supportedType.IsInstanceOfType(changedObject)))
        {
          AddChangedObject(changedObject);
          // A single supported geometry change is enough to mark all variants.
          _allVariantsModified = true;
        }
      }

      ProcessChangedObjects(_currentProjectVersion.CurrentVariant);
    }

    private void RoomsOnModelChanged(object sender, ModelChangedEventArgs e)
    {
      if (e.InnerEventArgs == null || !_roomPropertiesOfInterest.Contains(e.InnerEventArgs.PropertyName))
      {
        return;
      }

      foreach (INotifyModelChanged changedObject in e.Senders)
      {
        if (_supportedTypes.Any(supportedType => supportedType.IsInstanceOfType(changedObject)))
        {
          AddChangedObject(changedObject);
        }
      }

      ProcessChangedObjects(_currentProjectVersion.CurrentVariant);
    }

    private void HandleGeometryRecalculationEvent(GeometryRecalculationEventArgs geometryRecalculationEventArgs)
    {
      // ReleaseMutex runs in finally, so an exception in between does not leave the mutex owned
      // by this thread.
      GeometryRecalculationMutex.WaitOne();
      try
      {

      // Without an explicit list, every room of the current version is treated as changed.
      if (!geometryRecalculationEventArgs.TryGetChangedObjects(out var changedObjects))
      {
        changedObjects = _currentProjectVersion.Rooms;
      }
      
      // Reuses an array if given one, so the sequence is enumerated only once.
      object[] geometryChangeArgsChangedObjects = changedObjects as object[] ?? changedObjects.ToArray();
      if (geometryChangeArgsChangedObjects.Any())
      {
        foreach (object changedObject in geometryChangeArgsChangedObjects)
        {
          if (_supportedTypes.Any(supportedType => supportedType.IsInstanceOfType(changedObject)))
          {
            // Objects that are not INotifyModelChanged become null here and are then discarded by
            // AddChangedObject.
            AddChangedObject(changedObject as INotifyModelChanged);
          }
        }
      }

      // Sync requests accumulate: a later event without SyncData cannot clear an earlier request.
      if (_syncData == false)
      {
        _syncData = geometryRecalculationEventArgs.SyncData;
      }

      // Processes for the variant named in the event, which can differ from the current variant.
      ProcessChangedObjects(geometryRecalculationEventArgs.Variant);
      }
      finally
      {
        GeometryRecalculationMutex.ReleaseMutex();
      }
    }

    private void AddChangedObject(INotifyModelChanged changedObject)
    {
      if (changedObject == null)
      {
        return;
      }

      // Skips objects already pending, so a room reported by several events is sent once per
      // batch.
      if (!ChangedObjects.Contains(changedObject))
      {
        ChangedObjects.Add(changedObject);
      }
    }

    private void ProcessChangedObjects(Variant activeVariant)
    {
      // Example: during an undo, with no sync requested, this returns and the queue waits for
      // CommandDone.
      if ((!_syncData && _blocked) || !ChangedObjects.ToList().Any())
      {
        return;
      }

      bool startProcessing;
      lock (ProcessingLock)
      {
        // Test-and-set under the lock: only the caller that finds _processing false runs the
        // batch; the others return and their objects stay queued for a later call.
        startProcessing = !_processing;
        _processing = true;
      }

      if (startProcessing)
      {
        try
        {
        // Snapshot of the batch; the fresh bag collects objects that arrive while subscribers run.
        List<object> workerObjects = ChangedObjects.ToList();

        lock (_lockObject)
        {
          ChangedObjects = new ConcurrentBag<object>();
        }

        if (_constructionCache != null)
        {
          // Invalidates the cached constructions of building parts bounding the batch's rooms that
          // have a cell, each part once, so subscribers see recomputed values.
          foreach (var buildingPart in workerObjects.OfType<Room>().Where(r => r.Cell != null).AsParallel()
            .SelectMany(r => r.GetBuildingParts()).Distinct())
          {
            _constructionCache.Remove(buildingPart, activeVariant);
          }
        }

        // Raised synchronously on the calling thread with the snapshot list.
        ObjectsChanged?.Invoke(this,
          new GeometryChangedObjectsArgs(activeVariant, _currentProjectVersion.Geometry, workerObjects, _syncData));

        // Dates are stamped only for geometry-wide changes or when a batched room is used in
        // calculations; a batch of rooms used in no calculation leaves all dates unchanged.
        if (_allVariantsModified || workerObjects.OfType<Room>().Any(room => room.UseInCalculations))
        {
          using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
          {
            // One timestamp is shared by every variant stamped in this batch.
            DateTime modified = DateTime.Now;
            foreach (var variant in _currentProjectVersion.Variants)
            {
              if (_allVariantsModified ||
                  _currentProjectVersion.CurrentVariant == variant)
              {
                 _currentProjectVersion.Geometry.LastModifiedDateInfo.GetVariantInfo(variant).LastModifiedDate =
                  modified;
              }
            }
          }

          _allVariantsModified = false;
        }

        lock (_lockObject)
        {
          // Drops objects already sent in this batch, so an object queued again while subscribers
          // ran is not sent twice.
          IEnumerable<object> newRemaining = ChangedObjects.Where(x => workerObjects.Contains(x) == false);
          ChangedObjects = new ConcurrentBag<object>(newRemaining);
        }

        // The sync request is consumed by this batch.
        _syncData = false;
        }
        finally
        {
          // In finally so an exception from a subscriber does not leave the flag set and block
          // every later batch.
          lock (ProcessingLock)
          {
            _processing = false;
          }
        }
      }
    }
    #endregion Private methods
  }
}
