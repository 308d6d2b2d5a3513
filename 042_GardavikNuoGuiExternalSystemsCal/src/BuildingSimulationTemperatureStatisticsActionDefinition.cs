/*
 * Defines an action for the building simulation temperature statistics, with a fixed GUID and a
 * localized caption. Its static Launch method publishes a LaunchItemEvent keyed on that GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Unlike the other building simulation actions in this document, it uses the ActionStar icon
    /// type instead of Action.
    /// </summary>
    [Icon(IconType = IconType.ActionStar)]
    public class BuildingSimulationTemperatureStatisticsActionDefinition : ActionDefinitionBase
    {
        public BuildingSimulationTemperatureStatisticsActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            // Resolved from the global container each time the action launches.
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // Repeats the TypeId GUID after "Action_".
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_40AEFFF6-B50A-42AD-B9A2-DFB7C9C82885"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_TemperatureStatistics;

        public override Guid TypeId => new Guid("40AEFFF6-B50A-42AD-B9A2-DFB7C9C82885");
    }
}
