/*
 * Describes one error or warning raised while results were computed. It carries a number, a
 * timestamp, a description, an ErrorType, a fatal flag and an optional room. Each value lives in
 * its own DomainProperty field, and the matching virtual property reads and writes that field
 * under the name given in PropertyNames. ErrorManager fills every field except Room when it
 * creates an entry. ToString builds the message text for the error.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel
{
  public class ResultsError : DomainObject
  {
    #region Defaults

    public static readonly int DefaultNumber = 0;
    public static readonly DateTime DefaultStamp = default(DateTime);
    public static readonly string DefaultDescription = null;
    /// <summary>
    /// A new entry counts as ErrorType.Error unless a caller sets another type.
    /// </summary>
    public static readonly ErrorType DefaultErrorType = ErrorType.Error;
    public static readonly bool DefaultIsFatal = false;
    /// <summary>
    /// A null Room is valid: ToString then adds no room text.
    /// </summary>
    public static readonly Room DefaultRoom = null;

    #endregion

    #region Properties

    public virtual int Number {
      get { return _Number.Value; }
      set { _Number.Value = value; }
    }
    public virtual DateTime Stamp {
      get { return _Stamp.Value; }
      set { _Stamp.Value = value; }
    }
    public virtual string Description {
      get { return _Description.Value; }
      set { _Description.Value = value; }
    }
    public virtual ErrorType ErrorType {
      get { return _ErrorType.Value; }
      set { _ErrorType.Value = value; }
    }
    public virtual bool IsFatal {
      get { return _IsFatal.Value; }
      set { _IsFatal.Value = value; }
    }
    public virtual Room Room {
      get { return _Room.Value; }
      set { _Room.Value = value; }
    }

    #endregion

    #region PropertyNames
    
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string Number = "Number";
      public const string Stamp = "Stamp";
      public const string Description = "Description";
      public const string ErrorType = "ErrorType";
      public const string IsFatal = "IsFatal";
      public const string Room = "Room";
    }    
    
    #endregion

    #region Sets

    /// <summary>
    /// In this file every field gets false as its second constructor argument.
    /// </summary>
    protected readonly DomainProperty<int> _Number = new DomainProperty<int>(PropertyNames.Number, false);
    protected readonly DomainProperty<DateTime> _Stamp = new DomainProperty<DateTime>(PropertyNames.Stamp, false);
    protected readonly DomainProperty<string> _Description = new DomainProperty<string>(PropertyNames.Description, false);
    protected readonly DomainProperty<ErrorType> _ErrorType = new DomainProperty<ErrorType>(PropertyNames.ErrorType, false);
    protected readonly DomainProperty<bool> _IsFatal = new DomainProperty<bool>(PropertyNames.IsFatal, false);
    protected readonly DomainProperty<Room> _Room = new DomainProperty<Room>(PropertyNames.Room, false);

    #endregion

    #region Extensions

    public ResultsError() { }

    public override string ToString() {
      // The room suffix is added only when the error is not fatal and a room is set, so fatal
      // errors never name a room. The room is formatted through its own ToString.
      var roomString = (IsFatal || Room == null) ? "" : String.Format(" Gerelateerd aan ruimte '{0}'.", Room);
      // Example: Description "Wall missing" with a non-fatal room "Kitchen" gives "Wall missing.
      // Gerelateerd aan ruimte 'Kitchen'.". If the error is fatal, the result is "Wall missing.".
      // A null Description still produces the leading dot.
      return String.Format("{0}.{1}", Description, roomString);
    }

    #endregion
  }
}
