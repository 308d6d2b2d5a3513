/*
 * Pairs a serializable single-value result holder with the KPI definition that places it on the
 * dashboard under the financial theme. The definition fixes the identifier, caption, unit and a
 * two-decimal format, averages values, and gives default marks of 34 for acceptable and 19 for
 * excellent. GetValue unwraps the holder's number, and the coupling specification is built once at
 * project level.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.BuildingSimulation.KpiDashboard;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
  [Serializable]
  public class SimulatedCostSavingProductivityPerM2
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

  public class SimulatedCostSavingProductivityPerM2Definition : KpiDefinitionBase<SimulatedCostSavingProductivityPerM2>
  {
    public override Guid TypeId { get; } = new Guid("49B0129B-8CB0-472F-8473-07C769F20352");

    public override string Caption
    {
      get
      {
        return KpiDashboardResource.CostSavingProductivityPerM2;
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
        return KpiDashboardResource.Financial;
      }
    }

    public override string ValueUnit
    {
      get
      {
        return KpiDashboardResource.EnergyCostsPerM2Unit;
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
        return 34;
      }
    }

    public override double DefaultValueForKpiMarkExcellent
    {
      get
      {
        return 19;
      }
    }

    /// <summary>
    /// Accepts only the matching holder type: any other object fails the cast, and null fails on
    /// the Value read.
    /// </summary>
    public override double GetValue(object resultData)
    {
      return ((SimulatedCostSavingProductivityPerM2)resultData).Value;
    }

    public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(
      CouplingLevel.Project);
  }
}
