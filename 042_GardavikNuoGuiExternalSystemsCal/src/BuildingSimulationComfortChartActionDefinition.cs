/*
 * Defines a menu action for the building simulation comfort charts, with a fixed type GUID and a
 * localized caption. When triggered, it publishes a launch request on the shared event aggregator
 * instead of opening anything itself.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Action)]
    public class BuildingSimulationComfortChartActionDefinition : ActionDefinitionBase
    {
        /// <summary>
        /// Passes the static Launch method to the base constructor, so nothing runs until the base
        /// class calls it.
        /// </summary>
        public BuildingSimulationComfortChartActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The published key is "Action_" followed by the same GUID that TypeId returns.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_46F4C943-211A-4C27-8EA7-2A101806CE0A"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_ComfortCharts;

        public override Guid TypeId => new Guid("46F4C943-211A-4C27-8EA7-2A101806CE0A");
    }
}
