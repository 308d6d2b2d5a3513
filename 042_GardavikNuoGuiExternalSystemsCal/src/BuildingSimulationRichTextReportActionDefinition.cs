using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
  /// <summary>
  /// BuildingSimulationRichTextReportActionDefinition
  /// </summary>
  /// <seealso cref="T:Gardavik.Plugin.Framework.ActionDefinitionBase" />
  [Icon(IconType = IconType.Custom)]
  public class BuildingSimulationRichTextReportActionDefinition : ActionDefinitionBase
  {
    /// <summary>Gets the name of the item.</summary>
    public override string Caption => Properties.Resources.BuildingSimulation_RichTextReport;

    /// <summary>Gets the unique plugin-defined type id.</summary>
    public override Guid TypeId => new Guid("F0FCB559-1C9E-452E-99D7-32CE9F866B74");

    /// <summary>
    /// Initializes a new instance of the <see cref="BuildingSimulationRichTextReportActionDefinition"/> class.
    /// </summary>
    public BuildingSimulationRichTextReportActionDefinition() : base(Launch)
    {
    }

    /// <summary>
    /// Passed to the base constructor as the action's callback; it runs only when the action is
    /// triggered.
    /// </summary>
    private static void Launch()
    {
      // The launch key is "Action_" plus this class's TypeId, so both must change together or the
      // rich-text report is no longer launched.
      ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_F0FCB559-1C9E-452E-99D7-32CE9F866B74"));
    }
  }
}
