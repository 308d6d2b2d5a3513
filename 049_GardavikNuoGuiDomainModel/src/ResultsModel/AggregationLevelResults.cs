using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
  /// <summary>
  /// An object containing AggregationLevelResults.
  /// This class has a list that contains SpecificResults which
  /// contain information of that specific object.
  /// </summary>
  public class AggregationLevelResults<T> : DomainObject
    where  T:DomainObject, INamedObject
  {
    #region Constructors and methods

    /// <summary>
    /// Method to get the current result from an object.
    /// </summary>
    public SpecificResults<T> GetResultsFromObject(T obj)
    {
      // The dictionary indexer throws KeyNotFoundException when the object has no results; use
      // ResultsList.TryGetValue if that can happen.
      return ResultsList[obj];
    }

    public T Add(SpecificResults<T> results)
    {
      // Dictionary.Add throws ArgumentException when results for the same object are already
      // stored, and ArgumentNullException when results.Object is null.
      ResultsList.Add(results.Object, results);
      return results.Object;
    }

    public bool Remove(T obj)
    {
      // Returns false when the object had no results.
      return ResultsList.Remove(obj);
    }

    public void Clear()
    {
      ResultsList.Clear();
    }

    /// <summary>
    /// ToString override.
    /// </summary>
    /// <returns>returns "[Id=(Id)]"</returns>
    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }
    #endregion Constructors and methods

    #region Properties
    /// <summary>
    /// Results are keyed by the object itself, so key lookup relies on that type's Equals and
    /// GetHashCode.
    /// </summary>
    protected readonly DomainProperty<Dictionary<T, SpecificResults<T>>> _ResultsList = new DomainProperty<Dictionary<T, SpecificResults<T>>>("ResultsList", true); 
    /// <summary>
    /// List of results. A list of classes that contains results for the object.
    /// </summary>
    public virtual Dictionary<T, SpecificResults<T>> ResultsList
    {
      get { return _ResultsList.Value; }
      set { _ResultsList.Value = value; }
    }
    #endregion

    #region PropertyNames class
    /// <summary>
    /// Property names of this class.
    /// </summary>
    public new class PropertyNames : DomainObject.PropertyNames
    {
      /// <summary>The property name for ResultsList</summary>
      public const string ResultsList = "ResultsList";
    }
    #endregion PropertyNames class
  }
}
