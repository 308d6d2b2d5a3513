using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// BuildingSimulationPlainTextReportActionDefinition
  /// </summary>
  /// <seealso cref="T:Gardavik.Plugin.Framework.ActionDefinitionBase" />
  [Icon(IconType = IconType.Custom)]
  public class BuildingSimulationPlainTextReportActionDefinition : ActionDefinitionBase
  {
    /// <summary>Gets the name of the item.</summary>
    public override string Caption => Properties.Resources.BuildingSimulation_PlainTextReport;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId => new Guid("4CB75762-723B-4A7D-8923-94B3C0560393");

    /// <summary>
    /// Initializes a new instance of the <see cref="BuildingSimulationPlainTextReportActionDefinition"/> class.
    /// </summary>
    public BuildingSimulationPlainTextReportActionDefinition() : base(Launch)
    {
    }

    /// <summary>
    /// Passed to the base constructor as the action's callback; it runs only when the action is
    /// triggered.
    /// </summary>
    private static void Launch()
    {
      // The launch key is "Action_" plus this class's TypeId, so changing either without the other
      // stops the plain-text report from being found.
      ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_4CB75762-723B-4A7D-8923-94B3C0560393"));
    }
  }
}
