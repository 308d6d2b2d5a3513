/*
 * Keeps the numbered list of ResultsError entries for one module's results. The errors live in a
 * single association collection. The Add overloads chain from the fewest arguments to the most:
 * the first supplies the next free number, the second supplies the current local time, and the
 * last builds the ResultsError and appends it. GetMaxNumber drives the automatic numbering. Clear
 * empties the existing collection in place and does not replace it.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel
{
  public class ErrorManager : DomainObject
  {
    #region Defaults

    /// <summary>
    /// GetMaxNumber, Add and Clear all dereference Errors without a null check, so a collection
    /// must be assigned before they are used.
    /// </summary>
    public static readonly IAssociationCollection<ResultsError> DefaultErrors = null;

    #endregion

    #region Properties

    public virtual IAssociationCollection<ResultsError> Errors {
      get { return _Errors.Value; }
      set { _Errors.Value = value; }
    }

    #endregion

    #region PropertyNames
    
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string Errors = "Errors";
    }    
    
    #endregion

    #region Sets

    protected readonly DomainProperty<IAssociationCollection<ResultsError>> _Errors = new DomainProperty<IAssociationCollection<ResultsError>>(PropertyNames.Errors, true);

    #endregion

    #region Extensions

    public ErrorManager() {}

    /// <summary>
    /// Returns 0 for an empty list, so the first automatically numbered error gets 1. Otherwise it
    /// returns the highest Number: for numbers 1, 2 and 5 it returns 5, and the next Add uses 6.
    /// Gaps are not filled.
    /// </summary>
    public int GetMaxNumber() {
      return Errors.Count > 0 ? Errors.Max(p => p.Number) : 0;
    }

    public ResultsError Add (string description, ErrorType errorType, bool isFatal) {
      return Add (description, errorType, isFatal, GetMaxNumber() + 1);
    }

    /// <summary>
    /// The caller chooses the number here, and nothing checks it against numbers already in the
    /// list, so duplicates can occur.
    /// </summary>
    public ResultsError Add (string description, ErrorType errorType, bool isFatal, int errorNumber) {
      // DateTime.Now is the local clock time at the moment of the call.
      return Add (description, errorType, isFatal, errorNumber, DateTime.Now);
    }

    public ResultsError Add (string description, ErrorType errorType, bool isFatal, int errorNumber, DateTime stamp) {
      var error = new ResultsError {
        Number = errorNumber,
          ErrorType = errorType,
          IsFatal = isFatal,
          Description = description,
          Stamp = stamp
      };
      Errors.Add (error);
      return error;
    }

    public void Clear() {
      Errors.Clear();
    }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
