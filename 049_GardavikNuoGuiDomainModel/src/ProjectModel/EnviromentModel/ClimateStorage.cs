/*
 * Holds climate input in two forms, a TimeDependentClimateData series and a single
 * ConstantClimateData set, with a ClimateType value beside them. ClimateExtended keeps one of
 * these each for average, summer and winter. All three are stored independently, and Type is never
 * used here to pick or clear either form.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class ClimateStorage : DomainObject
  {
    /// <summary>
    /// Type is stored as given, and nothing here makes it agree with which of the two data
    /// properties is filled.
    /// </summary>
    protected readonly DomainProperty<ClimateType> _Type = new DomainProperty<ClimateType>(PropertyNames.Type);
    public virtual ClimateType Type
    {
      get { return _Type.Value; }
      set { _Type.Value = value; }
    }

    protected readonly DomainProperty<TimeDependentClimateData> _TimeDependentClimateData = new DomainProperty<TimeDependentClimateData>(PropertyNames.TimeDependentClimateData, true);
    public virtual TimeDependentClimateData TimeDependentClimateData
    {
      get { return _TimeDependentClimateData.Value; }
      set { _TimeDependentClimateData.Value = value; }
    }

    protected readonly DomainProperty<ClimateData> _ConstantClimateData = new DomainProperty<ClimateData>(PropertyNames.ConstantClimateData, true);
    public virtual ClimateData ConstantClimateData
    {
      get { return _ConstantClimateData.Value; }
      set { _ConstantClimateData.Value = value; }
    }

    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string Type                    = "Type";
      public const string TimeDependentClimateData = "TimeDependentClimateData";
      public const string ConstantClimateData     = "ConstantClimateData";
    }
    #endregion
  }
}
