/*
 * Holds the cooling need results for one building, linked to it through
 * SpecificResults<Building>.Object. It stores Month and Time as integers and three PowerInWatt
 * values: MaxCoolingNeed, MaxCoolingNeedPerM2 and MaxCoolingNeedPerM3. Each property reads and
 * writes its own DomainProperty field. The only constructor takes a Building, so unlike
 * CoolingNeedRoomResults an instance cannot be created without an argument. This class also does
 * not override ToString.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.SpecificResultsModel
{
  public class CoolingNeedBuildingResults : SpecificResults<Building>
  {
    #region Defaults

    public static readonly int DefaultMonth = 0;
    public static readonly int DefaultTime = 0;
    /// <summary>
    /// A default exists for MaxCoolingNeed but not for the per-m2 and per-m3 values.
    /// </summary>
    public static readonly PowerInWatt DefaultMaxCoolingNeed = default(PowerInWatt);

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

    #endregion

    #region PropertyNames

      /// <summary>
      /// The new keyword hides the base PropertyNames; Object stays inherited and the five field
      /// names are added.
      /// </summary>
      public new class PropertyNames : SpecificResults<Building>.PropertyNames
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
    /// Every field here gets false as its second argument.
    /// </summary>
    protected readonly DomainProperty<int> _Month = new DomainProperty<int>(PropertyNames.Month, false);
    protected readonly DomainProperty<int> _Time = new DomainProperty<int>(PropertyNames.Time, false);
    protected readonly DomainProperty<PowerInWatt> _MaxCoolingNeed = new DomainProperty<PowerInWatt>(PropertyNames.MaxCoolingNeed, false);
    protected readonly DomainProperty<PowerInWatt> _MaxCoolingNeedPerM2 = new DomainProperty<PowerInWatt>(PropertyNames.MaxCoolingNeedPerM2, false);
    protected readonly DomainProperty<PowerInWatt> _MaxCoolingNeedPerM3 = new DomainProperty<PowerInWatt>(PropertyNames.MaxCoolingNeedPerM3, false);

    #endregion

    #region Extensions

    /// <summary>
    /// The building becomes Object. Because the base class itself chains with null, a null building
    /// is stored without a check.
    /// </summary>
    public CoolingNeedBuildingResults(Building obj) : base(obj) { }
    #endregion
  }
}
