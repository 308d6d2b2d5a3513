/*
 * Defines a serializable result holder with one double, and the KPI definition that describes how
 * that value is shown and rated on the dashboard. The definition supplies a fixed identifier, a
 * resource-based caption, theme and unit, a one-decimal format, average aggregation and two
 * default mark thresholds. GetValue reads the number back out of a result object, and the coupling
 * specification is created once at project level.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.BuildingSimulation.KpiDashboard;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
  [Serializable]
  public class NotProductivityHoursPerM2
  {
    private double _value;

    [Visible(false)]
    public double Value
    {
      get
      {
        return _value;
      }
      set
      {
        _value = value;
      }
    }
  }

  public class NotProductivityHoursPerM2Definition : KpiDefinitionBase<NotProductivityHoursPerM2>
  {
    public override Guid TypeId { get; } = new Guid("37B701E2-AD11-4306-8571-BC92EE449081");

    public override string Caption
    {
      get
      {
        return KpiDashboardResource.NotProductivityHoursPerM2;
      }
    }

    public override string FormatString
    {
      get
      {
        return "0.0";
      }
    }

    public override string Theme
    {
      get
      {
        return KpiDashboardResource.Productivity;
      }
    }

    public override string ValueUnit
    {
      get
      {
        return KpiDashboardResource.HoursPerM2Unit;
      }
    }

    public override KpiAggregationType AggregationType
    {
      get
      {
        return KpiAggregationType.Average;
      }
    }

    public override double DefaultValueForKpiMarkAcceptable
    {
      get
      {
        return 0.9;
      }
    }

    public override double DefaultValueForKpiMarkExcellent
    {
      get
      {
        return 0.5;
      }
    }

    /// <summary>
    /// Casts the result object to the holder and returns its Value; an object of another type
    /// throws InvalidCastException and null throws NullReferenceException.
    /// </summary>
    public override double GetValue(object resultData)
    {
      return ((NotProductivityHoursPerM2)resultData).Value;
    }

    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(
      CouplingLevel.Project);
  }
}
