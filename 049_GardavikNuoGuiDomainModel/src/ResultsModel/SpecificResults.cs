/*
 * Generic base that links a result object to the domain object T it describes; T must be a
 * DomainObject that also implements INamedObject. The link is held in a private DomainProperty.
 * That field is created in the constructor because its first value comes from the constructor
 * argument. The parameterless constructor passes null.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  public class SpecificResults<T> : DomainObject
    where T : DomainObject, INamedObject
  {
    #region Properties

    public virtual T Object {
      get { return _object.Value; }
      set { _object.Value = value; }
    }

    #endregion

    #region PropertyNames
    public new class PropertyNames : DomainObject.PropertyNames
    {
      public const string Object = "Object";
    }    
    #endregion

    #region Sets

    private readonly DomainProperty<T> _object;

    #endregion

    #region Extensions

    public SpecificResults() : this(null) { }

    public SpecificResults(T obj) {
      _object = new DomainProperty<T>(PropertyNames.Object, false, obj);
    }

    #endregion
  }
}
