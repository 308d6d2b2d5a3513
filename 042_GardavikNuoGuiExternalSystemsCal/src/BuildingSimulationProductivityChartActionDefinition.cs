/*
 * Defines an action for the building simulation productivity chart, with a fixed type GUID and a
 * localized caption. Its static Launch method publishes a LaunchItemEvent through the event
 * aggregator taken from the service container, keyed on that GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Action)]
    public class BuildingSimulationProductivityChartActionDefinition : ActionDefinitionBase
    {
        /// <summary>
        /// The base class receives Launch as the callback to run for this action.
        /// </summary>
        public BuildingSimulationProductivityChartActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The launch key is "Action_" followed by the GUID that TypeId returns.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_A7CB7568-7E14-4106-B6CF-BDFB76337A89"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_ProductivityChart;

        public override Guid TypeId => new Guid("A7CB7568-7E14-4106-B6CF-BDFB76337A89");
    }
}
