using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
  /// <summary>
  /// Users shall be able to define the ventilation rate as required for the calculation of heat losses.
  /// </summary>
  public interface IRoomVentilationDataHeatLoss
  {
    /// <summary>
    /// Null means no heat-loss flow rate was entered; the unit is nullable in the same way.
    /// </summary>
    double? FlowRate { get; }

    FlowRateUnit? FlowRateUnit { get; }
  }
}
