using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
  /// <summary>
  /// Boundary conditions are needed when external, page based (B/U:NL) building simulations are calculated. Such
  /// simulations are done external by a calculation appliction the accepts a "model" xml file and a "climate data" file.
  /// The blackbox elements model simulation can be linked to such an simulation. As a rule the end user expectes the
  /// model like simulation to use the same ventilation conditions as used in the blackbox elements model. The simulation
  /// owner might however decide to let designer specify diffrent values for ventilation rates used by page calculations.
  /// </summary>
  public interface IRoomVentilationDataBuildingSimulation
  {
    /// <summary>
    /// Flow rates are not nullable here, so the simulation always receives a value for day, night
    /// and conditional operation.
    /// </summary>
    double FlowRateDay { get; }
    double FlowRateNight { get; }
    double FlowRateConditional { get; }

    /// <summary>
    /// A single unit applies to all three flow rates.
    /// </summary>
    FlowRateUnit FlowRateUnit { get; }
  }
}
