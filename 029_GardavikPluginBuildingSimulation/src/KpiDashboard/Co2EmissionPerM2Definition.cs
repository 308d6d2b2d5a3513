/*
 * Describes a KPI over Co2EmissionPerM2 results under the environment theme: a fixed identifier,
 * resource caption and unit, a two-decimal format, averaged values, and default marks of 76 for
 * acceptable and 37 for excellent.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.BuildingSimulation.KpiDashboard;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
  public class Co2EmissionPerM2Definition : KpiDefinitionBase<Co2EmissionPerM2>
  {
    public override Guid TypeId { get; } = new Guid("654D766E-F1F9-44C9-925C-9D9E96EB95F4");

    public override string Caption
    {
      get
      {
        return KpiDashboardResource.Co2EmissionPerM2;
      }
    }

    public override string FormatString
    {
      get
      {
        return "0.00";
      }
    }

    public override string Theme
    {
      get
      {
        return KpiDashboardResource.Environment;
      }
    }

    public override string ValueUnit
    {
      get
      {
        return KpiDashboardResource.Co2EmissionPerM2Unit;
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
        return 76;
      }
    }

    public override double DefaultValueForKpiMarkExcellent
    {
      get
      {
        return 37;
      }
    }

    /// <summary>
    /// Unwraps the result by casting to Co2EmissionPerM2 and reading Value; an object of another
    /// type makes the cast throw.
    /// </summary>
    public override double GetValue(object resultData)
    {
      return ((Co2EmissionPerM2)resultData).Value;
    }

    /// <summary>
    /// Initialised once per definition instance, so every read returns the same specification
    /// object.
    /// </summary>
    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(
      CouplingLevel.Project);
  }
}
