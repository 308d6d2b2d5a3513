/*
 * Holds the cooling need results for one room, with the same Month, Time and three PowerInWatt
 * values as the building variant. It links to its room through SpecificResults<Room>.Object and
 * adds Room as a second name for that link. Each value property reads and writes its own
 * DomainProperty field. Unlike the building variant, it has a parameterless constructor, overrides
 * ToString to print the ID, and defines no default for MaxCoolingNeed.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel
{
  public class CoolingNeedRoomResults : SpecificResults<Room>
  {
    #region Defaults

    public static readonly int DefaultMonth = 0;
    /// <summary>
    /// Only Month and Time have defaults here; the PowerInWatt values have none.
    /// </summary>
    public static readonly int DefaultTime = 0;

    #endregion

    #region Properties

    public virtual int Month {
      get { return _Month.Value; }
      set { _Month.Value = value; }
    }

    public virtual int Time {
      get { return _Time.Value; }
      set { _Time.Value = value; }
    }

    public virtual PowerInWatt MaxCoolingNeed {
      get { return _MaxCoolingNeed.Value; }
      set { _MaxCoolingNeed.Value = value; }
    }

    public virtual PowerInWatt MaxCoolingNeedPerM2 {
      get { return _MaxCoolingNeedPerM2.Value; }
      set { _MaxCoolingNeedPerM2.Value = value; }
    }

    public virtual PowerInWatt MaxCoolingNeedPerM3 {
      get { return _MaxCoolingNeedPerM3.Value; }
      set { _MaxCoolingNeedPerM3.Value = value; }
    }

    /// <summary>
    /// Room has no storage of its own: reading or writing it reads or writes Object, the same
    /// linked room. Unlike the other properties, it is not virtual.
    /// </summary>
    public Room Room {
      get { return Object; }
      set { Object = value; }
    }
    #endregion

    #region PropertyNames

    public new class PropertyNames : SpecificResults<Room>.PropertyNames
    {
      public const string Month = "Month";
      public const string Time = "Time";
      public const string MaxCoolingNeed = "MaxCoolingNeed";
      public const string MaxCoolingNeedPerM2 = "MaxCoolingNeedPerM2";
      public const string MaxCoolingNeedPerM3 = "MaxCoolingNeedPerM3";
    }

    #endregion

    #region Sets

    /// <summary>
    /// Every field here gets false as its second argument, as in the building variant.
    /// </summary>
    protected readonly DomainProperty<int> _Month = new DomainProperty<int>(PropertyNames.Month, false);
    protected readonly DomainProperty<int> _Time = new DomainProperty<int>(PropertyNames.Time, false);
    protected readonly DomainProperty<PowerInWatt> _MaxCoolingNeed = new DomainProperty<PowerInWatt>(PropertyNames.MaxCoolingNeed, false);
    protected readonly DomainProperty<PowerInWatt> _MaxCoolingNeedPerM2 = new DomainProperty<PowerInWatt>(PropertyNames.MaxCoolingNeedPerM2, false);
    protected readonly DomainProperty<PowerInWatt> _MaxCoolingNeedPerM3 = new DomainProperty<PowerInWatt>(PropertyNames.MaxCoolingNeedPerM3, false);

    #endregion

    #region Extensions

    /// <summary>
    /// The room is passed to the base constructor, where it becomes both Object and Room.
    /// </summary>
    public CoolingNeedRoomResults(Room room) : base(room) { }

    /// <summary>
    /// Leaves Object, and so Room, null until one of them is assigned.
    /// </summary>
    public CoolingNeedRoomResults() { }

    public override string ToString() {
      return String.Format("[Id={0}]", ID);
    }

    #endregion
  }
}
