using System;
using Gardavik.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// Abstract class defining energy statistics of a building
  /// </summary>
  [Serializable]
  public abstract class EnergyStatisticsBuildingResultsBase
  {
    /// <summary> The title. </summary>
    [Display(Name = "CaptionCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    public abstract string Caption { get; }

    /// <summary> The total heat supply. </summary>
    [Display(Name = "HeatSupplyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    public abstract double AggregatedHeatSupply { get; }

    /// <summary> Maximum peak load. </summary>
    [Display(Name = "MaximumHeatSupplyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
    [MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [ColorScheme(ColorScheme = ColorScheme.Red)]
    public abstract double? MaximumHeatSupply { get; }

    /// <summary> Date and time when the maximum heat supply occurred. </summary>
    [Display(Name = "TimeWithMaximumHeatSupplyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "g")]
    public abstract DateTime? TimeWithMaximumHeatSupply { get; }

    /// <summary> The total cold supply. </summary>
    [Display(Name = "ColdSupplyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "kWh")]
    [DisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    public abstract double AggregatedColdSupply { get; }

    /// <summary> Maximum peak load. </summary>
    [Display(Name = "MaximumColdSupplyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [UnitOfMeasurement(UnitOfMeasurement = "Wh")]
    [MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "0")]
    [ColorScheme(ColorScheme = ColorScheme.Red)]
    public abstract double? MaximumColdSupply { get; }

    /// <summary> Date and time when the maximum cold supply occurred. </summary>
    [Display(Name = "TimeWithMaximumColdSupplyCaption", ResourceType = typeof(Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.PublicResources))]
    [MemberDisplayFormat(NullDisplayText = "---", DataFormatString = "g")]
    public abstract DateTime? TimeWithMaximumColdSupply { get; }
  }
}
