/*
 * Stores net supply flow rates for day, night and night ventilation, plus an exchange flow rate
 * and one shared unit. Each net exhaust rate is computed on read as the negated matching supply
 * rate rather than stored. ReverseFlows negates the three supply rates in place through those
 * exhaust getters. The exchange flow rate and the unit are left untouched by it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
  [Serializable]
  public class ExchangeFlowRatesExtended : DomainObject
  {
    #region constructor

    public ExchangeFlowRatesExtended()
    { }

    #endregion

    #region properties

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual double NetSupplyFlowRateDay
    {
      get { return _netSupplyFlowRateDay.Value; }
      set { _netSupplyFlowRateDay.Value = value; }
    }
    private readonly DomainProperty<double> _netSupplyFlowRateDay = new DomainProperty<double>("NetSupplyFlowRateDay", false);

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual double NetSupplyFlowRateNight
    {
      get { return _netSupplyFlowRateNight.Value; }
      set { _netSupplyFlowRateNight.Value = value; }
    }
    private readonly DomainProperty<double> _netSupplyFlowRateNight = new DomainProperty<double>("NetSupplyFlowRateNight", false);

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual double NetSupplyFlowRateNightVentilation
    {
      get { return _netSupplyFlowRateNightVentilation.Value; }
      set { _netSupplyFlowRateNightVentilation.Value = value; }
    }
    private readonly DomainProperty<double> _netSupplyFlowRateNightVentilation = new DomainProperty<double>("NetSupplyFlowRateNightVentilation", false);

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual double ExchangeFlowRate
    {
      get { return _exchangeFlowRate.Value; }
      set { _exchangeFlowRate.Value = value; }
    }
    /// <summary>
    /// The exchange flow rate has no derived exhaust counterpart and takes no part in ReverseFlows.
    /// </summary>
    private readonly DomainProperty<double> _exchangeFlowRate = new DomainProperty<double>("ExchangeFlowRate", false);

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual FlowRateUnit Unit
    {
      get { return _unit.Value; }
      set { _unit.Value = value; }
    }
    /// <summary>
    /// One unit applies to all four stored rates; its default is taken from DefaultUnits when each
    /// instance is created.
    /// </summary>
    private readonly DomainProperty<FlowRateUnit> _unit = new DomainProperty<FlowRateUnit>("Unit", false, DefaultUnits.GetDefaultFlowRateUnit());

    /// <summary>
    /// Recomputed on each read from the day supply, so a day supply of 120 reads back as -120.
    /// </summary>
    public virtual double NetExhaustFlowRateDay
    {
      get { return -NetSupplyFlowRateDay; }
    }

    public virtual double NetExhaustFlowRateNight
    {
      get { return -NetSupplyFlowRateNight; }
    }

    public virtual double NetExhaustFlowRateNightVentilation
    {
      get { return -NetSupplyFlowRateNightVentilation; }
    }

    #endregion

    #region methods

    /// <summary>
    /// Assigns the exhaust flow rates to the supply flow rates and vice versa without changing the sign convention.
    /// </summary>
    public virtual void ReverseFlows()
    {
      // Each line reads its exhaust getter before assigning, so each supply rate is negated on its
      // own. The three assignments do not depend on each other, and their order does not change
      // the result.
      NetSupplyFlowRateDay = NetExhaustFlowRateDay;
      NetSupplyFlowRateNight = NetExhaustFlowRateNight;
      NetSupplyFlowRateNightVentilation = NetExhaustFlowRateNightVentilation;
    }

    #endregion
  }
}
