/*
 * Defines an action for the building simulation temperature frequency distribution, with a fixed
 * GUID and a localized caption. When triggered, it resolves the event aggregator from the service
 * container and publishes a launch request whose key is built from that GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Action)]
    public class BuildingSimulationTemperatureFrequencyDistributionActionDefinition : ActionDefinitionBase
    {
        /// <summary>
        /// Hands the static Launch method to the base constructor, so nothing runs at construction.
        /// </summary>
        public BuildingSimulationTemperatureFrequencyDistributionActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The item key is "Action_" plus the TypeId GUID.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_053F57CE-4065-49DA-874F-14B1CABCD0EF"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_TemperatureFrequencyDistribution;

        public override Guid TypeId => new Guid("053F57CE-4065-49DA-874F-14B1CABCD0EF");
    }
}
