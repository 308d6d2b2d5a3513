/*
 * Names a time series of climate input: a Uri reference, an overall start and end, and an
 * association collection of ClimatePeriod objects, each carrying its own ClimateData.
 * ClimateStorage links to it as its time-dependent form. Each property delegates to a
 * DomainProperty field keyed by a PropertyNames constant.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
  public class TimeDependentClimateData : NamedDomainObject
  {
    protected readonly DomainProperty<Uri> _Reference = new DomainProperty<Uri>(PropertyNames.Reference);
    public virtual Uri Reference
    {
      get { return _Reference.Value; }
      set { _Reference.Value = value; }
    }

    /// <summary>
    /// The overall start and end are stored apart from each period's own dates. Nothing here checks
    /// that the periods fall inside this span or that start comes before end.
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
    /// The collection sits behind a settable property, so callers can replace the whole collection
    /// at once.
    /// </summary>
    protected readonly DomainProperty<IAssociationCollection<ClimatePeriod>> _ClimatePeriods = new DomainProperty<IAssociationCollection<ClimatePeriod>>(PropertyNames.ClimatePeriods, true);
    public virtual IAssociationCollection<ClimatePeriod> ClimatePeriods
    {
      get { return _ClimatePeriods.Value; }
      set { _ClimatePeriods.Value = value; }
    }

    public override string ToString()
    {
      return string.Format("[Id={0}]", ID);
    }

    #region Property names
    public class PropertyNames : NamedDomainObject.PropertyNames
    {
      public const string Reference       = "Reference";
      public const string PeriodStart     = "PeriodStart";
      public const string PeriodEnd       = "PeriodEnd";
      public const string ClimatePeriods  = "ClimatePeriods";
    }
    #endregion
  }
}
