/*
 * Describes one dated span: a text label, a start and end DateTime, and the ClimateData measured
 * for it. TimeDependentClimateData holds a collection of these. Each property delegates to a
 * DomainProperty field named by a PropertyNames constant.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class ClimatePeriod : DomainObject
  {
    protected readonly DomainProperty<string> _Description = new DomainProperty<string>(PropertyNames.Description);
    public virtual string Description
    {
      get { return _Description.Value; }
      set { _Description.Value = value; }
    }

    /// <summary>
    /// Neither setter compares start with end, so an inverted or zero-length span is stored as
    /// given.
    /// </summary>
    protected readonly DomainProperty<DateTime> _PeriodStart = new DomainProperty<DateTime>(PropertyNames.PeriodStart);
    public virtual DateTime PeriodStart
    {
      get { return _PeriodStart.Value; }
      set { _PeriodStart.Value = value; }
    }

    protected readonly DomainProperty<DateTime> _PeriodEnd = new DomainProperty<DateTime>(PropertyNames.PeriodEnd);
    public virtual DateTime PeriodEnd
    {
      get { return _PeriodEnd.Value; }
      set { _PeriodEnd.Value = value; }
    }

    /// <summary>
    /// The weather values for the period live in their own ClimateData object, not in fields of
    /// this class.
    /// </summary>
    protected readonly DomainProperty<ClimateData> _ClimateData = new DomainProperty<ClimateData>(PropertyNames.ClimateData, true);
    public virtual ClimateData ClimateData
    {
      get { return _ClimateData.Value; }
      set { _ClimateData.Value = value; }
    }

    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string Description  = "Description";
      public const string PeriodStart  = "PeriodStart";
      public const string PeriodEnd    = "PeriodEnd";
      public const string ClimateData = "ClimateData";
    }
    #endregion
  }
}
