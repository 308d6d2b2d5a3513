/*
 * Stores a single net supply flow rate with its unit. The net exhaust rate is not stored; it is
 * derived as the negated supply rate. ReverseFlows swaps the two directions by writing that
 * negation back into the supply rate.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
  [Serializable]
  public class ExchangeFlowRates : DomainObject
  {
    #region constructor

    public ExchangeFlowRates()
    { }

    #endregion

    #region properties

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual double NetSupplyFlowRate
    {
      get { return _netSupplyFlowRate.Value; }
      set { _netSupplyFlowRate.Value = value; }
    }
    private readonly DomainProperty<double> _netSupplyFlowRate = new DomainProperty<double>("NetSupplyFlowRate", false);

    [ExposedDataUsage(ExposedDataType.BuildingSpecifics)]
    public virtual FlowRateUnit Unit
    {
      get { return _unit.Value; }
      set { _unit.Value = value; }
    }
    private readonly DomainProperty<FlowRateUnit> _unit = new DomainProperty<FlowRateUnit>("Unit", false, DefaultUnits.GetDefaultFlowRateUnit());

    /// <summary>
    /// Derived on every read, so it always tracks the current supply value: a supply of 5 gives an
    /// exhaust of -5.
    /// </summary>
    public virtual double NetExhaustFlowRate
    {
      get { return -NetSupplyFlowRate; }
    }

    #endregion

    #region methods

    /// <summary>
    /// Assigns the exhaust flow rates to the supply flow rates and vice versa without changing the sign convention.
    /// </summary>
    public virtual void ReverseFlows()
    {
      // Because exhaust is the negated supply, this negates the stored value: 5 becomes -5, and a
      // second call restores 5.
      NetSupplyFlowRate = NetExhaustFlowRate;
    }

    #endregion
  }
}
