/*
 * Stores day, night and night-ventilation flow rates and their unit for one VentilationFlowRates
 * owner, each value held in its own DomainProperty wrapper. The four values are reported as
 * relevant only while an owner is set and that owner reports HasFlowRates; every other property
 * name is passed to the base class.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
                                                                                                      [Serializable]
  public class AirFlowRatesExtended : DomainObject
  {
    /// <summary>
    /// With no owner, VentilationFlowRates starts as null, so IsRelevant reports all four flow-rate
    /// properties as not relevant until an owner is assigned.
    /// </summary>
    public AirFlowRatesExtended()
      : this((VentilationFlowRates) null)
    {
    }

    public AirFlowRatesExtended(VentilationFlowRates parent)
    {
      _ventilationFlowRates = new DomainProperty<VentilationFlowRates>(nameof (VentilationFlowRates), false, parent);
    }

    /// <summary>
    /// The owner link carries Persistence(false), while the flow-rate values and the unit do not.
    /// </summary>
    [Persistence(false)]
    public virtual VentilationFlowRates VentilationFlowRates
    {
      get { return _ventilationFlowRates.Value; }
      set { _ventilationFlowRates.Value = value; }
    }

    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual double FlowRateDay
    {
      get { return _flowRateDay.Value; }
      set { _flowRateDay.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    public virtual double FlowRateNight
    {
      get { return _flowRateNight.Value; }
      set { _flowRateNight.Value = value; }
    }

    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    public virtual double FlowRateNightVentilation
    {
      get { return _flowRateNightVentilation.Value; }
      set { _flowRateNightVentilation.Value = value; }
    }

    [ExposedDataUsage(ExposedDataType.RoomVentilation)]
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual FlowRateUnit Unit
    {
      get { return _unit.Value; }
      set { _unit.Value = value; }
    }

    /// <summary>
    /// The cases are matched on string literals, so renaming one of these properties without
    /// changing its case sends it to base.IsRelevant. For example, with a null owner, "FlowRateDay"
    /// returns false.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
      switch (propertyName)
      {
        case "FlowRateDay":
        case "FlowRateNight":
        case "FlowRateNightVentilation":
        case "Unit":
          return VentilationFlowRates != null && VentilationFlowRates.HasFlowRates;
        default:
          return base.IsRelevant(propertyName);
      }
    }

    private readonly DomainProperty<double> _flowRateDay = new DomainProperty<double>(nameof (FlowRateDay), false);
    private readonly DomainProperty<double> _flowRateNight = new DomainProperty<double>(nameof (FlowRateNight), false);
    private readonly DomainProperty<double> _flowRateNightVentilation = new DomainProperty<double>(nameof (FlowRateNightVentilation), false);
    /// <summary>
    /// The unit's default is read once, from DefaultUnits.GetDefaultFlowRateUnit(), when each
    /// instance is constructed.
    /// </summary>
    private readonly DomainProperty<FlowRateUnit> _unit = new DomainProperty<FlowRateUnit>(nameof (Unit), false, DefaultUnits.GetDefaultFlowRateUnit());
    /// <summary>
    /// This is assigned in the constructor rather than inline because its initial value is the
    /// parent argument.
    /// </summary>
    private readonly DomainProperty<VentilationFlowRates> _ventilationFlowRates;
  }
}
