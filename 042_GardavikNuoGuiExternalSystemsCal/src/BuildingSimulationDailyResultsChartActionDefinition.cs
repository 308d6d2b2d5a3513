/*
 * Defines an action for the building simulation daily results chart, with a fixed GUID and a
 * localized caption. Its Launch method resolves the event aggregator from the service container
 * and publishes a launch request keyed on that GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Action)]
    public class BuildingSimulationDailyResultsChartActionDefinition : ActionDefinitionBase
    {
        public BuildingSimulationDailyResultsChartActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            // The aggregator is looked up from the global container on every launch rather than
            // kept in a field.
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The item key repeats the TypeId GUID, prefixed with "Action_".
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_165614D7-EEE3-4729-9198-DB0B60C3896A"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_DailyResultsChart;

        public override Guid TypeId => new Guid("165614D7-EEE3-4729-9198-DB0B60C3896A");
    }
}
