/*
 * Keeps a plugin module's payload in two forms: a live object that is never serialized, and a byte
 * array stored in a domain property. A registered serializer converts between them. Reading Data
 * turns pending bytes into the live object. Reading SerializedData turns the live object into
 * bytes on the fly. Changes to the live object go through the undo/redo registrar, which calls
 * RetrieveState and ApplyState to restore earlier values. The serialization callbacks write the
 * bytes only for the duration of a save.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
  [Serializable]
  public abstract class ModuleData : DomainObject, IUndoRedoRegistrable<object>
  {
    private readonly DomainProperty<Guid> _definitionId = new DomainProperty<Guid>("DefinitionId", false, DefaultDefinitionId);

    /// <summary>
    /// Holds bytes only while no live object exists; it is cleared whenever the live object is set
    /// or deserialized.
    /// </summary>
    private readonly DomainProperty<byte[]> _serializedData;
    private readonly UndoRedoRegistrar<object> _undoRedoRegistrar;

    /// <summary>
    /// Excluded from binary serialization, so a saved instance carries its payload only through the
    /// bytes written in OnSerializing.
    /// </summary>
    [NonSerialized]
    private object _data;

    protected ModuleData()
    {
      _serializedData = new DomainProperty<byte[]>("SerializedData", false, DefaultSerializedData);
      _undoRedoRegistrar = new UndoRedoRegistrar<object>(this);
    }

    protected internal ModuleData(object data, byte[] serializedData)
    {
      _data = data;
      _serializedData = new DomainProperty<byte[]>("SerializedData", false, serializedData);
      _undoRedoRegistrar = new UndoRedoRegistrar<object>(this);
    }

    public virtual Guid DefinitionId
    {
      get { return _definitionId.Value; }
      set { _definitionId.Value = value; }
    }

    [Persistence(false)]
    public virtual object Data
    {
      get
      {
        IModuleDataSerializer serializer;

        // Deserializes only when a serializer is available and bytes are pending. Otherwise the
        // stored object, possibly null, is returned unchanged.
        if (TryGetSerializer(out serializer) && _serializedData.Value != null)
        {
          // if _serializedData was not null: check/set _data
          var serializedData = SerializedData;
          object newData;
          if (serializer.TryDeserialize(serializedData, DefinitionId, out newData))
          {
            // Captures the old object before the action replaces it, so the ModelChanged event
            // reports the real previous value.
            var oldValue = _data;
            // Setting the object and clearing the bytes run as one registered action, so undo and
            // redo treat the deserialization as a single step.
            Action action = () =>
            {
              SetDataField(newData);
              _serializedData.Value = null;
            };
            var undoRedoActionDescription = string.Format(CultureInfo.CurrentCulture, Properties.Resources.UndoRedoChangeFormat, "Data");
            action = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(action, undoRedoActionDescription, false);
            action();

            OnPropertyChanged("Data");
            OnModelChanged("Data", oldValue, newData);
          }
        }

        return _data;
      }
      set
      {
        // Also fires when null is assigned while bytes are pending. With no live object and some
        // stored bytes, setting null discards the bytes and raises Data changed, even though the
        // reference itself was already null.
        if (_data != value || (value == null && _serializedData.Value != null))
        {
          var oldValue = _data;

          SetDataField(value);
          _serializedData.Value = null;

          OnPropertyChanged("Data");
          OnModelChanged("Data", oldValue, value);
        }
      }
    }

    /// <summary>
    /// Every assignment of the live object made here is wrapped by the registrar, so it can be
    /// undone through RetrieveState and ApplyState.
    /// </summary>
    private void SetDataField(object newValue)
    {
      Action action = () => _data = newValue;
      var undoRedoActionDescription = string.Format(CultureInfo.CurrentCulture, Properties.Resources.UndoRedoChangeFormat, "Data");
      action = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(action, undoRedoActionDescription);
      action();
    }

    public virtual byte[] SerializedData
    {
      get
      {
        IModuleDataSerializer serializer;

        // The bytes are produced fresh on each read while a live object exists, so changes to that
        // object show up without being stored back.
        if (TryGetSerializer(out serializer) && _data != null)
        {
          return serializer.Serialize(_data, DefinitionId);
        }
        else
        {
          return _serializedData.Value;
        }
      }
      set
      {
        // Uses reference equality on the arrays, so an equal but distinct array is still stored.
        if (_serializedData.Value == value)
        {
          return;
        }

        var oldData = _data;
        SetDataField(null);
        _serializedData.Value = value;

        IModuleDataSerializer dataTypeHandler;
        // Data change events are raised only when a serializer is registered or a live object
        // existed before.
        if (TryGetSerializer(out dataTypeHandler) || oldData != null)
        {
          // not defined if serializer is not registered and was not loaded
          OnPropertyChanged("Data");
          // Calls the base method directly, so the override below does not set the undo/redo flag
          // for this change. The new value is passed as a delegate that reads Data.
          base.OnModelChanged<object>("Data", oldData, new Func<object>(() => Data));
        }
      }
    }

    protected override void OnModelChanged<T>(string propertyName, T oldValue, T newValue)
    {
      // Marks changes made while the registrar is replaying undo or redo, so listeners can tell
      // them apart from user edits.
      var e = new ModelChangedEventArgs(propertyName, oldValue, newValue) { IsUndoRedoChange = _undoRedoRegistrar.HandlingUndoOrRedo };
      OnModelChanged(e);
    }

    public override DomainObject DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
    {
      ModuleData result;

      // A deep copy duplicates the live object by serializing and deserializing it. A shallow copy
      // returns this same instance and ignores destination.
      if (deepCopy)
      {
        result = (ModuleData)base.DoDomainCopy(null, true);
        result._data = CopyData();
      }
      else
      {
        result = this;
      }
      return result;
    }

    private object CopyData()
    {
      object result;
      IModuleDataSerializer serializer;
      // Returns null when there is no live object or no serializer, so in that case the copy holds
      // no live object.
      if (_data != null && TryGetSerializer(out serializer))
      {
        var serializedData = serializer.Serialize(_data, DefinitionId);
        if (!serializer.TryDeserialize(serializedData, DefinitionId, out result))
        {
          // A failed round trip is raised as a diagnostic error carrying the object and its
          // definition id.
          throw new Gardavik.Elements.Diagnostics.DiagnosticException(Gardavik.Elements.Diagnostics.ErrorKey.DataCopyFailedBecauseTheDataCouldNotBeDeserialized, new object[] { _data, DefinitionId }, ThisOrProxy);
        }
      }
      else
      {
        result = null;
      }
      return result;
    }

    private bool HasValidState
    {
      // Expresses the rule that the live object and the bytes are never both set.
      get { return _data == null || _serializedData.Value == null; }
    }

    protected internal virtual bool IsDataFieldNull
    {
      get { return _data == null; }
    }

    protected internal virtual bool IsSerializedDataFieldNull
    {
      get { return _serializedData.Value == null; }
    }

    protected override string CalculatePropertyValuesHashCode()
    {
      var propertiesHashCode = base.CalculatePropertyValuesHashCode();
      // The live object's hash is appended to the base hash string and the result is rehashed with
      // MD5. Without a live object, the base hash is returned unchanged.
      if (_data != null)
      {
        propertiesHashCode = Library.PropertyValuesHashCode.PropertyValuesHashCodeHelper.GetMd5HashCode(propertiesHashCode + _data.GetHashCode().ToString());
      }
      return propertiesHashCode;
    }

    protected internal abstract bool TryGetSerializer(out IModuleDataSerializer serializer);

    public virtual object RetrieveState()
    {
      return _data;
    }

    /// <summary>
    /// Assigns the field directly instead of calling SetDataField, so restoring a state during undo
    /// or redo does not register a new action.
    /// </summary>
    public virtual void ApplyState(object dataState)
    {
      if (dataState != _data)
      {
        var oldValue = _data;
        _data = dataState;

        OnPropertyChanged("Data");
        OnModelChanged("Data", oldValue, dataState);
      }
    }

    private static readonly byte[] DefaultSerializedData = null;
    private static readonly Guid DefaultDefinitionId = Guid.Empty;

    [OnSerializing]
    private void OnSerializing(StreamingContext context)
    {
      IModuleDataSerializer serializer;
      // Writes the bytes only while a live object and a serializer exist, so pending bytes without
      // a live object are saved as they are.
      if (_data != null && TryGetSerializer(out serializer))
      {
        _serializedData.Value = SerializedData;
      }
    }

    [OnSerialized]
    private void OnSerialized(StreamingContext context)
    {
      // Live data stays the source of truth in memory, so the bytes written for the save are cleared again.
      IModuleDataSerializer serializer;
      if (_data != null && TryGetSerializer(out serializer))
      {
        _serializedData.Value = null;
      }
    }
  }
}
